namespace WebOrderModule
{
    partial class xCategoryUC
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
            this.mCategoriesBS = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCategoryCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.mSubCategoryBS = new System.Windows.Forms.BindingSource(this.components);
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSubDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubCategoryCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mAddSubButton = new DevExpress.XtraEditors.SimpleButton();
            this.mEditSubButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCategoriesBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSubCategoryBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gridControl1.DataSource = this.mCategoriesBS;
            this.gridControl1.Location = new System.Drawing.Point(4, 4);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(360, 586);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // mCategoriesBS
            // 
            this.mCategoriesBS.DataSource = typeof(Model.Categories);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCategoryCode,
            this.colDescription});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colCategoryCode
            // 
            this.colCategoryCode.Caption = "Category Code";
            this.colCategoryCode.FieldName = "CategoryCode";
            this.colCategoryCode.Name = "colCategoryCode";
            this.colCategoryCode.OptionsColumn.AllowEdit = false;
            this.colCategoryCode.Visible = true;
            this.colCategoryCode.VisibleIndex = 0;
            this.colCategoryCode.Width = 100;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Category";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            this.colDescription.Width = 200;
            // 
            // gridControl2
            // 
            this.gridControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl2.DataSource = this.mSubCategoryBS;
            this.gridControl2.Location = new System.Drawing.Point(370, 4);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(356, 586);
            this.gridControl2.TabIndex = 1;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // mSubCategoryBS
            // 
            this.mSubCategoryBS.DataSource = typeof(Model.SubCategory);
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSubDescription,
            this.colSubCategoryCode});
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView2.OptionsView.EnableAppearanceOddRow = true;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // colSubDescription
            // 
            this.colSubDescription.Caption = "SubCategory";
            this.colSubDescription.FieldName = "Description";
            this.colSubDescription.Name = "colSubDescription";
            this.colSubDescription.OptionsColumn.AllowEdit = false;
            this.colSubDescription.Visible = true;
            this.colSubDescription.VisibleIndex = 0;
            this.colSubDescription.Width = 200;
            // 
            // colSubCategoryCode
            // 
            this.colSubCategoryCode.Caption = "Category Code";
            this.colSubCategoryCode.FieldName = "CategoryCode";
            this.colSubCategoryCode.Name = "colSubCategoryCode";
            this.colSubCategoryCode.OptionsColumn.AllowEdit = false;
            this.colSubCategoryCode.Visible = true;
            this.colSubCategoryCode.VisibleIndex = 1;
            this.colSubCategoryCode.Width = 100;
            this.colSubCategoryCode.GroupIndex = 0;
            // 
            // mAddSubButton
            // 
            this.mAddSubButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mAddSubButton.Location = new System.Drawing.Point(735, 4);
            this.mAddSubButton.Name = "mAddSubButton";
            this.mAddSubButton.Size = new System.Drawing.Size(150, 23);
            this.mAddSubButton.TabIndex = 2;
            this.mAddSubButton.Text = "Add SubCategory";
            this.mAddSubButton.Click += new System.EventHandler(this.mAddSubButton_Click);
            // 
            // mEditSubButton
            // 
            this.mEditSubButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mEditSubButton.Location = new System.Drawing.Point(735, 34);
            this.mEditSubButton.Name = "mEditSubButton";
            this.mEditSubButton.Size = new System.Drawing.Size(150, 23);
            this.mEditSubButton.TabIndex = 3;
            this.mEditSubButton.Text = "Edit SubCategory";
            this.mEditSubButton.Click += new System.EventHandler(this.mEditSubButton_Click);
            // 
            // xCategoryUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mEditSubButton);
            this.Controls.Add(this.mAddSubButton);
            this.Controls.Add(this.gridControl2);
            this.Controls.Add(this.gridControl1);
            this.Name = "xCategoryUC";
            this.Size = new System.Drawing.Size(894, 593);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCategoriesBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSubCategoryBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource mCategoriesBS;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colCategoryCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private System.Windows.Forms.BindingSource mSubCategoryBS;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colSubDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colSubCategoryCode;
        private DevExpress.XtraEditors.SimpleButton mAddSubButton;
        private DevExpress.XtraEditors.SimpleButton mEditSubButton;
    }
}
