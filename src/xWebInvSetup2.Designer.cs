namespace WebOrderModule
{
    partial class xWebInvSetup2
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
            this.components = new System.ComponentModel.Container();
            this.mStoreDataPG = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.mStoreDataBS = new System.Windows.Forms.BindingSource(this.components);
            this.fieldStoreName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldisEnabledbyte = new DevExpress.XtraPivotGrid.PivotGridField();
            this.repoIsEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.fieldSiteName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.mStoreDataPG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStoreDataBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoIsEnabled)).BeginInit();
            this.SuspendLayout();
            // 
            // mStoreDataPG
            // 
            this.mStoreDataPG.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mStoreDataPG.DataSource = this.mStoreDataBS;
            this.mStoreDataPG.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.fieldStoreName,
            this.fieldisEnabledbyte,
            this.fieldSiteName});
            this.mStoreDataPG.Location = new System.Drawing.Point(12, 12);
            this.mStoreDataPG.Name = "mStoreDataPG";
            this.mStoreDataPG.OptionsView.ShowFilterHeaders = false;
            this.mStoreDataPG.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoIsEnabled});
            this.mStoreDataPG.Size = new System.Drawing.Size(496, 413);
            this.mStoreDataPG.TabIndex = 0;
            this.mStoreDataPG.EditValueChanged += new DevExpress.XtraPivotGrid.EditValueChangedEventHandler(this.mStoreDataPG_EditValueChanged);
            // 
            // mStoreDataBS
            // 
            this.mStoreDataBS.DataSource = typeof(WebOrderModule.Api2Cart.a2cStoreData);
            // 
            // fieldStoreName
            // 
            this.fieldStoreName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldStoreName.AreaIndex = 0;
            this.fieldStoreName.FieldName = "StoreName";
            this.fieldStoreName.Name = "fieldStoreName";
            this.fieldStoreName.Options.AllowDrag = DevExpress.Utils.DefaultBoolean.False;
            this.fieldStoreName.Options.AllowDragInCustomizationForm = DevExpress.Utils.DefaultBoolean.False;
            this.fieldStoreName.Options.AllowHide = DevExpress.Utils.DefaultBoolean.False;
            this.fieldStoreName.Options.ShowGrandTotal = false;
            this.fieldStoreName.Options.ShowTotals = false;
            // 
            // fieldisEnabledbyte
            // 
            this.fieldisEnabledbyte.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.DataArea;
            this.fieldisEnabledbyte.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldisEnabledbyte.AreaIndex = 0;
            this.fieldisEnabledbyte.Caption = "isEnabled";
            this.fieldisEnabledbyte.FieldEdit = this.repoIsEnabled;
            this.fieldisEnabledbyte.FieldName = "isEnabled_byte";
            this.fieldisEnabledbyte.Name = "fieldisEnabledbyte";
            this.fieldisEnabledbyte.Options.ShowButtonMode = DevExpress.XtraPivotGrid.PivotShowButtonModeEnum.ShowAlways;
            this.fieldisEnabledbyte.Options.ShowGrandTotal = false;
            this.fieldisEnabledbyte.Options.ShowTotals = false;
            // 
            // repoIsEnabled
            // 
            this.repoIsEnabled.AutoHeight = false;
            this.repoIsEnabled.Caption = "Check";
            this.repoIsEnabled.Name = "repoIsEnabled";
            this.repoIsEnabled.ValueChecked = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repoIsEnabled.ValueUnchecked = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // fieldSiteName
            // 
            this.fieldSiteName.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldSiteName.AreaIndex = 0;
            this.fieldSiteName.FieldName = "SiteName";
            this.fieldSiteName.Name = "fieldSiteName";
            this.fieldSiteName.Options.AllowDrag = DevExpress.Utils.DefaultBoolean.False;
            this.fieldSiteName.Options.AllowDragInCustomizationForm = DevExpress.Utils.DefaultBoolean.False;
            this.fieldSiteName.Options.AllowHide = DevExpress.Utils.DefaultBoolean.False;
            this.fieldSiteName.Options.ShowGrandTotal = false;
            this.fieldSiteName.Options.ShowTotals = false;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(514, 41);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(514, 12);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // xWebInvSetup2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 437);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.mStoreDataPG);
            this.MinimumSize = new System.Drawing.Size(617, 476);
            this.Name = "xWebInvSetup2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xWebInvSetup2";
            this.Load += new System.EventHandler(this.xWebInvSetup2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mStoreDataPG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStoreDataBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoIsEnabled)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource mStoreDataBS;
        private DevExpress.XtraPivotGrid.PivotGridControl mStoreDataPG;
        private DevExpress.XtraPivotGrid.PivotGridField fieldStoreName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldisEnabledbyte;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSiteName;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoIsEnabled;
    }
}
