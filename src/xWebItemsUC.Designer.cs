namespace WebOrderModule
{
    partial class xWebItemsUC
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
            this.mInvWebFieldBS = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWebSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInactive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mEditButton = new DevExpress.XtraEditors.SimpleButton();
            this.mNewButton = new DevExpress.XtraEditors.SimpleButton();
            this.mMultiSiteButton = new DevExpress.XtraEditors.SimpleButton();
            this.mQtyUpdateButton = new DevExpress.XtraEditors.SimpleButton();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvWebFieldBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.DataSource = this.mInvWebFieldBS;
            this.gridControl1.Location = new System.Drawing.Point(4, 4);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(722, 586);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // mInvWebFieldBS
            // 
            this.mInvWebFieldBS.DataSource = typeof(Model.InvWebField);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWebSku,
            this.colWebName,
            this.colWebPrice,
            this.colWebSize,
            this.colWebColor,
            this.colWebId,
            this.colInactive});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colWebSku
            // 
            this.colWebSku.Caption = "Web Sku";
            this.colWebSku.FieldName = "WebSku";
            this.colWebSku.Name = "colWebSku";
            this.colWebSku.OptionsColumn.AllowEdit = false;
            this.colWebSku.Visible = true;
            this.colWebSku.VisibleIndex = 0;
            this.colWebSku.Width = 120;
            // 
            // colWebName
            // 
            this.colWebName.Caption = "Web Name";
            this.colWebName.FieldName = "WebName";
            this.colWebName.Name = "colWebName";
            this.colWebName.OptionsColumn.AllowEdit = false;
            this.colWebName.Visible = true;
            this.colWebName.VisibleIndex = 1;
            this.colWebName.Width = 250;
            // 
            // colWebPrice
            // 
            this.colWebPrice.Caption = "Web Price";
            this.colWebPrice.FieldName = "WebPrice";
            this.colWebPrice.Name = "colWebPrice";
            this.colWebPrice.OptionsColumn.AllowEdit = false;
            this.colWebPrice.Visible = true;
            this.colWebPrice.VisibleIndex = 2;
            // 
            // colWebSize
            // 
            this.colWebSize.Caption = "Size";
            this.colWebSize.FieldName = "WebSize";
            this.colWebSize.Name = "colWebSize";
            this.colWebSize.OptionsColumn.AllowEdit = false;
            this.colWebSize.Visible = true;
            this.colWebSize.VisibleIndex = 3;
            // 
            // colWebColor
            // 
            this.colWebColor.Caption = "Color";
            this.colWebColor.FieldName = "WebColor";
            this.colWebColor.Name = "colWebColor";
            this.colWebColor.OptionsColumn.AllowEdit = false;
            this.colWebColor.Visible = true;
            this.colWebColor.VisibleIndex = 4;
            // 
            // colWebId
            // 
            this.colWebId.Caption = "Web Id";
            this.colWebId.FieldName = "WebId";
            this.colWebId.Name = "colWebId";
            this.colWebId.OptionsColumn.AllowEdit = false;
            this.colWebId.Visible = true;
            this.colWebId.VisibleIndex = 5;
            // 
            // colInactive
            // 
            this.colInactive.FieldName = "Inactive";
            this.colInactive.Name = "colInactive";
            this.colInactive.OptionsColumn.AllowEdit = false;
            this.colInactive.Visible = true;
            this.colInactive.VisibleIndex = 6;
            // 
            // mEditButton
            // 
            this.mEditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mEditButton.Location = new System.Drawing.Point(735, 4);
            this.mEditButton.Name = "mEditButton";
            this.mEditButton.Size = new System.Drawing.Size(150, 23);
            this.mEditButton.TabIndex = 1;
            this.mEditButton.Text = "Edit Web Item";
            this.mEditButton.Click += new System.EventHandler(this.mEditButton_Click);
            // 
            // mNewButton
            // 
            this.mNewButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mNewButton.Location = new System.Drawing.Point(735, 34);
            this.mNewButton.Name = "mNewButton";
            this.mNewButton.Size = new System.Drawing.Size(150, 23);
            this.mNewButton.TabIndex = 2;
            this.mNewButton.Text = "New Web Item";
            this.mNewButton.Click += new System.EventHandler(this.mNewButton_Click);
            // 
            // mMultiSiteButton
            // 
            this.mMultiSiteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mMultiSiteButton.Location = new System.Drawing.Point(735, 74);
            this.mMultiSiteButton.Name = "mMultiSiteButton";
            this.mMultiSiteButton.Size = new System.Drawing.Size(150, 23);
            this.mMultiSiteButton.TabIndex = 3;
            this.mMultiSiteButton.Text = "Set Sites For Visible Items";
            this.mMultiSiteButton.Click += new System.EventHandler(this.mMultiSiteButton_Click);
            // 
            // mQtyUpdateButton
            // 
            this.mQtyUpdateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mQtyUpdateButton.Location = new System.Drawing.Point(735, 104);
            this.mQtyUpdateButton.Name = "mQtyUpdateButton";
            this.mQtyUpdateButton.Size = new System.Drawing.Size(150, 23);
            this.mQtyUpdateButton.TabIndex = 4;
            this.mQtyUpdateButton.Text = "Push All Web Quantities";
            this.mQtyUpdateButton.Click += new System.EventHandler(this.mQtyUpdateButton_Click);
            // 
            // timerUpdate
            // 
            this.timerUpdate.Enabled = true;
            this.timerUpdate.Interval = 30000;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // xWebItemsUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mQtyUpdateButton);
            this.Controls.Add(this.mMultiSiteButton);
            this.Controls.Add(this.mNewButton);
            this.Controls.Add(this.mEditButton);
            this.Controls.Add(this.gridControl1);
            this.Name = "xWebItemsUC";
            this.Size = new System.Drawing.Size(894, 593);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvWebFieldBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource mInvWebFieldBS;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colWebSku;
        private DevExpress.XtraGrid.Columns.GridColumn colWebName;
        private DevExpress.XtraGrid.Columns.GridColumn colWebPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colWebSize;
        private DevExpress.XtraGrid.Columns.GridColumn colWebColor;
        private DevExpress.XtraGrid.Columns.GridColumn colWebId;
        private DevExpress.XtraGrid.Columns.GridColumn colInactive;
        private DevExpress.XtraEditors.SimpleButton mEditButton;
        private DevExpress.XtraEditors.SimpleButton mNewButton;
        private DevExpress.XtraEditors.SimpleButton mMultiSiteButton;
        private DevExpress.XtraEditors.SimpleButton mQtyUpdateButton;
        private System.Windows.Forms.Timer timerUpdate;
    }
}
