namespace WebOrderModule
{
    partial class xApi2CartMultiSiteSet
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.siteIntegrationBS = new System.Windows.Forms.BindingSource(this.components);
            this.siteIntegrationGC = new DevExpress.XtraGrid.GridControl();
            this.siteIntegrationGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colisEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoSiteEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colstoreName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.siteIntegrationBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.siteIntegrationGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.siteIntegrationGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSiteEnabled)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(305, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "This will set the site settings for all visible items to the following.";
            // 
            // siteIntegrationBS
            // 
            this.siteIntegrationBS.DataSource = typeof(WebOrderModule.Api2Cart.a2cProductId2);
            // 
            // siteIntegrationGC
            // 
            this.siteIntegrationGC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.siteIntegrationGC.DataSource = this.siteIntegrationBS;
            this.siteIntegrationGC.Location = new System.Drawing.Point(12, 41);
            this.siteIntegrationGC.MainView = this.siteIntegrationGV;
            this.siteIntegrationGC.Name = "siteIntegrationGC";
            this.siteIntegrationGC.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoSiteEnabled});
            this.siteIntegrationGC.ShowOnlyPredefinedDetails = true;
            this.siteIntegrationGC.Size = new System.Drawing.Size(654, 248);
            this.siteIntegrationGC.TabIndex = 1;
            this.siteIntegrationGC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.siteIntegrationGV});
            // 
            // siteIntegrationGV
            // 
            this.siteIntegrationGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colisEnabled,
            this.colstoreName});
            this.siteIntegrationGV.GridControl = this.siteIntegrationGC;
            this.siteIntegrationGV.Name = "siteIntegrationGV";
            this.siteIntegrationGV.OptionsView.ShowDetailButtons = false;
            this.siteIntegrationGV.OptionsView.ShowGroupPanel = false;
            // 
            // colisEnabled
            // 
            this.colisEnabled.Caption = "Is Enabled";
            this.colisEnabled.ColumnEdit = this.repoSiteEnabled;
            this.colisEnabled.FieldName = "isEnabled";
            this.colisEnabled.MaxWidth = 75;
            this.colisEnabled.MinWidth = 75;
            this.colisEnabled.Name = "colisEnabled";
            this.colisEnabled.Visible = true;
            this.colisEnabled.VisibleIndex = 1;
            // 
            // repoSiteEnabled
            // 
            this.repoSiteEnabled.AutoHeight = false;
            this.repoSiteEnabled.Caption = "Check";
            this.repoSiteEnabled.Name = "repoSiteEnabled";
            // 
            // colstoreName
            // 
            this.colstoreName.Caption = "Site Name";
            this.colstoreName.FieldName = "storeName";
            this.colstoreName.Name = "colstoreName";
            this.colstoreName.OptionsColumn.AllowEdit = false;
            this.colstoreName.Visible = true;
            this.colstoreName.VisibleIndex = 0;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(510, 12);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 81;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(591, 12);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 80;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // xApi2CartMultiSiteSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 301);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.siteIntegrationGC);
            this.Controls.Add(this.labelControl1);
            this.MinimumSize = new System.Drawing.Size(694, 340);
            this.Name = "xApi2CartMultiSiteSet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xApi2CartMultiSiteSet";
            this.Load += new System.EventHandler(this.xApi2CartMultiSiteSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.siteIntegrationBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.siteIntegrationGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.siteIntegrationGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSiteEnabled)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource siteIntegrationBS;
        private DevExpress.XtraGrid.GridControl siteIntegrationGC;
        private DevExpress.XtraGrid.Views.Grid.GridView siteIntegrationGV;
        private DevExpress.XtraGrid.Columns.GridColumn colisEnabled;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoSiteEnabled;
        private DevExpress.XtraGrid.Columns.GridColumn colstoreName;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
    }
}
