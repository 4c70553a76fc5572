namespace WebOrderModule
{
    partial class xReportPivotSaveLayout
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
            this.labelName = new DevExpress.XtraEditors.LabelControl();
            this.mLayoutName_TE = new DevExpress.XtraEditors.TextEdit();
            this.labelSaved = new DevExpress.XtraEditors.LabelControl();
            this.listLayouts = new System.Windows.Forms.ListBox();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.mLayoutName_TE.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(66, 13);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Layout Name";
            // 
            // mLayoutName_TE
            // 
            this.mLayoutName_TE.Location = new System.Drawing.Point(90, 12);
            this.mLayoutName_TE.Name = "mLayoutName_TE";
            this.mLayoutName_TE.Size = new System.Drawing.Size(222, 20);
            this.mLayoutName_TE.TabIndex = 1;
            // 
            // labelSaved
            // 
            this.labelSaved.Location = new System.Drawing.Point(12, 44);
            this.labelSaved.Name = "labelSaved";
            this.labelSaved.Size = new System.Drawing.Size(74, 13);
            this.labelSaved.TabIndex = 2;
            this.labelSaved.Text = "Saved Layouts";
            // 
            // listLayouts
            // 
            this.listLayouts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listLayouts.Location = new System.Drawing.Point(12, 63);
            this.listLayouts.Name = "listLayouts";
            this.listLayouts.Size = new System.Drawing.Size(300, 160);
            this.listLayouts.TabIndex = 3;
            this.listLayouts.SelectedIndexChanged += new System.EventHandler(this.listLayouts_SelectedIndexChanged);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(156, 232);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 4;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(237, 232);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // xReportPivotSaveLayout
            // 
            this.AcceptButton = this.buttonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(324, 267);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.listLayouts);
            this.Controls.Add(this.labelSaved);
            this.Controls.Add(this.mLayoutName_TE);
            this.Controls.Add(this.labelName);
            this.MinimumSize = new System.Drawing.Size(340, 306);
            this.Name = "xReportPivotSaveLayout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xReportPivotSaveLayout";
            ((System.ComponentModel.ISupportInitialize)(this.mLayoutName_TE.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelName;
        private DevExpress.XtraEditors.TextEdit mLayoutName_TE;
        private DevExpress.XtraEditors.LabelControl labelSaved;
        private System.Windows.Forms.ListBox listLayouts;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
    }
}
