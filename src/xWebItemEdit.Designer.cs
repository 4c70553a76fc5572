namespace WebOrderModule
{
    partial class xWebItemEdit
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.mWebID_TE = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.mWebGUID_TE = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.mWebName_TE = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.mWebSku_TE = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.mWebPrice_TE = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.mWebSize_TE = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.mWebColor_TE = new DevExpress.XtraEditors.TextEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.mManufacturer_LUP = new DevExpress.XtraEditors.LookUpEdit();
            this.labelManufacturer = new DevExpress.XtraEditors.LabelControl();
            this.textManufacturer = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lookupCategory = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lookupDepartment = new DevExpress.XtraEditors.LookUpEdit();
            this.labelIsPublished = new DevExpress.XtraEditors.LabelControl();
            this.mIsPublished_CE = new DevExpress.XtraEditors.CheckEdit();
            this.labelIsFeatured = new DevExpress.XtraEditors.LabelControl();
            this.mIsFeatured_CE = new DevExpress.XtraEditors.CheckEdit();
            this.labelRequireReg = new DevExpress.XtraEditors.LabelControl();
            this.mRequiresReg_CE = new DevExpress.XtraEditors.CheckEdit();
            this.labelWebIsTaxable = new DevExpress.XtraEditors.LabelControl();
            this.mWebIsTaxable_CE = new DevExpress.XtraEditors.CheckEdit();
            this.checkInactive = new DevExpress.XtraEditors.CheckEdit();
            this.labelPushResult = new DevExpress.XtraEditors.LabelControl();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            this.buttonVerifyWebItem = new DevExpress.XtraEditors.SimpleButton();
            this.buttonPushQtys = new DevExpress.XtraEditors.SimpleButton();
            this.mManufacturerBS = new System.Windows.Forms.BindingSource(this.components);
            this.mCategoryBS = new System.Windows.Forms.BindingSource(this.components);
            this.mDepartmentBS = new System.Windows.Forms.BindingSource(this.components);
            this.mCustomerLevelBS = new System.Windows.Forms.BindingSource(this.components);
            this.mCustomerLevelUnusedBS = new System.Windows.Forms.BindingSource(this.components);
            this.mPriceLevelListBS = new System.Windows.Forms.BindingSource(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tabExtPrices = new DevExpress.XtraTab.XtraTabPage();
            this.tabManufacturer = new DevExpress.XtraTab.XtraTabPage();
            this.tabCategory = new DevExpress.XtraTab.XtraTabPage();
            this.tabDepartment = new DevExpress.XtraTab.XtraTabPage();
            this.tabImageIcon = new DevExpress.XtraTab.XtraTabPage();
            this.tabImageMedium = new DevExpress.XtraTab.XtraTabPage();
            this.tabWebImageLarge = new DevExpress.XtraTab.XtraTabPage();
            this.tabSiteIntegration = new DevExpress.XtraTab.XtraTabPage();
            this.mInventoryGC = new DevExpress.XtraGrid.GridControl();
            this.mInventoryBS = new System.Windows.Forms.BindingSource(this.components);
            this.mInventoryGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttribute = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonAddItems = new DevExpress.XtraEditors.SimpleButton();
            this.buttonRemove = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAddAuto = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.mInvWebPriceLevelBS = new System.Windows.Forms.BindingSource(this.components);
            this.mInvWebPriceLevelGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceLevel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryCustomerLevel = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryPriceLevel = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.buttonExtPriceAdd = new DevExpress.XtraEditors.SimpleButton();
            this.buttonExtPriceLevelRemove = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.mInvWebManufacturerBS = new System.Windows.Forms.BindingSource(this.components);
            this.mInvWebManufacturerGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMappingType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonAddManufacturer = new DevExpress.XtraEditors.SimpleButton();
            this.buttonRemoveManufacturer = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.mInvWebCategoryBS = new System.Windows.Forms.BindingSource(this.components);
            this.mInvWebCategoryGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonAddCategory = new DevExpress.XtraEditors.SimpleButton();
            this.buttonRemoveCategory = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl4 = new DevExpress.XtraGrid.GridControl();
            this.mInvWebDepartmentBS = new System.Windows.Forms.BindingSource(this.components);
            this.mInvWebDepartmentGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonAddSection = new DevExpress.XtraEditors.SimpleButton();
            this.buttonRemoveSection = new DevExpress.XtraEditors.SimpleButton();
            this.pictureWebIcon = new DevExpress.XtraEditors.PictureEdit();
            this.labelWebIconSize = new DevExpress.XtraEditors.LabelControl();
            this.pictureWebMedium = new DevExpress.XtraEditors.PictureEdit();
            this.labelWebMediumSize = new DevExpress.XtraEditors.LabelControl();
            this.pictureWebLarge = new DevExpress.XtraEditors.PictureEdit();
            this.labelWebLargeSize = new DevExpress.XtraEditors.LabelControl();
            this.siteIntegrationGC = new DevExpress.XtraGrid.GridControl();
            this.siteIntegrationBS = new System.Windows.Forms.BindingSource(this.components);
            this.siteIntegrationGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colisEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colstoreName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colproductId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colisConsolidated = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.pageWebDescription = new DevExpress.XtraTab.XtraTabPage();
            this.pageWebSummary = new DevExpress.XtraTab.XtraTabPage();
            this.mWebDescription_RTE = new DevExpress.XtraRichEdit.RichEditControl();
            ((System.ComponentModel.ISupportInitialize)(this.mWebID_TE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWebGUID_TE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWebName_TE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWebSku_TE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWebPrice_TE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWebSize_TE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWebColor_TE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mManufacturer_LUP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textManufacturer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIsPublished_CE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIsFeatured_CE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRequiresReg_CE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWebIsTaxable_CE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkInactive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mManufacturerBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCategoryBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDepartmentBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCustomerLevelBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCustomerLevelUnusedBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPriceLevelListBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvWebPriceLevelBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvWebPriceLevelGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCustomerLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryPriceLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvWebManufacturerBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvWebManufacturerGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvWebCategoryBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvWebCategoryGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvWebDepartmentBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvWebDepartmentGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.siteIntegrationGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.siteIntegrationBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.siteIntegrationGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(12, 15);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(70, 13);
            this.labelControl12.TabIndex = 0;
            this.labelControl12.Text = "Web ID";
            // 
            // mWebID_TE
            // 
            this.mWebID_TE.Location = new System.Drawing.Point(90, 12);
            this.mWebID_TE.Name = "mWebID_TE";
            this.mWebID_TE.Properties.ReadOnly = true;
            this.mWebID_TE.Size = new System.Drawing.Size(120, 20);
            this.mWebID_TE.TabIndex = 1;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(220, 15);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(70, 13);
            this.labelControl13.TabIndex = 2;
            this.labelControl13.Text = "Web GUID";
            // 
            // mWebGUID_TE
            // 
            this.mWebGUID_TE.Location = new System.Drawing.Point(290, 12);
            this.mWebGUID_TE.Name = "mWebGUID_TE";
            this.mWebGUID_TE.Properties.ReadOnly = true;
            this.mWebGUID_TE.Size = new System.Drawing.Size(250, 20);
            this.mWebGUID_TE.TabIndex = 3;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(12, 41);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(70, 13);
            this.labelControl18.TabIndex = 4;
            this.labelControl18.Text = "Web Name";
            // 
            // mWebName_TE
            // 
            this.mWebName_TE.Location = new System.Drawing.Point(90, 38);
            this.mWebName_TE.Name = "mWebName_TE";
            this.mWebName_TE.Size = new System.Drawing.Size(450, 20);
            this.mWebName_TE.TabIndex = 5;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(12, 67);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(70, 13);
            this.labelControl14.TabIndex = 6;
            this.labelControl14.Text = "Web SKU";
            // 
            // mWebSku_TE
            // 
            this.mWebSku_TE.Location = new System.Drawing.Point(90, 64);
            this.mWebSku_TE.Name = "mWebSku_TE";
            this.mWebSku_TE.Size = new System.Drawing.Size(120, 20);
            this.mWebSku_TE.TabIndex = 7;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(220, 67);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(70, 13);
            this.labelControl15.TabIndex = 8;
            this.labelControl15.Text = "Web Price";
            // 
            // mWebPrice_TE
            // 
            this.mWebPrice_TE.Location = new System.Drawing.Point(290, 64);
            this.mWebPrice_TE.Name = "mWebPrice_TE";
            this.mWebPrice_TE.Size = new System.Drawing.Size(90, 20);
            this.mWebPrice_TE.TabIndex = 9;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(12, 93);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(70, 13);
            this.labelControl16.TabIndex = 10;
            this.labelControl16.Text = "Sizes";
            // 
            // mWebSize_TE
            // 
            this.mWebSize_TE.Location = new System.Drawing.Point(90, 90);
            this.mWebSize_TE.Name = "mWebSize_TE";
            this.mWebSize_TE.Size = new System.Drawing.Size(450, 20);
            this.mWebSize_TE.TabIndex = 11;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(12, 119);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(70, 13);
            this.labelControl17.TabIndex = 12;
            this.labelControl17.Text = "Colors";
            // 
            // mWebColor_TE
            // 
            this.mWebColor_TE.Location = new System.Drawing.Point(90, 116);
            this.mWebColor_TE.Name = "mWebColor_TE";
            this.mWebColor_TE.Size = new System.Drawing.Size(450, 20);
            this.mWebColor_TE.TabIndex = 13;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(12, 145);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(70, 13);
            this.labelControl21.TabIndex = 14;
            this.labelControl21.Text = "Manufacturer";
            // 
            // mManufacturer_LUP
            // 
            this.mManufacturer_LUP.Location = new System.Drawing.Point(90, 142);
            this.mManufacturer_LUP.Name = "mManufacturer_LUP";
            this.mManufacturer_LUP.Size = new System.Drawing.Size(180, 20);
            this.mManufacturer_LUP.TabIndex = 15;
            // 
            // labelManufacturer
            // 
            this.labelManufacturer.Location = new System.Drawing.Point(280, 145);
            this.labelManufacturer.Name = "labelManufacturer";
            this.labelManufacturer.Size = new System.Drawing.Size(95, 13);
            this.labelManufacturer.TabIndex = 16;
            this.labelManufacturer.Text = "Site Manufacturer";
            this.labelManufacturer.Visible = false;
            // 
            // textManufacturer
            // 
            this.textManufacturer.Location = new System.Drawing.Point(380, 142);
            this.textManufacturer.Name = "textManufacturer";
            this.textManufacturer.Size = new System.Drawing.Size(160, 20);
            this.textManufacturer.TabIndex = 17;
            this.textManufacturer.Visible = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 171);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(70, 13);
            this.labelControl3.TabIndex = 18;
            this.labelControl3.Text = "Category";
            // 
            // lookupCategory
            // 
            this.lookupCategory.Location = new System.Drawing.Point(90, 168);
            this.lookupCategory.Name = "lookupCategory";
            this.lookupCategory.Size = new System.Drawing.Size(180, 20);
            this.lookupCategory.TabIndex = 19;
            this.lookupCategory.Properties.DataSource = this.mCategoryBS;
            this.lookupCategory.Properties.DisplayMember = "Name";
            this.lookupCategory.Properties.ValueMember = "Id";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(280, 171);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(70, 13);
            this.labelControl2.TabIndex = 20;
            this.labelControl2.Text = "Department";
            // 
            // lookupDepartment
            // 
            this.lookupDepartment.Location = new System.Drawing.Point(360, 168);
            this.lookupDepartment.Name = "lookupDepartment";
            this.lookupDepartment.Size = new System.Drawing.Size(180, 20);
            this.lookupDepartment.TabIndex = 21;
            this.lookupDepartment.Properties.DataSource = this.mDepartmentBS;
            this.lookupDepartment.Properties.DisplayMember = "Name";
            this.lookupDepartment.Properties.ValueMember = "Id";
            // 
            // labelIsPublished
            // 
            this.labelIsPublished.Location = new System.Drawing.Point(560, 15);
            this.labelIsPublished.Name = "labelIsPublished";
            this.labelIsPublished.Size = new System.Drawing.Size(110, 13);
            this.labelIsPublished.TabIndex = 22;
            this.labelIsPublished.Text = "Published";
            // 
            // mIsPublished_CE
            // 
            this.mIsPublished_CE.Location = new System.Drawing.Point(680, 13);
            this.mIsPublished_CE.Name = "mIsPublished_CE";
            this.mIsPublished_CE.Properties.Caption = "";
            this.mIsPublished_CE.Size = new System.Drawing.Size(20, 19);
            this.mIsPublished_CE.TabIndex = 23;
            // 
            // labelIsFeatured
            // 
            this.labelIsFeatured.Location = new System.Drawing.Point(560, 41);
            this.labelIsFeatured.Name = "labelIsFeatured";
            this.labelIsFeatured.Size = new System.Drawing.Size(110, 13);
            this.labelIsFeatured.TabIndex = 24;
            this.labelIsFeatured.Text = "Featured";
            // 
            // mIsFeatured_CE
            // 
            this.mIsFeatured_CE.Location = new System.Drawing.Point(680, 39);
            this.mIsFeatured_CE.Name = "mIsFeatured_CE";
            this.mIsFeatured_CE.Properties.Caption = "";
            this.mIsFeatured_CE.Size = new System.Drawing.Size(20, 19);
            this.mIsFeatured_CE.TabIndex = 25;
            // 
            // labelRequireReg
            // 
            this.labelRequireReg.Location = new System.Drawing.Point(560, 67);
            this.labelRequireReg.Name = "labelRequireReg";
            this.labelRequireReg.Size = new System.Drawing.Size(110, 13);
            this.labelRequireReg.TabIndex = 26;
            this.labelRequireReg.Text = "Requires Registration";
            // 
            // mRequiresReg_CE
            // 
            this.mRequiresReg_CE.Location = new System.Drawing.Point(680, 65);
            this.mRequiresReg_CE.Name = "mRequiresReg_CE";
            this.mRequiresReg_CE.Properties.Caption = "";
            this.mRequiresReg_CE.Size = new System.Drawing.Size(20, 19);
            this.mRequiresReg_CE.TabIndex = 27;
            // 
            // labelWebIsTaxable
            // 
            this.labelWebIsTaxable.Location = new System.Drawing.Point(560, 93);
            this.labelWebIsTaxable.Name = "labelWebIsTaxable";
            this.labelWebIsTaxable.Size = new System.Drawing.Size(110, 13);
            this.labelWebIsTaxable.TabIndex = 28;
            this.labelWebIsTaxable.Text = "Taxable";
            // 
            // mWebIsTaxable_CE
            // 
            this.mWebIsTaxable_CE.Location = new System.Drawing.Point(680, 91);
            this.mWebIsTaxable_CE.Name = "mWebIsTaxable_CE";
            this.mWebIsTaxable_CE.Properties.Caption = "";
            this.mWebIsTaxable_CE.Size = new System.Drawing.Size(20, 19);
            this.mWebIsTaxable_CE.TabIndex = 29;
            // 
            // checkInactive
            // 
            this.checkInactive.Location = new System.Drawing.Point(558, 116);
            this.checkInactive.Name = "checkInactive";
            this.checkInactive.Properties.Caption = "Inactive";
            this.checkInactive.Size = new System.Drawing.Size(100, 19);
            this.checkInactive.TabIndex = 30;
            // 
            // labelPushResult
            // 
            this.labelPushResult.Location = new System.Drawing.Point(560, 145);
            this.labelPushResult.Name = "labelPushResult";
            this.labelPushResult.Size = new System.Drawing.Size(220, 13);
            this.labelPushResult.TabIndex = 31;
            this.labelPushResult.Text = "labelPushResult";
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonSave.Location = new System.Drawing.Point(800, 12);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(100, 23);
            this.buttonSave.TabIndex = 32;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonClose.Location = new System.Drawing.Point(800, 41);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 23);
            this.buttonClose.TabIndex = 33;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonVerifyWebItem
            // 
            this.buttonVerifyWebItem.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonVerifyWebItem.Location = new System.Drawing.Point(800, 70);
            this.buttonVerifyWebItem.Name = "buttonVerifyWebItem";
            this.buttonVerifyWebItem.Size = new System.Drawing.Size(100, 23);
            this.buttonVerifyWebItem.TabIndex = 34;
            this.buttonVerifyWebItem.Text = "Verify Web Item";
            this.buttonVerifyWebItem.Click += new System.EventHandler(this.buttonVerifyWebItem_Click);
            // 
            // buttonPushQtys
            // 
            this.buttonPushQtys.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonPushQtys.Location = new System.Drawing.Point(800, 99);
            this.buttonPushQtys.Name = "buttonPushQtys";
            this.buttonPushQtys.Size = new System.Drawing.Size(100, 23);
            this.buttonPushQtys.TabIndex = 35;
            this.buttonPushQtys.Text = "Push Qtys";
            this.buttonPushQtys.Click += new System.EventHandler(this.buttonPushQtys_Click);
            // 
            // mManufacturerBS
            // 
            this.mManufacturerBS.DataSource = typeof(WebOrderModule.Helper_Classes.cWebManufacturer);
            // 
            // mCategoryBS
            // 
            this.mCategoryBS.DataSource = typeof(WebOrderModule.Helper_Classes.cWebCategory);
            // 
            // mDepartmentBS
            // 
            this.mDepartmentBS.DataSource = typeof(WebOrderModule.Helper_Classes.cWebSection);
            // 
            // mCustomerLevelBS
            // 
            this.mCustomerLevelBS.DataSource = typeof(WebOrderModule.Helper_Classes.cWebCustomerLevel);
            // 
            // mCustomerLevelUnusedBS
            // 
            this.mCustomerLevelUnusedBS.DataSource = typeof(WebOrderModule.Helper_Classes.cWebCustomerLevel);
            // 
            // mPriceLevelListBS
            // 
            this.mPriceLevelListBS.DataSource = typeof(WebOrderModule.cPriceLevelId);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.xtraTabControl1.Location = new System.Drawing.Point(12, 200);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Size = new System.Drawing.Size(888, 270);
            this.xtraTabControl1.TabIndex = 36;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.tabExtPrices,
            this.tabManufacturer,
            this.tabCategory,
            this.tabDepartment,
            this.tabImageIcon,
            this.tabImageMedium,
            this.tabWebImageLarge,
            this.tabSiteIntegration});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(888, 245);
            this.xtraTabPage1.Text = "Inventory";
            this.xtraTabPage1.Controls.Add(this.buttonAddAuto);
            this.xtraTabPage1.Controls.Add(this.buttonRemove);
            this.xtraTabPage1.Controls.Add(this.buttonAddItems);
            this.xtraTabPage1.Controls.Add(this.mInventoryGC);
            // 
            // tabExtPrices
            // 
            this.tabExtPrices.Name = "tabExtPrices";
            this.tabExtPrices.Size = new System.Drawing.Size(888, 245);
            this.tabExtPrices.Text = "Price Levels";
            this.tabExtPrices.Controls.Add(this.buttonExtPriceLevelRemove);
            this.tabExtPrices.Controls.Add(this.buttonExtPriceAdd);
            this.tabExtPrices.Controls.Add(this.gridControl1);
            // 
            // tabManufacturer
            // 
            this.tabManufacturer.Name = "tabManufacturer";
            this.tabManufacturer.Size = new System.Drawing.Size(888, 245);
            this.tabManufacturer.Text = "Manufacturers";
            this.tabManufacturer.Controls.Add(this.buttonRemoveManufacturer);
            this.tabManufacturer.Controls.Add(this.buttonAddManufacturer);
            this.tabManufacturer.Controls.Add(this.gridControl2);
            // 
            // tabCategory
            // 
            this.tabCategory.Name = "tabCategory";
            this.tabCategory.Size = new System.Drawing.Size(888, 245);
            this.tabCategory.Text = "Categories";
            this.tabCategory.Controls.Add(this.buttonRemoveCategory);
            this.tabCategory.Controls.Add(this.buttonAddCategory);
            this.tabCategory.Controls.Add(this.gridControl3);
            // 
            // tabDepartment
            // 
            this.tabDepartment.Name = "tabDepartment";
            this.tabDepartment.Size = new System.Drawing.Size(888, 245);
            this.tabDepartment.Text = "Sections";
            this.tabDepartment.Controls.Add(this.buttonRemoveSection);
            this.tabDepartment.Controls.Add(this.buttonAddSection);
            this.tabDepartment.Controls.Add(this.gridControl4);
            // 
            // tabImageIcon
            // 
            this.tabImageIcon.Name = "tabImageIcon";
            this.tabImageIcon.Size = new System.Drawing.Size(888, 245);
            this.tabImageIcon.Text = "Icon Image";
            this.tabImageIcon.Controls.Add(this.labelWebIconSize);
            this.tabImageIcon.Controls.Add(this.pictureWebIcon);
            // 
            // tabImageMedium
            // 
            this.tabImageMedium.Name = "tabImageMedium";
            this.tabImageMedium.Size = new System.Drawing.Size(888, 245);
            this.tabImageMedium.Text = "Medium Image";
            this.tabImageMedium.Controls.Add(this.labelWebMediumSize);
            this.tabImageMedium.Controls.Add(this.pictureWebMedium);
            // 
            // tabWebImageLarge
            // 
            this.tabWebImageLarge.Name = "tabWebImageLarge";
            this.tabWebImageLarge.Size = new System.Drawing.Size(888, 245);
            this.tabWebImageLarge.Text = "Large Image";
            this.tabWebImageLarge.Controls.Add(this.labelWebLargeSize);
            this.tabWebImageLarge.Controls.Add(this.pictureWebLarge);
            // 
            // tabSiteIntegration
            // 
            this.tabSiteIntegration.Name = "tabSiteIntegration";
            this.tabSiteIntegration.Size = new System.Drawing.Size(888, 245);
            this.tabSiteIntegration.Text = "Site Integration";
            this.tabSiteIntegration.PageVisible = false;
            this.tabSiteIntegration.Controls.Add(this.siteIntegrationGC);
            // 
            // mInventoryGC
            // 
            this.mInventoryGC.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.mInventoryGC.DataSource = this.mInventoryBS;
            this.mInventoryGC.Location = new System.Drawing.Point(4, 4);
            this.mInventoryGC.MainView = this.mInventoryGV;
            this.mInventoryGC.Name = "mInventoryGC";
            this.mInventoryGC.Size = new System.Drawing.Size(770, 236);
            this.mInventoryGC.TabIndex = 37;
            this.mInventoryGC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mInventoryGV});
            // 
            // mInventoryBS
            // 
            this.mInventoryBS.DataSource = typeof(Model.Inventory);
            // 
            // mInventoryGV
            // 
            this.mInventoryGV.Name = "mInventoryGV";
            this.mInventoryGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSku,
            this.colDescription,
            this.colDescription2,
            this.colSize,
            this.colAttribute,
            this.colCost,
            this.colPrice});
            this.mInventoryGV.GridControl = this.mInventoryGC;
            this.mInventoryGV.OptionsView.ShowGroupPanel = false;
            // 
            // colSku
            // 
            this.colSku.Name = "colSku";
            this.colSku.Caption = "SKU";
            this.colSku.FieldName = "Sku";
            this.colSku.OptionsColumn.AllowEdit = false;
            this.colSku.Visible = true;
            this.colSku.VisibleIndex = 0;
            this.colSku.Width = 100;
            // 
            // colDescription
            // 
            this.colDescription.Name = "colDescription";
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            this.colDescription.Width = 180;
            // 
            // colDescription2
            // 
            this.colDescription2.Name = "colDescription2";
            this.colDescription2.Caption = "Description 2";
            this.colDescription2.FieldName = "Description2";
            this.colDescription2.OptionsColumn.AllowEdit = false;
            this.colDescription2.Visible = true;
            this.colDescription2.VisibleIndex = 2;
            this.colDescription2.Width = 130;
            // 
            // colSize
            // 
            this.colSize.Name = "colSize";
            this.colSize.Caption = "Size";
            this.colSize.FieldName = "Size";
            this.colSize.OptionsColumn.AllowEdit = false;
            this.colSize.Visible = true;
            this.colSize.VisibleIndex = 3;
            this.colSize.Width = 60;
            // 
            // colAttribute
            // 
            this.colAttribute.Name = "colAttribute";
            this.colAttribute.Caption = "Attribute";
            this.colAttribute.FieldName = "Attribute";
            this.colAttribute.OptionsColumn.AllowEdit = false;
            this.colAttribute.Visible = true;
            this.colAttribute.VisibleIndex = 4;
            this.colAttribute.Width = 80;
            // 
            // colCost
            // 
            this.colCost.Name = "colCost";
            this.colCost.Caption = "Cost";
            this.colCost.FieldName = "Cost";
            this.colCost.OptionsColumn.AllowEdit = false;
            this.colCost.Visible = true;
            this.colCost.VisibleIndex = 5;
            this.colCost.Width = 70;
            // 
            // colPrice
            // 
            this.colPrice.Name = "colPrice";
            this.colPrice.Caption = "Price";
            this.colPrice.FieldName = "Price";
            this.colPrice.OptionsColumn.AllowEdit = false;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 6;
            this.colPrice.Width = 70;
            // 
            // buttonAddItems
            // 
            this.buttonAddItems.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonAddItems.Location = new System.Drawing.Point(780, 4);
            this.buttonAddItems.Name = "buttonAddItems";
            this.buttonAddItems.Size = new System.Drawing.Size(100, 23);
            this.buttonAddItems.TabIndex = 38;
            this.buttonAddItems.Text = "Add Items";
            this.buttonAddItems.Click += new System.EventHandler(this.buttonAddItems_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonRemove.Location = new System.Drawing.Point(780, 33);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(100, 23);
            this.buttonRemove.TabIndex = 39;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonAddAuto
            // 
            this.buttonAddAuto.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonAddAuto.Location = new System.Drawing.Point(780, 62);
            this.buttonAddAuto.Name = "buttonAddAuto";
            this.buttonAddAuto.Size = new System.Drawing.Size(100, 23);
            this.buttonAddAuto.TabIndex = 40;
            this.buttonAddAuto.Text = "Auto Add (SKU)";
            this.buttonAddAuto.Click += new System.EventHandler(this.buttonAddAuto_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.gridControl1.DataSource = this.mInvWebPriceLevelBS;
            this.gridControl1.Location = new System.Drawing.Point(4, 4);
            this.gridControl1.MainView = this.mInvWebPriceLevelGV;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryCustomerLevel,
            this.repositoryPriceLevel});
            this.gridControl1.Size = new System.Drawing.Size(770, 236);
            this.gridControl1.TabIndex = 41;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mInvWebPriceLevelGV});
            // 
            // mInvWebPriceLevelBS
            // 
            this.mInvWebPriceLevelBS.DataSource = typeof(Model.InvWebPriceLevel);
            // 
            // mInvWebPriceLevelGV
            // 
            this.mInvWebPriceLevelGV.Name = "mInvWebPriceLevelGV";
            this.mInvWebPriceLevelGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colPriceLevel,
            this.colPrice1});
            this.mInvWebPriceLevelGV.GridControl = this.gridControl1;
            this.mInvWebPriceLevelGV.OptionsView.ShowGroupPanel = false;
            this.mInvWebPriceLevelGV.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.mInvWebPriceLevelGV_CellValueChanged);
            this.mInvWebPriceLevelGV.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.mInvWebPriceLevelGV_CellValueChanging);
            this.mInvWebPriceLevelGV.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.mInvWebPriceLevelGV_CustomRowCellEdit);
            this.mInvWebPriceLevelGV.ShownEditor += new System.EventHandler(this.mInvWebPriceLevelGV_ShownEditor);
            this.mInvWebPriceLevelGV.HiddenEditor += new System.EventHandler(this.mInvWebPriceLevelGV_HiddenEditor);
            // 
            // colName
            // 
            this.colName.Name = "colName";
            this.colName.Caption = "Customer Level";
            this.colName.ColumnEdit = this.repositoryCustomerLevel;
            this.colName.FieldName = "Name";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 200;
            // 
            // colPriceLevel
            // 
            this.colPriceLevel.Name = "colPriceLevel";
            this.colPriceLevel.Caption = "Price Level";
            this.colPriceLevel.ColumnEdit = this.repositoryPriceLevel;
            this.colPriceLevel.FieldName = "PriceLevel";
            this.colPriceLevel.Visible = true;
            this.colPriceLevel.VisibleIndex = 1;
            this.colPriceLevel.Width = 150;
            // 
            // colPrice1
            // 
            this.colPrice1.Name = "colPrice1";
            this.colPrice1.Caption = "Price";
            this.colPrice1.FieldName = "Price";
            this.colPrice1.Visible = true;
            this.colPrice1.VisibleIndex = 2;
            this.colPrice1.Width = 90;
            // 
            // repositoryCustomerLevel
            // 
            this.repositoryCustomerLevel.Name = "repositoryCustomerLevel";
            this.repositoryCustomerLevel.AutoHeight = false;
            this.repositoryCustomerLevel.DataSource = this.mCustomerLevelBS;
            this.repositoryCustomerLevel.DisplayMember = "Name";
            this.repositoryCustomerLevel.ValueMember = "Name";
            // 
            // repositoryPriceLevel
            // 
            this.repositoryPriceLevel.Name = "repositoryPriceLevel";
            this.repositoryPriceLevel.AutoHeight = false;
            this.repositoryPriceLevel.DataSource = this.mPriceLevelListBS;
            this.repositoryPriceLevel.DisplayMember = "Name";
            this.repositoryPriceLevel.ValueMember = "Id";
            // 
            // buttonExtPriceAdd
            // 
            this.buttonExtPriceAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonExtPriceAdd.Location = new System.Drawing.Point(780, 4);
            this.buttonExtPriceAdd.Name = "buttonExtPriceAdd";
            this.buttonExtPriceAdd.Size = new System.Drawing.Size(100, 23);
            this.buttonExtPriceAdd.TabIndex = 42;
            this.buttonExtPriceAdd.Text = "Add";
            this.buttonExtPriceAdd.Click += new System.EventHandler(this.buttonExtPriceAdd_Click);
            // 
            // buttonExtPriceLevelRemove
            // 
            this.buttonExtPriceLevelRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonExtPriceLevelRemove.Location = new System.Drawing.Point(780, 33);
            this.buttonExtPriceLevelRemove.Name = "buttonExtPriceLevelRemove";
            this.buttonExtPriceLevelRemove.Size = new System.Drawing.Size(100, 23);
            this.buttonExtPriceLevelRemove.TabIndex = 43;
            this.buttonExtPriceLevelRemove.Text = "Remove";
            this.buttonExtPriceLevelRemove.Click += new System.EventHandler(this.buttonExtPriceLevelRemove_Click);
            // 
            // gridControl2
            // 
            this.gridControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.gridControl2.DataSource = this.mInvWebManufacturerBS;
            this.gridControl2.Location = new System.Drawing.Point(4, 4);
            this.gridControl2.MainView = this.mInvWebManufacturerGV;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(770, 236);
            this.gridControl2.TabIndex = 44;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mInvWebManufacturerGV});
            // 
            // mInvWebManufacturerBS
            // 
            this.mInvWebManufacturerBS.DataSource = typeof(Model.InvWebMapping);
            // 
            // mInvWebManufacturerGV
            // 
            this.mInvWebManufacturerGV.Name = "mInvWebManufacturerGV";
            this.mInvWebManufacturerGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMappingType,
            this.colWebId1});
            this.mInvWebManufacturerGV.GridControl = this.gridControl2;
            this.mInvWebManufacturerGV.OptionsView.ShowGroupPanel = false;
            // 
            // colMappingType
            // 
            this.colMappingType.Name = "colMappingType";
            this.colMappingType.Caption = "Manufacturer";
            this.colMappingType.FieldName = "Name";
            this.colMappingType.OptionsColumn.AllowEdit = false;
            this.colMappingType.Visible = true;
            this.colMappingType.VisibleIndex = 0;
            this.colMappingType.Width = 250;
            // 
            // colWebId1
            // 
            this.colWebId1.Name = "colWebId1";
            this.colWebId1.Caption = "Web Id";
            this.colWebId1.FieldName = "WebId";
            this.colWebId1.OptionsColumn.AllowEdit = false;
            this.colWebId1.Visible = true;
            this.colWebId1.VisibleIndex = 1;
            this.colWebId1.Width = 80;
            // 
            // buttonAddManufacturer
            // 
            this.buttonAddManufacturer.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonAddManufacturer.Location = new System.Drawing.Point(780, 4);
            this.buttonAddManufacturer.Name = "buttonAddManufacturer";
            this.buttonAddManufacturer.Size = new System.Drawing.Size(100, 23);
            this.buttonAddManufacturer.TabIndex = 45;
            this.buttonAddManufacturer.Text = "Add";
            this.buttonAddManufacturer.Click += new System.EventHandler(this.buttonAddManufacturer_Click);
            // 
            // buttonRemoveManufacturer
            // 
            this.buttonRemoveManufacturer.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonRemoveManufacturer.Location = new System.Drawing.Point(780, 33);
            this.buttonRemoveManufacturer.Name = "buttonRemoveManufacturer";
            this.buttonRemoveManufacturer.Size = new System.Drawing.Size(100, 23);
            this.buttonRemoveManufacturer.TabIndex = 46;
            this.buttonRemoveManufacturer.Text = "Remove";
            this.buttonRemoveManufacturer.Click += new System.EventHandler(this.buttonRemoveManufacturer_Click);
            // 
            // gridControl3
            // 
            this.gridControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.gridControl3.DataSource = this.mInvWebCategoryBS;
            this.gridControl3.Location = new System.Drawing.Point(4, 4);
            this.gridControl3.MainView = this.mInvWebCategoryGV;
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.Size = new System.Drawing.Size(770, 236);
            this.gridControl3.TabIndex = 47;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mInvWebCategoryGV});
            // 
            // mInvWebCategoryBS
            // 
            this.mInvWebCategoryBS.DataSource = typeof(Model.InvWebMapping);
            // 
            // mInvWebCategoryGV
            // 
            this.mInvWebCategoryGV.Name = "mInvWebCategoryGV";
            this.mInvWebCategoryGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn3});
            this.mInvWebCategoryGV.GridControl = this.gridControl3;
            this.mInvWebCategoryGV.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Caption = "Category";
            this.gridColumn2.FieldName = "Name";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 250;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Caption = "Web Id";
            this.gridColumn3.FieldName = "WebId";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 80;
            // 
            // buttonAddCategory
            // 
            this.buttonAddCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonAddCategory.Location = new System.Drawing.Point(780, 4);
            this.buttonAddCategory.Name = "buttonAddCategory";
            this.buttonAddCategory.Size = new System.Drawing.Size(100, 23);
            this.buttonAddCategory.TabIndex = 48;
            this.buttonAddCategory.Text = "Add";
            this.buttonAddCategory.Click += new System.EventHandler(this.buttonAddCategory_Click);
            // 
            // buttonRemoveCategory
            // 
            this.buttonRemoveCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonRemoveCategory.Location = new System.Drawing.Point(780, 33);
            this.buttonRemoveCategory.Name = "buttonRemoveCategory";
            this.buttonRemoveCategory.Size = new System.Drawing.Size(100, 23);
            this.buttonRemoveCategory.TabIndex = 49;
            this.buttonRemoveCategory.Text = "Remove";
            this.buttonRemoveCategory.Click += new System.EventHandler(this.buttonRemoveCategory_Click);
            // 
            // gridControl4
            // 
            this.gridControl4.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.gridControl4.DataSource = this.mInvWebDepartmentBS;
            this.gridControl4.Location = new System.Drawing.Point(4, 4);
            this.gridControl4.MainView = this.mInvWebDepartmentGV;
            this.gridControl4.Name = "gridControl4";
            this.gridControl4.Size = new System.Drawing.Size(770, 236);
            this.gridControl4.TabIndex = 50;
            this.gridControl4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mInvWebDepartmentGV});
            // 
            // mInvWebDepartmentBS
            // 
            this.mInvWebDepartmentBS.DataSource = typeof(Model.InvWebMapping);
            // 
            // mInvWebDepartmentGV
            // 
            this.mInvWebDepartmentGV.Name = "mInvWebDepartmentGV";
            this.mInvWebDepartmentGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn8});
            this.mInvWebDepartmentGV.GridControl = this.gridControl4;
            this.mInvWebDepartmentGV.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Caption = "Section";
            this.gridColumn7.FieldName = "Name";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            this.gridColumn7.Width = 250;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Caption = "Web Id";
            this.gridColumn8.FieldName = "WebId";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 1;
            this.gridColumn8.Width = 80;
            // 
            // buttonAddSection
            // 
            this.buttonAddSection.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonAddSection.Location = new System.Drawing.Point(780, 4);
            this.buttonAddSection.Name = "buttonAddSection";
            this.buttonAddSection.Size = new System.Drawing.Size(100, 23);
            this.buttonAddSection.TabIndex = 51;
            this.buttonAddSection.Text = "Add";
            this.buttonAddSection.Click += new System.EventHandler(this.buttonAddSection_Click);
            // 
            // buttonRemoveSection
            // 
            this.buttonRemoveSection.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonRemoveSection.Location = new System.Drawing.Point(780, 33);
            this.buttonRemoveSection.Name = "buttonRemoveSection";
            this.buttonRemoveSection.Size = new System.Drawing.Size(100, 23);
            this.buttonRemoveSection.TabIndex = 52;
            this.buttonRemoveSection.Text = "Remove";
            this.buttonRemoveSection.Click += new System.EventHandler(this.buttonRemoveSection_Click);
            // 
            // pictureWebIcon
            // 
            this.pictureWebIcon.Location = new System.Drawing.Point(4, 4);
            this.pictureWebIcon.Name = "pictureWebIcon";
            this.pictureWebIcon.Size = new System.Drawing.Size(265, 236);
            this.pictureWebIcon.TabIndex = 53;
            // 
            // labelWebIconSize
            // 
            this.labelWebIconSize.Location = new System.Drawing.Point(280, 4);
            this.labelWebIconSize.Name = "labelWebIconSize";
            this.labelWebIconSize.Size = new System.Drawing.Size(150, 13);
            this.labelWebIconSize.TabIndex = 54;
            this.labelWebIconSize.Text = "";
            // 
            // pictureWebMedium
            // 
            this.pictureWebMedium.Location = new System.Drawing.Point(4, 4);
            this.pictureWebMedium.Name = "pictureWebMedium";
            this.pictureWebMedium.Size = new System.Drawing.Size(265, 236);
            this.pictureWebMedium.TabIndex = 55;
            // 
            // labelWebMediumSize
            // 
            this.labelWebMediumSize.Location = new System.Drawing.Point(280, 4);
            this.labelWebMediumSize.Name = "labelWebMediumSize";
            this.labelWebMediumSize.Size = new System.Drawing.Size(150, 13);
            this.labelWebMediumSize.TabIndex = 56;
            this.labelWebMediumSize.Text = "";
            // 
            // pictureWebLarge
            // 
            this.pictureWebLarge.Location = new System.Drawing.Point(4, 4);
            this.pictureWebLarge.Name = "pictureWebLarge";
            this.pictureWebLarge.Size = new System.Drawing.Size(265, 236);
            this.pictureWebLarge.TabIndex = 57;
            // 
            // labelWebLargeSize
            // 
            this.labelWebLargeSize.Location = new System.Drawing.Point(280, 4);
            this.labelWebLargeSize.Name = "labelWebLargeSize";
            this.labelWebLargeSize.Size = new System.Drawing.Size(150, 13);
            this.labelWebLargeSize.TabIndex = 58;
            this.labelWebLargeSize.Text = "";
            // 
            // siteIntegrationGC
            // 
            this.siteIntegrationGC.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.siteIntegrationGC.DataSource = this.siteIntegrationBS;
            this.siteIntegrationGC.Location = new System.Drawing.Point(4, 4);
            this.siteIntegrationGC.MainView = this.siteIntegrationGV;
            this.siteIntegrationGC.Name = "siteIntegrationGC";
            this.siteIntegrationGC.Size = new System.Drawing.Size(770, 236);
            this.siteIntegrationGC.TabIndex = 59;
            this.siteIntegrationGC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.siteIntegrationGV});
            // 
            // siteIntegrationBS
            // 
            this.siteIntegrationBS.DataSource = typeof(WebOrderModule.Api2Cart.a2cProductId2);
            // 
            // siteIntegrationGV
            // 
            this.siteIntegrationGV.Name = "siteIntegrationGV";
            this.siteIntegrationGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colisEnabled,
            this.colstoreName,
            this.colproductId,
            this.colisConsolidated});
            this.siteIntegrationGV.GridControl = this.siteIntegrationGC;
            this.siteIntegrationGV.OptionsView.ShowGroupPanel = false;
            // 
            // colisEnabled
            // 
            this.colisEnabled.Name = "colisEnabled";
            this.colisEnabled.Caption = "Enabled";
            this.colisEnabled.FieldName = "isEnabled";
            this.colisEnabled.Visible = true;
            this.colisEnabled.VisibleIndex = 0;
            this.colisEnabled.Width = 60;
            // 
            // colstoreName
            // 
            this.colstoreName.Name = "colstoreName";
            this.colstoreName.Caption = "Site";
            this.colstoreName.FieldName = "storeName";
            this.colstoreName.OptionsColumn.AllowEdit = false;
            this.colstoreName.Visible = true;
            this.colstoreName.VisibleIndex = 1;
            this.colstoreName.Width = 200;
            // 
            // colproductId
            // 
            this.colproductId.Name = "colproductId";
            this.colproductId.Caption = "Product Id";
            this.colproductId.FieldName = "productId";
            this.colproductId.OptionsColumn.AllowEdit = false;
            this.colproductId.Visible = true;
            this.colproductId.VisibleIndex = 2;
            this.colproductId.Width = 100;
            // 
            // colisConsolidated
            // 
            this.colisConsolidated.Name = "colisConsolidated";
            this.colisConsolidated.Caption = "Consolidated";
            this.colisConsolidated.FieldName = "isConsolidated";
            this.colisConsolidated.OptionsColumn.AllowEdit = false;
            this.colisConsolidated.Visible = true;
            this.colisConsolidated.VisibleIndex = 3;
            this.colisConsolidated.Width = 80;
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.xtraTabControl2.Location = new System.Drawing.Point(12, 480);
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.Size = new System.Drawing.Size(888, 208);
            this.xtraTabControl2.TabIndex = 60;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageWebDescription,
            this.pageWebSummary});
            // 
            // pageWebDescription
            // 
            this.pageWebDescription.Name = "pageWebDescription";
            this.pageWebDescription.Size = new System.Drawing.Size(888, 183);
            this.pageWebDescription.Text = "Description";
            this.pageWebDescription.Controls.Add(this.mWebDescription_RTE);
            // 
            // pageWebSummary
            // 
            this.pageWebSummary.Name = "pageWebSummary";
            this.pageWebSummary.Size = new System.Drawing.Size(888, 183);
            this.pageWebSummary.Text = "Summary";
            // 
            // mWebDescription_RTE
            // 
            this.mWebDescription_RTE.Name = "mWebDescription_RTE";
            this.mWebDescription_RTE.TabIndex = 61;
            this.mWebDescription_RTE.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // xWebItemEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 700);
            this.Controls.Add(this.xtraTabControl2);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.buttonPushQtys);
            this.Controls.Add(this.buttonVerifyWebItem);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.labelPushResult);
            this.Controls.Add(this.checkInactive);
            this.Controls.Add(this.mWebIsTaxable_CE);
            this.Controls.Add(this.labelWebIsTaxable);
            this.Controls.Add(this.mRequiresReg_CE);
            this.Controls.Add(this.labelRequireReg);
            this.Controls.Add(this.mIsFeatured_CE);
            this.Controls.Add(this.labelIsFeatured);
            this.Controls.Add(this.mIsPublished_CE);
            this.Controls.Add(this.labelIsPublished);
            this.Controls.Add(this.lookupDepartment);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lookupCategory);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.textManufacturer);
            this.Controls.Add(this.labelManufacturer);
            this.Controls.Add(this.mManufacturer_LUP);
            this.Controls.Add(this.labelControl21);
            this.Controls.Add(this.mWebColor_TE);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.mWebSize_TE);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.mWebPrice_TE);
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.mWebSku_TE);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.mWebName_TE);
            this.Controls.Add(this.labelControl18);
            this.Controls.Add(this.mWebGUID_TE);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.mWebID_TE);
            this.Controls.Add(this.labelControl12);
            this.MinimumSize = new System.Drawing.Size(928, 739);
            this.Name = "xWebItemEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xWebItemEdit";
            this.Load += new System.EventHandler(this.xWebItemEdit_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xWebItemEdit_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.mWebID_TE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWebGUID_TE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWebName_TE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWebSku_TE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWebPrice_TE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWebSize_TE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWebColor_TE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mManufacturer_LUP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textManufacturer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIsPublished_CE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIsFeatured_CE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRequiresReg_CE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWebIsTaxable_CE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkInactive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mManufacturerBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCategoryBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDepartmentBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCustomerLevelBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCustomerLevelUnusedBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPriceLevelListBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvWebPriceLevelBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvWebPriceLevelGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCustomerLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryPriceLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvWebManufacturerBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvWebManufacturerGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvWebCategoryBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvWebCategoryGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvWebDepartmentBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvWebDepartmentGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.siteIntegrationGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.siteIntegrationBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.siteIntegrationGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
