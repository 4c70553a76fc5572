namespace WebOrderModule
{
    partial class xWebOrderUC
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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colProductId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExtPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChosenSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChosenColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.mWebOrderHeaderBS = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOrderNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEnoughStock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippedOn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippedOn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStoreAssigned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingMethod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebCustomerId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerAddress1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerAddress2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerZip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerCountry = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentMethod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLocale = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mInvGroupBS = new System.Windows.Forms.BindingSource(this.components);
            this.mInvGroup_LE = new DevExpress.XtraEditors.LookUpEdit();
            this.labelStoreSelect = new DevExpress.XtraEditors.LabelControl();
            this.mAssignSelectedButton = new DevExpress.XtraEditors.SimpleButton();
            this.mAssignAllButton = new DevExpress.XtraEditors.SimpleButton();
            this.mViewDetailsButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelNoStoreError = new DevExpress.XtraEditors.LabelControl();
            this.mShowAssigned_CE = new DevExpress.XtraEditors.CheckEdit();
            this.mShowShipped_CE = new DevExpress.XtraEditors.CheckEdit();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancelOrder = new DevExpress.XtraEditors.SimpleButton();
            this.checkShowCancelled = new DevExpress.XtraEditors.CheckEdit();
            this.buttonGetNewOrders = new DevExpress.XtraEditors.SimpleButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupAdminShip = new DevExpress.XtraEditors.GroupControl();
            this.buttonAdminShipSelectNone = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAdminShipSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAdminShipSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAdminShipBegin = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWebOrderHeaderBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvGroupBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvGroup_LE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mShowAssigned_CE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mShowShipped_CE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkShowCancelled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupAdminShip)).BeginInit();
            this.groupAdminShip.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridView2
            // 
            this.gridView2.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridView2.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridView2.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.White;
            this.gridView2.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridView2.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridView2.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridView2.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridView2.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridView2.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridView2.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridView2.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridView2.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridView2.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.gridView2.Appearance.Empty.Options.UseBackColor = true;
            this.gridView2.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(247, 251, 255);
            this.gridView2.Appearance.EvenRow.BorderColor = System.Drawing.Color.FromArgb(247, 251, 255);
            this.gridView2.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView2.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gridView2.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridView2.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridView2.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridView2.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.White;
            this.gridView2.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridView2.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridView2.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridView2.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridView2.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.White;
            this.gridView2.Appearance.FilterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridView2.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridView2.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(59, 133, 195);
            this.gridView2.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridView2.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.gridView2.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView2.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridView2.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(38, 109, 189);
            this.gridView2.Appearance.FocusedRow.BorderColor = System.Drawing.Color.FromArgb(59, 139, 206);
            this.gridView2.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.gridView2.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView2.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.gridView2.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView2.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridView2.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridView2.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridView2.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridView2.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridView2.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridView2.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridView2.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridView2.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridView2.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridView2.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridView2.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridView2.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridView2.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridView2.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridView2.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.gridView2.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridView2.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridView2.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridView2.Appearance.GroupRow.BorderColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridView2.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView2.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridView2.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridView2.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(139, 201, 254);
            this.gridView2.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(139, 201, 254);
            this.gridView2.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridView2.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridView2.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridView2.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(105, 170, 225);
            this.gridView2.Appearance.HideSelectionRow.BorderColor = System.Drawing.Color.FromArgb(83, 155, 215);
            this.gridView2.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridView2.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridView2.Appearance.HideSelectionRow.Options.UseBorderColor = true;
            this.gridView2.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridView2.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridView2.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridView2.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridView2.Appearance.OddRow.BorderColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridView2.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView2.Appearance.OddRow.Options.UseBorderColor = true;
            this.gridView2.Appearance.OddRow.Options.UseForeColor = true;
            this.gridView2.Appearance.Preview.Font = new System.Drawing.Font("Verdana", 7.5F);
            this.gridView2.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(83, 155, 215);
            this.gridView2.Appearance.Preview.Options.UseFont = true;
            this.gridView2.Appearance.Preview.Options.UseForeColor = true;
            this.gridView2.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(247, 251, 255);
            this.gridView2.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.Row.Options.UseBackColor = true;
            this.gridView2.Appearance.Row.Options.UseForeColor = true;
            this.gridView2.Appearance.RowSeparator.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridView2.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.White;
            this.gridView2.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridView2.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(83, 155, 215);
            this.gridView2.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.gridView2.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView2.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView2.Appearance.TopNewRow.BackColor = System.Drawing.Color.White;
            this.gridView2.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridView2.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridView2.Appearance.VertLine.Options.UseBackColor = true;
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colProductId,
            this.colDescription,
            this.colPrice,
            this.colQuantity,
            this.colExtPrice,
            this.colItemSku,
            this.colProductSku,
            this.colChosenSize,
            this.colChosenColor});
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView2.OptionsView.EnableAppearanceOddRow = true;
            this.gridView2.OptionsView.ShowDetailButtons = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // colProductId
            // 
            this.colProductId.FieldName = "ProductId";
            this.colProductId.Name = "colProductId";
            this.colProductId.OptionsColumn.AllowEdit = false;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 2;
            // 
            // colPrice
            // 
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.AllowEdit = false;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 3;
            // 
            // colQuantity
            // 
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.AllowEdit = false;
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 6;
            // 
            // colExtPrice
            // 
            this.colExtPrice.FieldName = "ExtPrice";
            this.colExtPrice.Name = "colExtPrice";
            this.colExtPrice.OptionsColumn.AllowEdit = false;
            this.colExtPrice.Visible = true;
            this.colExtPrice.VisibleIndex = 7;
            // 
            // colItemSku
            // 
            this.colItemSku.FieldName = "ItemSku";
            this.colItemSku.Name = "colItemSku";
            this.colItemSku.OptionsColumn.AllowEdit = false;
            this.colItemSku.Visible = true;
            this.colItemSku.VisibleIndex = 0;
            // 
            // colProductSku
            // 
            this.colProductSku.Caption = "Web Sku";
            this.colProductSku.FieldName = "ProductSku";
            this.colProductSku.Name = "colProductSku";
            this.colProductSku.OptionsColumn.AllowEdit = false;
            this.colProductSku.Visible = true;
            this.colProductSku.VisibleIndex = 1;
            // 
            // colChosenSize
            // 
            this.colChosenSize.FieldName = "ChosenSize";
            this.colChosenSize.Name = "colChosenSize";
            this.colChosenSize.OptionsColumn.AllowEdit = false;
            this.colChosenSize.Visible = true;
            this.colChosenSize.VisibleIndex = 4;
            // 
            // colChosenColor
            // 
            this.colChosenColor.FieldName = "ChosenColor";
            this.colChosenColor.Name = "colChosenColor";
            this.colChosenColor.OptionsColumn.AllowEdit = false;
            this.colChosenColor.Visible = true;
            this.colChosenColor.VisibleIndex = 5;
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.DataSource = this.mWebOrderHeaderBS;
            gridLevelNode1.LevelTemplate = this.gridView2;
            gridLevelNode1.RelationName = "WebOrderDetails";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.Location = new System.Drawing.Point(4, 4);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ShowOnlyPredefinedDetails = true;
            this.gridControl1.Size = new System.Drawing.Size(722, 586);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView2});
            // 
            // mWebOrderHeaderBS
            // 
            this.mWebOrderHeaderBS.DataSource = typeof(Model.WebOrderHeader);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridView1.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridView1.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.White;
            this.gridView1.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridView1.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridView1.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridView1.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridView1.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridView1.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridView1.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridView1.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridView1.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridView1.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.gridView1.Appearance.Empty.Options.UseBackColor = true;
            this.gridView1.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(247, 251, 255);
            this.gridView1.Appearance.EvenRow.BorderColor = System.Drawing.Color.FromArgb(247, 251, 255);
            this.gridView1.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView1.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gridView1.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridView1.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridView1.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridView1.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.White;
            this.gridView1.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridView1.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridView1.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridView1.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridView1.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.White;
            this.gridView1.Appearance.FilterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridView1.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(59, 133, 195);
            this.gridView1.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridView1.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView1.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridView1.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(38, 109, 189);
            this.gridView1.Appearance.FocusedRow.BorderColor = System.Drawing.Color.FromArgb(59, 139, 206);
            this.gridView1.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.gridView1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.gridView1.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView1.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridView1.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridView1.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridView1.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridView1.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridView1.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridView1.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridView1.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridView1.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridView1.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridView1.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridView1.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridView1.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridView1.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridView1.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.gridView1.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridView1.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridView1.Appearance.GroupRow.BorderColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridView1.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView1.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridView1.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridView1.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(139, 201, 254);
            this.gridView1.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(139, 201, 254);
            this.gridView1.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridView1.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridView1.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(105, 170, 225);
            this.gridView1.Appearance.HideSelectionRow.BorderColor = System.Drawing.Color.FromArgb(83, 155, 215);
            this.gridView1.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridView1.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridView1.Appearance.HideSelectionRow.Options.UseBorderColor = true;
            this.gridView1.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridView1.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridView1.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridView1.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridView1.Appearance.OddRow.BorderColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridView1.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView1.Appearance.OddRow.Options.UseBorderColor = true;
            this.gridView1.Appearance.OddRow.Options.UseForeColor = true;
            this.gridView1.Appearance.Preview.Font = new System.Drawing.Font("Verdana", 7.5F);
            this.gridView1.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(83, 155, 215);
            this.gridView1.Appearance.Preview.Options.UseFont = true;
            this.gridView1.Appearance.Preview.Options.UseForeColor = true;
            this.gridView1.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(247, 251, 255);
            this.gridView1.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.Row.Options.UseBackColor = true;
            this.gridView1.Appearance.Row.Options.UseForeColor = true;
            this.gridView1.Appearance.RowSeparator.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridView1.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.White;
            this.gridView1.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridView1.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(83, 155, 215);
            this.gridView1.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.gridView1.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView1.Appearance.TopNewRow.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridView1.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridView1.Appearance.VertLine.Options.UseBackColor = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOrderNumber,
            this.colOrderDate,
            this.colSubTotal,
            this.colTax,
            this.colTotal,
            this.colEnoughStock,
            this.colCustomerName,
            this.colShippedOn,
            this.colShippedOn1,
            this.colOrderDate1,
            this.colStoreAssigned,
            this.colShippingMethod,
            this.colWebCustomerId,
            this.colShippingCost,
            this.colCustomerAddress1,
            this.colCustomerAddress2,
            this.colCustomerCity,
            this.colCustomerState,
            this.colCustomerZip,
            this.colCustomerCountry,
            this.colCustomerEmail,
            this.colPaymentMethod,
            this.colCustomerPhone,
            this.colLocale});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsDetail.ShowDetailTabs = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colOrderNumber
            // 
            this.colOrderNumber.FieldName = "OrderNumber";
            this.colOrderNumber.Name = "colOrderNumber";
            this.colOrderNumber.OptionsColumn.AllowEdit = false;
            this.colOrderNumber.Visible = true;
            this.colOrderNumber.VisibleIndex = 0;
            this.colOrderNumber.Width = 128;
            // 
            // colOrderDate
            // 
            this.colOrderDate.DisplayFormat.FormatString = "d";
            this.colOrderDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colOrderDate.FieldName = "OrderDate";
            this.colOrderDate.Name = "colOrderDate";
            this.colOrderDate.OptionsColumn.AllowEdit = false;
            this.colOrderDate.Visible = true;
            this.colOrderDate.VisibleIndex = 1;
            this.colOrderDate.Width = 113;
            // 
            // colSubTotal
            // 
            this.colSubTotal.FieldName = "SubTotal";
            this.colSubTotal.Name = "colSubTotal";
            this.colSubTotal.OptionsColumn.AllowEdit = false;
            this.colSubTotal.Visible = true;
            this.colSubTotal.VisibleIndex = 3;
            this.colSubTotal.Width = 84;
            // 
            // colTax
            // 
            this.colTax.FieldName = "Tax";
            this.colTax.Name = "colTax";
            this.colTax.OptionsColumn.AllowEdit = false;
            this.colTax.Visible = true;
            this.colTax.VisibleIndex = 4;
            this.colTax.Width = 84;
            // 
            // colTotal
            // 
            this.colTotal.FieldName = "Total";
            this.colTotal.Name = "colTotal";
            this.colTotal.OptionsColumn.AllowEdit = false;
            this.colTotal.Visible = true;
            this.colTotal.VisibleIndex = 5;
            this.colTotal.Width = 86;
            // 
            // colEnoughStock
            // 
            this.colEnoughStock.FieldName = "EnoughStock";
            this.colEnoughStock.Name = "colEnoughStock";
            this.colEnoughStock.OptionsColumn.AllowEdit = false;
            this.colEnoughStock.Width = 90;
            // 
            // colCustomerName
            // 
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.OptionsColumn.AllowEdit = false;
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 2;
            this.colCustomerName.Width = 206;
            // 
            // colShippedOn
            // 
            this.colShippedOn.FieldName = "ShippedOn";
            this.colShippedOn.Name = "colShippedOn";
            this.colShippedOn.OptionsColumn.AllowEdit = false;
            // 
            // colShippedOn1
            // 
            this.colShippedOn1.Caption = "Ship Month";
            this.colShippedOn1.DisplayFormat.FormatString = "MMMM yyyy";
            this.colShippedOn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colShippedOn1.FieldName = "ShippedOn";
            this.colShippedOn1.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DateMonth;
            this.colShippedOn1.Name = "colShippedOn1";
            this.colShippedOn1.OptionsColumn.AllowEdit = false;
            this.colShippedOn1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colOrderDate1
            // 
            this.colOrderDate1.DisplayFormat.FormatString = "MMMM yyyy";
            this.colOrderDate1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colOrderDate1.FieldName = "OrderDate";
            this.colOrderDate1.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DateMonth;
            this.colOrderDate1.Name = "colOrderDate1";
            this.colOrderDate1.OptionsColumn.AllowEdit = false;
            this.colOrderDate1.Visible = true;
            this.colOrderDate1.VisibleIndex = 6;
            // 
            // colStoreAssigned
            // 
            this.colStoreAssigned.Caption = "Store Name";
            this.colStoreAssigned.FieldName = "StoreAssigned";
            this.colStoreAssigned.Name = "colStoreAssigned";
            this.colStoreAssigned.OptionsColumn.AllowEdit = false;
            // 
            // colShippingMethod
            // 
            this.colShippingMethod.FieldName = "ShippingMethod";
            this.colShippingMethod.Name = "colShippingMethod";
            this.colShippingMethod.OptionsColumn.AllowEdit = false;
            this.colShippingMethod.Visible = true;
            this.colShippingMethod.VisibleIndex = 7;
            // 
            // colWebCustomerId
            // 
            this.colWebCustomerId.FieldName = "WebCustomerId";
            this.colWebCustomerId.Name = "colWebCustomerId";
            this.colWebCustomerId.OptionsColumn.AllowEdit = false;
            // 
            // colShippingCost
            // 
            this.colShippingCost.FieldName = "ShippingCost";
            this.colShippingCost.Name = "colShippingCost";
            this.colShippingCost.OptionsColumn.AllowEdit = false;
            // 
            // colCustomerAddress1
            // 
            this.colCustomerAddress1.FieldName = "CustomerAddress1";
            this.colCustomerAddress1.Name = "colCustomerAddress1";
            this.colCustomerAddress1.OptionsColumn.AllowEdit = false;
            // 
            // colCustomerAddress2
            // 
            this.colCustomerAddress2.FieldName = "CustomerAddress2";
            this.colCustomerAddress2.Name = "colCustomerAddress2";
            this.colCustomerAddress2.OptionsColumn.AllowEdit = false;
            // 
            // colCustomerCity
            // 
            this.colCustomerCity.FieldName = "CustomerCity";
            this.colCustomerCity.Name = "colCustomerCity";
            this.colCustomerCity.OptionsColumn.AllowEdit = false;
            // 
            // colCustomerState
            // 
            this.colCustomerState.FieldName = "CustomerState";
            this.colCustomerState.Name = "colCustomerState";
            this.colCustomerState.OptionsColumn.AllowEdit = false;
            // 
            // colCustomerZip
            // 
            this.colCustomerZip.FieldName = "CustomerZip";
            this.colCustomerZip.Name = "colCustomerZip";
            this.colCustomerZip.OptionsColumn.AllowEdit = false;
            // 
            // colCustomerCountry
            // 
            this.colCustomerCountry.FieldName = "CustomerCountry";
            this.colCustomerCountry.Name = "colCustomerCountry";
            this.colCustomerCountry.OptionsColumn.AllowEdit = false;
            // 
            // colCustomerEmail
            // 
            this.colCustomerEmail.FieldName = "CustomerEmail";
            this.colCustomerEmail.Name = "colCustomerEmail";
            this.colCustomerEmail.OptionsColumn.AllowEdit = false;
            // 
            // colPaymentMethod
            // 
            this.colPaymentMethod.FieldName = "PaymentMethod";
            this.colPaymentMethod.Name = "colPaymentMethod";
            this.colPaymentMethod.OptionsColumn.AllowEdit = false;
            // 
            // colCustomerPhone
            // 
            this.colCustomerPhone.FieldName = "CustomerPhone";
            this.colCustomerPhone.Name = "colCustomerPhone";
            this.colCustomerPhone.OptionsColumn.AllowEdit = false;
            // 
            // colLocale
            // 
            this.colLocale.FieldName = "Locale";
            this.colLocale.Name = "colLocale";
            this.colLocale.OptionsColumn.AllowEdit = false;
            // 
            // mInvGroupBS
            // 
            this.mInvGroupBS.DataSource = typeof(Model.InvGroup);
            // 
            // mInvGroup_LE
            // 
            this.mInvGroup_LE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mInvGroup_LE.Location = new System.Drawing.Point(734, 336);
            this.mInvGroup_LE.Name = "mInvGroup_LE";
            this.mInvGroup_LE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mInvGroup_LE.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "Store Name")});
            this.mInvGroup_LE.Properties.DataSource = this.mInvGroupBS;
            this.mInvGroup_LE.Properties.DisplayMember = "DisplayName";
            this.mInvGroup_LE.Properties.NullText = "[No Store Selected]";
            this.mInvGroup_LE.Properties.PopupFormMinSize = new System.Drawing.Size(100, 400);
            this.mInvGroup_LE.Properties.ValueMember = "InvGroupId";
            this.mInvGroup_LE.Size = new System.Drawing.Size(190, 20);
            this.mInvGroup_LE.TabIndex = 1;
            this.mInvGroup_LE.Visible = false;
            this.mInvGroup_LE.EditValueChanged += new System.EventHandler(this.mInvGroup_LE_EditValueChanged);
            this.mInvGroup_LE.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.mInvGroup_LE_EditValueChanging);
            // 
            // labelStoreSelect
            // 
            this.labelStoreSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStoreSelect.Location = new System.Drawing.Point(735, 316);
            this.labelStoreSelect.Name = "labelStoreSelect";
            this.labelStoreSelect.Size = new System.Drawing.Size(62, 13);
            this.labelStoreSelect.TabIndex = 2;
            this.labelStoreSelect.Text = "Select Store:";
            this.labelStoreSelect.Visible = false;
            // 
            // mAssignSelectedButton
            // 
            this.mAssignSelectedButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mAssignSelectedButton.Location = new System.Drawing.Point(735, 4);
            this.mAssignSelectedButton.Name = "mAssignSelectedButton";
            this.mAssignSelectedButton.Size = new System.Drawing.Size(150, 23);
            this.mAssignSelectedButton.TabIndex = 3;
            this.mAssignSelectedButton.Text = "Assign Highlighted to Store";
            this.mAssignSelectedButton.Click += new System.EventHandler(this.mAssignSelectedButton_Click);
            // 
            // mAssignAllButton
            // 
            this.mAssignAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mAssignAllButton.Location = new System.Drawing.Point(735, 34);
            this.mAssignAllButton.Name = "mAssignAllButton";
            this.mAssignAllButton.Size = new System.Drawing.Size(150, 23);
            this.mAssignAllButton.TabIndex = 4;
            this.mAssignAllButton.Text = "Assign All to Store";
            this.mAssignAllButton.Click += new System.EventHandler(this.mAssignAllButton_Click);
            // 
            // mViewDetailsButton
            // 
            this.mViewDetailsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mViewDetailsButton.Location = new System.Drawing.Point(734, 64);
            this.mViewDetailsButton.Name = "mViewDetailsButton";
            this.mViewDetailsButton.Size = new System.Drawing.Size(151, 23);
            this.mViewDetailsButton.TabIndex = 5;
            this.mViewDetailsButton.Text = "View Details";
            this.mViewDetailsButton.Click += new System.EventHandler(this.mViewDetailsButton_Click);
            // 
            // labelNoStoreError
            // 
            this.labelNoStoreError.Location = new System.Drawing.Point(737, 149);
            this.labelNoStoreError.Name = "labelNoStoreError";
            this.labelNoStoreError.Size = new System.Drawing.Size(142, 13);
            this.labelNoStoreError.TabIndex = 6;
            this.labelNoStoreError.Text = "You Must Select a Store First.";
            this.labelNoStoreError.Visible = false;
            // 
            // mShowAssigned_CE
            // 
            this.mShowAssigned_CE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mShowAssigned_CE.Location = new System.Drawing.Point(735, 168);
            this.mShowAssigned_CE.Name = "mShowAssigned_CE";
            this.mShowAssigned_CE.Properties.Caption = "Show Orders assigned to Stores";
            this.mShowAssigned_CE.Size = new System.Drawing.Size(177, 19);
            this.mShowAssigned_CE.TabIndex = 7;
            this.mShowAssigned_CE.CheckedChanged += new System.EventHandler(this.mShowAssigned_CE_CheckedChanged);
            // 
            // mShowShipped_CE
            // 
            this.mShowShipped_CE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mShowShipped_CE.Location = new System.Drawing.Point(735, 193);
            this.mShowShipped_CE.Name = "mShowShipped_CE";
            this.mShowShipped_CE.Properties.Caption = "Show Shipped Orders";
            this.mShowShipped_CE.Size = new System.Drawing.Size(177, 19);
            this.mShowShipped_CE.TabIndex = 8;
            this.mShowShipped_CE.CheckedChanged += new System.EventHandler(this.mShowShipped_CE_CheckedChanged);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(735, 248);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(107, 31);
            this.btnExport.TabIndex = 153;
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // buttonCancelOrder
            // 
            this.buttonCancelOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancelOrder.Location = new System.Drawing.Point(735, 93);
            this.buttonCancelOrder.Name = "buttonCancelOrder";
            this.buttonCancelOrder.Size = new System.Drawing.Size(151, 23);
            this.buttonCancelOrder.TabIndex = 154;
            this.buttonCancelOrder.Text = "Cancel Order";
            this.buttonCancelOrder.Click += new System.EventHandler(this.buttonCancelOrder_Click);
            // 
            // checkShowCancelled
            // 
            this.checkShowCancelled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkShowCancelled.Location = new System.Drawing.Point(735, 218);
            this.checkShowCancelled.Name = "checkShowCancelled";
            this.checkShowCancelled.Properties.Caption = "Show Cancelled Orders";
            this.checkShowCancelled.Size = new System.Drawing.Size(177, 19);
            this.checkShowCancelled.TabIndex = 155;
            this.checkShowCancelled.CheckedChanged += new System.EventHandler(this.checkShowCancelled_CheckedChanged);
            // 
            // buttonGetNewOrders
            // 
            this.buttonGetNewOrders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGetNewOrders.Location = new System.Drawing.Point(735, 122);
            this.buttonGetNewOrders.Name = "buttonGetNewOrders";
            this.buttonGetNewOrders.Size = new System.Drawing.Size(151, 23);
            this.buttonGetNewOrders.TabIndex = 156;
            this.buttonGetNewOrders.Text = "Retrieve New Orders";
            this.buttonGetNewOrders.Click += new System.EventHandler(this.buttonGetNewOrders_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // groupAdminShip
            // 
            this.groupAdminShip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupAdminShip.Controls.Add(this.buttonAdminShipSelectNone);
            this.groupAdminShip.Controls.Add(this.buttonAdminShipSelectAll);
            this.groupAdminShip.Controls.Add(this.buttonAdminShipSave);
            this.groupAdminShip.Controls.Add(this.buttonAdminShipBegin);
            this.groupAdminShip.Location = new System.Drawing.Point(732, 363);
            this.groupAdminShip.Name = "groupAdminShip";
            this.groupAdminShip.Size = new System.Drawing.Size(191, 86);
            this.groupAdminShip.TabIndex = 157;
            this.groupAdminShip.Text = "Mark As Shipped Admin";
            this.groupAdminShip.Visible = false;
            // 
            // buttonAdminShipSelectNone
            // 
            this.buttonAdminShipSelectNone.Enabled = false;
            this.buttonAdminShipSelectNone.Location = new System.Drawing.Point(87, 54);
            this.buttonAdminShipSelectNone.Name = "buttonAdminShipSelectNone";
            this.buttonAdminShipSelectNone.Size = new System.Drawing.Size(75, 23);
            this.buttonAdminShipSelectNone.TabIndex = 3;
            this.buttonAdminShipSelectNone.Text = "Select None";
            this.buttonAdminShipSelectNone.Click += new System.EventHandler(this.buttonAdminShipSelectNone_Click);
            // 
            // buttonAdminShipSelectAll
            // 
            this.buttonAdminShipSelectAll.Enabled = false;
            this.buttonAdminShipSelectAll.Location = new System.Drawing.Point(6, 54);
            this.buttonAdminShipSelectAll.Name = "buttonAdminShipSelectAll";
            this.buttonAdminShipSelectAll.Size = new System.Drawing.Size(75, 23);
            this.buttonAdminShipSelectAll.TabIndex = 2;
            this.buttonAdminShipSelectAll.Text = "Select All";
            this.buttonAdminShipSelectAll.Click += new System.EventHandler(this.buttonAdminShipSelectAll_Click);
            // 
            // buttonAdminShipSave
            // 
            this.buttonAdminShipSave.Enabled = false;
            this.buttonAdminShipSave.Location = new System.Drawing.Point(87, 25);
            this.buttonAdminShipSave.Name = "buttonAdminShipSave";
            this.buttonAdminShipSave.Size = new System.Drawing.Size(75, 23);
            this.buttonAdminShipSave.TabIndex = 1;
            this.buttonAdminShipSave.Text = "Save";
            this.buttonAdminShipSave.Click += new System.EventHandler(this.buttonAdminShipSave_Click);
            // 
            // buttonAdminShipBegin
            // 
            this.buttonAdminShipBegin.Enabled = false;
            this.buttonAdminShipBegin.Location = new System.Drawing.Point(6, 25);
            this.buttonAdminShipBegin.Name = "buttonAdminShipBegin";
            this.buttonAdminShipBegin.Size = new System.Drawing.Size(75, 23);
            this.buttonAdminShipBegin.TabIndex = 0;
            this.buttonAdminShipBegin.Text = "Begin";
            this.buttonAdminShipBegin.Click += new System.EventHandler(this.buttonAdminShipBegin_Click);
            // 
            // xWebOrderUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.groupAdminShip);
            this.Controls.Add(this.buttonGetNewOrders);
            this.Controls.Add(this.checkShowCancelled);
            this.Controls.Add(this.buttonCancelOrder);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.mShowShipped_CE);
            this.Controls.Add(this.mShowAssigned_CE);
            this.Controls.Add(this.labelNoStoreError);
            this.Controls.Add(this.mViewDetailsButton);
            this.Controls.Add(this.mAssignAllButton);
            this.Controls.Add(this.mAssignSelectedButton);
            this.Controls.Add(this.labelStoreSelect);
            this.Controls.Add(this.mInvGroup_LE);
            this.Controls.Add(this.gridControl1);
            this.Name = "xWebOrderUC";
            this.Size = new System.Drawing.Size(926, 593);
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWebOrderHeaderBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvGroupBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvGroup_LE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mShowAssigned_CE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mShowShipped_CE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkShowCancelled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupAdminShip)).EndInit();
            this.groupAdminShip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource mWebOrderHeaderBS;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSubTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colTax;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private System.Windows.Forms.BindingSource mInvGroupBS;
        private DevExpress.XtraEditors.LookUpEdit mInvGroup_LE;
        private DevExpress.XtraEditors.LabelControl labelStoreSelect;
        private DevExpress.XtraEditors.SimpleButton mAssignSelectedButton;
        private DevExpress.XtraEditors.SimpleButton mAssignAllButton;
        private DevExpress.XtraEditors.SimpleButton mViewDetailsButton;
        private DevExpress.XtraEditors.LabelControl labelNoStoreError;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colProductId;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colExtPrice;
        private DevExpress.XtraEditors.CheckEdit mShowAssigned_CE;
        private DevExpress.XtraGrid.Columns.GridColumn colEnoughStock;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraEditors.CheckEdit mShowShipped_CE;
        private DevExpress.XtraGrid.Columns.GridColumn colShippedOn;
        private DevExpress.XtraGrid.Columns.GridColumn colShippedOn1;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colItemSku;
        private DevExpress.XtraGrid.Columns.GridColumn colProductSku;
        private DevExpress.XtraGrid.Columns.GridColumn colChosenSize;
        private DevExpress.XtraGrid.Columns.GridColumn colChosenColor;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraGrid.Columns.GridColumn colStoreAssigned;
        private DevExpress.XtraEditors.SimpleButton buttonCancelOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingMethod;
        private DevExpress.XtraEditors.CheckEdit checkShowCancelled;
        private DevExpress.XtraGrid.Columns.GridColumn colWebCustomerId;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingCost;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerAddress1;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerAddress2;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerCity;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerState;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerZip;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerCountry;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentMethod;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerPhone;
        private DevExpress.XtraEditors.SimpleButton buttonGetNewOrders;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraGrid.Columns.GridColumn colLocale;
        private DevExpress.XtraEditors.GroupControl groupAdminShip;
        private DevExpress.XtraEditors.SimpleButton buttonAdminShipSelectNone;
        private DevExpress.XtraEditors.SimpleButton buttonAdminShipSelectAll;
        private DevExpress.XtraEditors.SimpleButton buttonAdminShipSave;
        private DevExpress.XtraEditors.SimpleButton buttonAdminShipBegin;
    }
}
