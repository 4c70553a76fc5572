namespace WebOrderModule
{
    partial class xWebPriceLevelMass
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
            this.mLevelsGC = new DevExpress.XtraGrid.GridControl();
            this.mLevelsBS = new System.Windows.Forms.BindingSource(this.components);
            this.mLevelsGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colUse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceLevel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryPriceLevel = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.mPriceLevelListBS = new System.Windows.Forms.BindingSource(this.components);
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.mLevelsGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLevelsBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLevelsGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryPriceLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPriceLevelListBS)).BeginInit();
            this.SuspendLayout();
            // 
            // mLevelsGC
            // 
            this.mLevelsGC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mLevelsGC.DataSource = this.mLevelsBS;
            this.mLevelsGC.Location = new System.Drawing.Point(12, 12);
            this.mLevelsGC.MainView = this.mLevelsGV;
            this.mLevelsGC.Name = "mLevelsGC";
            this.mLevelsGC.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryPriceLevel});
            this.mLevelsGC.Size = new System.Drawing.Size(396, 300);
            this.mLevelsGC.TabIndex = 0;
            this.mLevelsGC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mLevelsGV});
            // 
            // mLevelsBS
            // 
            this.mLevelsBS.DataSource = typeof(WebOrderModule.xWebPriceLevelMass.cMassLevel);
            // 
            // mLevelsGV
            // 
            this.mLevelsGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colUse,
            this.colName,
            this.colPriceLevel});
            this.mLevelsGV.GridControl = this.mLevelsGC;
            this.mLevelsGV.Name = "mLevelsGV";
            this.mLevelsGV.OptionsView.ShowGroupPanel = false;
            // 
            // colUse
            // 
            this.colUse.Caption = "Default";
            this.colUse.FieldName = "Use";
            this.colUse.Name = "colUse";
            this.colUse.Visible = true;
            this.colUse.VisibleIndex = 0;
            this.colUse.Width = 60;
            // 
            // colName
            // 
            this.colName.Caption = "Web Customer Level";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 180;
            // 
            // colPriceLevel
            // 
            this.colPriceLevel.Caption = "Price Level";
            this.colPriceLevel.ColumnEdit = this.repositoryPriceLevel;
            this.colPriceLevel.FieldName = "PriceLevel";
            this.colPriceLevel.Name = "colPriceLevel";
            this.colPriceLevel.Visible = true;
            this.colPriceLevel.VisibleIndex = 2;
            this.colPriceLevel.Width = 130;
            // 
            // repositoryPriceLevel
            // 
            this.repositoryPriceLevel.AutoHeight = false;
            this.repositoryPriceLevel.DataSource = this.mPriceLevelListBS;
            this.repositoryPriceLevel.DisplayMember = "Name";
            this.repositoryPriceLevel.Name = "repositoryPriceLevel";
            this.repositoryPriceLevel.ValueMember = "Id";
            // 
            // mPriceLevelListBS
            // 
            this.mPriceLevelListBS.DataSource = typeof(WebOrderModule.cPriceLevelId);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(252, 318);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(333, 318);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // xWebPriceLevelMass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 353);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.mLevelsGC);
            this.MinimumSize = new System.Drawing.Size(436, 392);
            this.Name = "xWebPriceLevelMass";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xWebPriceLevelMass";
            this.Load += new System.EventHandler(this.xWebPriceLevelMass_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mLevelsGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLevelsBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLevelsGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryPriceLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPriceLevelListBS)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl mLevelsGC;
        private System.Windows.Forms.BindingSource mLevelsBS;
        private DevExpress.XtraGrid.Views.Grid.GridView mLevelsGV;
        private DevExpress.XtraGrid.Columns.GridColumn colUse;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceLevel;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryPriceLevel;
        private System.Windows.Forms.BindingSource mPriceLevelListBS;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
    }
}
