namespace WebOrderModule
{
    partial class xWebInvSetup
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
            this.labelInfo = new DevExpress.XtraEditors.LabelControl();
            this.mStoresGC = new DevExpress.XtraGrid.GridControl();
            this.mStoresBS = new System.Windows.Forms.BindingSource(this.components);
            this.mStoresGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIsWebInventory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCityStateZip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.mStoresGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStoresBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStoresGV)).BeginInit();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(12, 12);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(330, 13);
            this.labelInfo.TabIndex = 0;
            this.labelInfo.Text = "Checked stores count their stock toward the web store quantities.";
            // 
            // mStoresGC
            // 
            this.mStoresGC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mStoresGC.DataSource = this.mStoresBS;
            this.mStoresGC.Location = new System.Drawing.Point(12, 31);
            this.mStoresGC.MainView = this.mStoresGV;
            this.mStoresGC.Name = "mStoresGC";
            this.mStoresGC.Size = new System.Drawing.Size(496, 394);
            this.mStoresGC.TabIndex = 1;
            this.mStoresGC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mStoresGV});
            // 
            // mStoresBS
            // 
            this.mStoresBS.DataSource = typeof(WebOrderModule.xWebInvSetup.cWebStore);
            // 
            // mStoresGV
            // 
            this.mStoresGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIsWebInventory,
            this.colDisplayName,
            this.colCityStateZip});
            this.mStoresGV.GridControl = this.mStoresGC;
            this.mStoresGV.Name = "mStoresGV";
            this.mStoresGV.OptionsView.ShowGroupPanel = false;
            // 
            // colIsWebInventory
            // 
            this.colIsWebInventory.Caption = "Web Inventory";
            this.colIsWebInventory.FieldName = "IsWebInventory";
            this.colIsWebInventory.Name = "colIsWebInventory";
            this.colIsWebInventory.Visible = true;
            this.colIsWebInventory.VisibleIndex = 0;
            this.colIsWebInventory.Width = 90;
            // 
            // colDisplayName
            // 
            this.colDisplayName.Caption = "Store";
            this.colDisplayName.FieldName = "DisplayName";
            this.colDisplayName.Name = "colDisplayName";
            this.colDisplayName.OptionsColumn.AllowEdit = false;
            this.colDisplayName.Visible = true;
            this.colDisplayName.VisibleIndex = 1;
            this.colDisplayName.Width = 180;
            // 
            // colCityStateZip
            // 
            this.colCityStateZip.Caption = "City, State Zip";
            this.colCityStateZip.FieldName = "CityStateZip";
            this.colCityStateZip.Name = "colCityStateZip";
            this.colCityStateZip.OptionsColumn.AllowEdit = false;
            this.colCityStateZip.Visible = true;
            this.colCityStateZip.VisibleIndex = 2;
            this.colCityStateZip.Width = 200;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(514, 31);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(514, 60);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // xWebInvSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 437);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.mStoresGC);
            this.Controls.Add(this.labelInfo);
            this.MinimumSize = new System.Drawing.Size(617, 476);
            this.Name = "xWebInvSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xWebInvSetup";
            this.Load += new System.EventHandler(this.xWebInvSetup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mStoresGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStoresBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStoresGV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelInfo;
        private DevExpress.XtraGrid.GridControl mStoresGC;
        private System.Windows.Forms.BindingSource mStoresBS;
        private DevExpress.XtraGrid.Views.Grid.GridView mStoresGV;
        private DevExpress.XtraGrid.Columns.GridColumn colIsWebInventory;
        private DevExpress.XtraGrid.Columns.GridColumn colDisplayName;
        private DevExpress.XtraGrid.Columns.GridColumn colCityStateZip;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
    }
}
