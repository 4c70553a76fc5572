namespace WebOrderModule
{
    partial class xPrintSetup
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelReportPrinter = new DevExpress.XtraEditors.LabelControl();
            this.comboReportPrinter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.comboReportPrinter.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelReportPrinter
            // 
            this.labelReportPrinter.Location = new System.Drawing.Point(12, 15);
            this.labelReportPrinter.Name = "labelReportPrinter";
            this.labelReportPrinter.Size = new System.Drawing.Size(72, 13);
            this.labelReportPrinter.TabIndex = 0;
            this.labelReportPrinter.Text = "Report Printer";
            // 
            // comboReportPrinter
            // 
            this.comboReportPrinter.Location = new System.Drawing.Point(100, 12);
            this.comboReportPrinter.Name = "comboReportPrinter";
            this.comboReportPrinter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboReportPrinter.Size = new System.Drawing.Size(260, 20);
            this.comboReportPrinter.TabIndex = 1;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(204, 46);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 4;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(285, 46);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // xPrintSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 81);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.comboReportPrinter);
            this.Controls.Add(this.labelReportPrinter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "xPrintSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xPrintSetup";
            this.Load += new System.EventHandler(this.xPrintSetup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboReportPrinter.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelReportPrinter;
        private DevExpress.XtraEditors.ComboBoxEdit comboReportPrinter;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
    }
}
