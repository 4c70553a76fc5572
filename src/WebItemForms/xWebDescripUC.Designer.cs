namespace WebOrderModule.WebItemForms
{
    partial class xWebDescripUC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.mHtmlRTE = new DevExpress.XtraRichEdit.RichEditControl();
            this.SuspendLayout();
            // 
            // mHtmlRTE
            // 
            this.mHtmlRTE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mHtmlRTE.Location = new System.Drawing.Point(0, 0);
            this.mHtmlRTE.Name = "mHtmlRTE";
            this.mHtmlRTE.Size = new System.Drawing.Size(400, 250);
            this.mHtmlRTE.TabIndex = 0;
            // 
            // xWebDescripUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mHtmlRTE);
            this.Name = "xWebDescripUC";
            this.Size = new System.Drawing.Size(400, 250);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraRichEdit.RichEditControl mHtmlRTE;
    }
}
