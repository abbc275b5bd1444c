namespace LanreVel
{
    partial class FormListItemSet
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "FormListItemSet";
            this.Text = "FormListItemSet";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
