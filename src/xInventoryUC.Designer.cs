namespace WebOrderModule
{
    partial class xInventoryUC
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
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.mInventoryBS = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttribute = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategoryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartmentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVendorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mNewItemButton = new DevExpress.XtraEditors.SimpleButton();
            this.mBarcodeButton = new DevExpress.XtraEditors.SimpleButton();
            this.mSerialButton = new DevExpress.XtraEditors.SimpleButton();
            this.mBuildKitsButton = new DevExpress.XtraEditors.SimpleButton();
            this.mBreakKitsButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.DataSource = this.mInventoryBS;
            this.gridControl1.Location = new System.Drawing.Point(4, 4);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(722, 586);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // mInventoryBS
            // 
            this.mInventoryBS.DataSource = typeof(Model.Inventory);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSku,
            this.colDescription,
            this.colSize,
            this.colAttribute,
            this.colCategoryName,
            this.colDepartmentName,
            this.colVendorName,
            this.colPrice,
            this.colCost});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colSku
            // 
            this.colSku.Caption = "Item Number";
            this.colSku.FieldName = "Sku";
            this.colSku.Name = "colSku";
            this.colSku.OptionsColumn.AllowEdit = false;
            this.colSku.Visible = true;
            this.colSku.VisibleIndex = 0;
            this.colSku.Width = 110;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            this.colDescription.Width = 220;
            // 
            // colSize
            // 
            this.colSize.FieldName = "Size";
            this.colSize.Name = "colSize";
            this.colSize.OptionsColumn.AllowEdit = false;
            this.colSize.Visible = true;
            this.colSize.VisibleIndex = 2;
            // 
            // colAttribute
            // 
            this.colAttribute.FieldName = "Attribute";
            this.colAttribute.Name = "colAttribute";
            this.colAttribute.OptionsColumn.AllowEdit = false;
            this.colAttribute.Visible = true;
            this.colAttribute.VisibleIndex = 3;
            // 
            // colCategoryName
            // 
            this.colCategoryName.Caption = "Category";
            this.colCategoryName.FieldName = "CategoryName";
            this.colCategoryName.Name = "colCategoryName";
            this.colCategoryName.OptionsColumn.AllowEdit = false;
            this.colCategoryName.Visible = true;
            this.colCategoryName.VisibleIndex = 4;
            // 
            // colDepartmentName
            // 
            this.colDepartmentName.Caption = "Department";
            this.colDepartmentName.FieldName = "DepartmentName";
            this.colDepartmentName.Name = "colDepartmentName";
            this.colDepartmentName.OptionsColumn.AllowEdit = false;
            this.colDepartmentName.Visible = true;
            this.colDepartmentName.VisibleIndex = 5;
            // 
            // colVendorName
            // 
            this.colVendorName.Caption = "Vendor";
            this.colVendorName.FieldName = "VendorName";
            this.colVendorName.Name = "colVendorName";
            this.colVendorName.OptionsColumn.AllowEdit = false;
            this.colVendorName.Visible = true;
            this.colVendorName.VisibleIndex = 6;
            // 
            // colPrice
            // 
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.AllowEdit = false;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 7;
            // 
            // colCost
            // 
            this.colCost.FieldName = "Cost";
            this.colCost.Name = "colCost";
            this.colCost.OptionsColumn.AllowEdit = false;
            this.colCost.Visible = true;
            this.colCost.VisibleIndex = 8;
            // 
            // mNewItemButton
            // 
            this.mNewItemButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mNewItemButton.Location = new System.Drawing.Point(735, 4);
            this.mNewItemButton.Name = "mNewItemButton";
            this.mNewItemButton.Size = new System.Drawing.Size(150, 23);
            this.mNewItemButton.TabIndex = 1;
            this.mNewItemButton.Text = "New Item";
            this.mNewItemButton.Click += new System.EventHandler(this.mNewItemButton_Click);
            // 
            // mBarcodeButton
            // 
            this.mBarcodeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mBarcodeButton.Location = new System.Drawing.Point(735, 34);
            this.mBarcodeButton.Name = "mBarcodeButton";
            this.mBarcodeButton.Size = new System.Drawing.Size(150, 23);
            this.mBarcodeButton.TabIndex = 2;
            this.mBarcodeButton.Text = "Add Barcode";
            this.mBarcodeButton.Click += new System.EventHandler(this.mBarcodeButton_Click);
            // 
            // mSerialButton
            // 
            this.mSerialButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mSerialButton.Location = new System.Drawing.Point(735, 64);
            this.mSerialButton.Name = "mSerialButton";
            this.mSerialButton.Size = new System.Drawing.Size(150, 23);
            this.mSerialButton.TabIndex = 3;
            this.mSerialButton.Text = "Serial Numbers";
            this.mSerialButton.Click += new System.EventHandler(this.mSerialButton_Click);
            // 
            // mBuildKitsButton
            // 
            this.mBuildKitsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mBuildKitsButton.Location = new System.Drawing.Point(735, 104);
            this.mBuildKitsButton.Name = "mBuildKitsButton";
            this.mBuildKitsButton.Size = new System.Drawing.Size(150, 23);
            this.mBuildKitsButton.TabIndex = 4;
            this.mBuildKitsButton.Text = "Build Kits";
            this.mBuildKitsButton.Click += new System.EventHandler(this.mBuildKitsButton_Click);
            // 
            // mBreakKitsButton
            // 
            this.mBreakKitsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mBreakKitsButton.Location = new System.Drawing.Point(735, 134);
            this.mBreakKitsButton.Name = "mBreakKitsButton";
            this.mBreakKitsButton.Size = new System.Drawing.Size(150, 23);
            this.mBreakKitsButton.TabIndex = 5;
            this.mBreakKitsButton.Text = "Break Kits";
            this.mBreakKitsButton.Click += new System.EventHandler(this.mBreakKitsButton_Click);
            // 
            // xInventoryUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mBreakKitsButton);
            this.Controls.Add(this.mBuildKitsButton);
            this.Controls.Add(this.mSerialButton);
            this.Controls.Add(this.mBarcodeButton);
            this.Controls.Add(this.mNewItemButton);
            this.Controls.Add(this.gridControl1);
            this.Name = "xInventoryUC";
            this.Size = new System.Drawing.Size(894, 593);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource mInventoryBS;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colAttribute;
        private DevExpress.XtraGrid.Columns.GridColumn colCategoryName;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartmentName;
        private DevExpress.XtraGrid.Columns.GridColumn colVendorName;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colCost;
        private DevExpress.XtraEditors.SimpleButton mNewItemButton;
        private DevExpress.XtraEditors.SimpleButton mBarcodeButton;
        private DevExpress.XtraEditors.SimpleButton mSerialButton;
        private DevExpress.XtraEditors.SimpleButton mBuildKitsButton;
        private DevExpress.XtraEditors.SimpleButton mBreakKitsButton;
    }
}
