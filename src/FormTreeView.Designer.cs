namespace LanreVel
{
    partial class FormTreeView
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
            this.Name = "FormTreeView";
            this.Text = "FormTreeView";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
