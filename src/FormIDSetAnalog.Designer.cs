namespace LanreVel
{
    partial class FormIDSetAnalog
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
            this.Name = "FormIDSetAnalog";
            this.Text = "FormIDSetAnalog";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
