namespace WebOrderModule
{
    partial class xMatchWebItems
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
            this.labelWebItems = new DevExpress.XtraEditors.LabelControl();
            this.mWebItemsGC = new DevExpress.XtraGrid.GridControl();
            this.mWebItemsBS = new System.Windows.Forms.BindingSource(this.components);
            this.mWebItemsGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWebSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMatchSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMatchDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonMatch = new DevExpress.XtraEditors.SimpleButton();
            this.buttonUnmatch = new DevExpress.XtraEditors.SimpleButton();
            this.buttonMatchSku = new DevExpress.XtraEditors.SimpleButton();
            this.labelFind = new DevExpress.XtraEditors.LabelControl();
            this.mFind_TE = new DevExpress.XtraEditors.TextEdit();
            this.buttonFind = new DevExpress.XtraEditors.SimpleButton();
            this.mInventoryGC = new DevExpress.XtraGrid.GridControl();
            this.mInventoryBS = new System.Windows.Forms.BindingSource(this.components);
            this.mInventoryGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttribute = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.mWebItemsGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWebItemsBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWebItemsGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFind_TE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryGV)).BeginInit();
            this.SuspendLayout();
            // 
            // labelWebItems
            // 
            this.labelWebItems.Location = new System.Drawing.Point(12, 12);
            this.labelWebItems.Name = "labelWebItems";
            this.labelWebItems.Size = new System.Drawing.Size(400, 13);
            this.labelWebItems.TabIndex = 0;
            this.labelWebItems.Text = "New web items: pick an inventory item below and press Match, or Match By SKU.";
            // 
            // mWebItemsGC
            // 
            this.mWebItemsGC.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.mWebItemsGC.DataSource = this.mWebItemsBS;
            this.mWebItemsGC.Location = new System.Drawing.Point(12, 31);
            this.mWebItemsGC.MainView = this.mWebItemsGV;
            this.mWebItemsGC.Name = "mWebItemsGC";
            this.mWebItemsGC.Size = new System.Drawing.Size(620, 200);
            this.mWebItemsGC.TabIndex = 1;
            this.mWebItemsGC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mWebItemsGV});
            // 
            // mWebItemsBS
            // 
            this.mWebItemsBS.DataSource = typeof(WebOrderModule.xMatchWebItems.cMatchRow);
            // 
            // mWebItemsGV
            // 
            this.mWebItemsGV.Name = "mWebItemsGV";
            this.mWebItemsGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWebSku,
            this.colWebName,
            this.colWebId,
            this.colMatchSku,
            this.colMatchDescription});
            this.mWebItemsGV.GridControl = this.mWebItemsGC;
            this.mWebItemsGV.OptionsView.ShowGroupPanel = false;
            // 
            // colWebSku
            // 
            this.colWebSku.Name = "colWebSku";
            this.colWebSku.Caption = "Web SKU";
            this.colWebSku.FieldName = "WebSku";
            this.colWebSku.OptionsColumn.AllowEdit = false;
            this.colWebSku.Visible = true;
            this.colWebSku.VisibleIndex = 0;
            this.colWebSku.Width = 110;
            // 
            // colWebName
            // 
            this.colWebName.Name = "colWebName";
            this.colWebName.Caption = "Web Name";
            this.colWebName.FieldName = "WebName";
            this.colWebName.OptionsColumn.AllowEdit = false;
            this.colWebName.Visible = true;
            this.colWebName.VisibleIndex = 1;
            this.colWebName.Width = 180;
            // 
            // colWebId
            // 
            this.colWebId.Name = "colWebId";
            this.colWebId.Caption = "Web Id";
            this.colWebId.FieldName = "WebId";
            this.colWebId.OptionsColumn.AllowEdit = false;
            this.colWebId.Visible = true;
            this.colWebId.VisibleIndex = 2;
            this.colWebId.Width = 70;
            // 
            // colMatchSku
            // 
            this.colMatchSku.Name = "colMatchSku";
            this.colMatchSku.Caption = "Matched SKU";
            this.colMatchSku.FieldName = "MatchSku";
            this.colMatchSku.OptionsColumn.AllowEdit = false;
            this.colMatchSku.Visible = true;
            this.colMatchSku.VisibleIndex = 3;
            this.colMatchSku.Width = 110;
            // 
            // colMatchDescription
            // 
            this.colMatchDescription.Name = "colMatchDescription";
            this.colMatchDescription.Caption = "Matched Item";
            this.colMatchDescription.FieldName = "MatchDescription";
            this.colMatchDescription.OptionsColumn.AllowEdit = false;
            this.colMatchDescription.Visible = true;
            this.colMatchDescription.VisibleIndex = 4;
            this.colMatchDescription.Width = 150;
            // 
            // buttonMatch
            // 
            this.buttonMatch.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonMatch.Location = new System.Drawing.Point(640, 31);
            this.buttonMatch.Name = "buttonMatch";
            this.buttonMatch.Size = new System.Drawing.Size(100, 23);
            this.buttonMatch.TabIndex = 2;
            this.buttonMatch.Text = "Match";
            this.buttonMatch.Click += new System.EventHandler(this.buttonMatch_Click);
            // 
            // buttonUnmatch
            // 
            this.buttonUnmatch.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonUnmatch.Location = new System.Drawing.Point(640, 60);
            this.buttonUnmatch.Name = "buttonUnmatch";
            this.buttonUnmatch.Size = new System.Drawing.Size(100, 23);
            this.buttonUnmatch.TabIndex = 3;
            this.buttonUnmatch.Text = "Unmatch";
            this.buttonUnmatch.Click += new System.EventHandler(this.buttonUnmatch_Click);
            // 
            // buttonMatchSku
            // 
            this.buttonMatchSku.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonMatchSku.Location = new System.Drawing.Point(640, 89);
            this.buttonMatchSku.Name = "buttonMatchSku";
            this.buttonMatchSku.Size = new System.Drawing.Size(100, 23);
            this.buttonMatchSku.TabIndex = 4;
            this.buttonMatchSku.Text = "Match By SKU";
            this.buttonMatchSku.Click += new System.EventHandler(this.buttonMatchSku_Click);
            // 
            // labelFind
            // 
            this.labelFind.Location = new System.Drawing.Point(12, 243);
            this.labelFind.Name = "labelFind";
            this.labelFind.Size = new System.Drawing.Size(100, 13);
            this.labelFind.TabIndex = 5;
            this.labelFind.Text = "Find SKU / Description";
            // 
            // mFind_TE
            // 
            this.mFind_TE.Location = new System.Drawing.Point(130, 240);
            this.mFind_TE.Name = "mFind_TE";
            this.mFind_TE.Size = new System.Drawing.Size(200, 20);
            this.mFind_TE.TabIndex = 6;
            // 
            // buttonFind
            // 
            this.buttonFind.Location = new System.Drawing.Point(336, 238);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(75, 23);
            this.buttonFind.TabIndex = 7;
            this.buttonFind.Text = "Find";
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // mInventoryGC
            // 
            this.mInventoryGC.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.mInventoryGC.DataSource = this.mInventoryBS;
            this.mInventoryGC.Location = new System.Drawing.Point(12, 266);
            this.mInventoryGC.MainView = this.mInventoryGV;
            this.mInventoryGC.Name = "mInventoryGC";
            this.mInventoryGC.Size = new System.Drawing.Size(620, 250);
            this.mInventoryGC.TabIndex = 8;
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
            this.colSize,
            this.colAttribute,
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
            this.colSku.Width = 110;
            // 
            // colDescription
            // 
            this.colDescription.Name = "colDescription";
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            this.colDescription.Width = 200;
            // 
            // colSize
            // 
            this.colSize.Name = "colSize";
            this.colSize.Caption = "Size";
            this.colSize.FieldName = "Size";
            this.colSize.OptionsColumn.AllowEdit = false;
            this.colSize.Visible = true;
            this.colSize.VisibleIndex = 2;
            this.colSize.Width = 70;
            // 
            // colAttribute
            // 
            this.colAttribute.Name = "colAttribute";
            this.colAttribute.Caption = "Attribute";
            this.colAttribute.FieldName = "Attribute";
            this.colAttribute.OptionsColumn.AllowEdit = false;
            this.colAttribute.Visible = true;
            this.colAttribute.VisibleIndex = 3;
            this.colAttribute.Width = 90;
            // 
            // colPrice
            // 
            this.colPrice.Name = "colPrice";
            this.colPrice.Caption = "Price";
            this.colPrice.FieldName = "Price";
            this.colPrice.OptionsColumn.AllowEdit = false;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 4;
            this.colPrice.Width = 70;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonSave.Location = new System.Drawing.Point(640, 266);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(100, 23);
            this.buttonSave.TabIndex = 9;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonCancel.Location = new System.Drawing.Point(640, 295);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // xMatchWebItems
            // 
            this.AcceptButton = this.buttonFind;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 528);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.mInventoryGC);
            this.Controls.Add(this.buttonFind);
            this.Controls.Add(this.mFind_TE);
            this.Controls.Add(this.labelFind);
            this.Controls.Add(this.buttonMatchSku);
            this.Controls.Add(this.buttonUnmatch);
            this.Controls.Add(this.buttonMatch);
            this.Controls.Add(this.mWebItemsGC);
            this.Controls.Add(this.labelWebItems);
            this.MinimumSize = new System.Drawing.Size(768, 567);
            this.Name = "xMatchWebItems";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xMatchWebItems";
            this.Load += new System.EventHandler(this.xMatchWebItems_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mWebItemsGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWebItemsBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWebItemsGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFind_TE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryGV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelWebItems;
        private DevExpress.XtraGrid.GridControl mWebItemsGC;
        private System.Windows.Forms.BindingSource mWebItemsBS;
        private DevExpress.XtraGrid.Views.Grid.GridView mWebItemsGV;
        private DevExpress.XtraGrid.Columns.GridColumn colWebSku;
        private DevExpress.XtraGrid.Columns.GridColumn colWebName;
        private DevExpress.XtraGrid.Columns.GridColumn colWebId;
        private DevExpress.XtraGrid.Columns.GridColumn colMatchSku;
        private DevExpress.XtraGrid.Columns.GridColumn colMatchDescription;
        private DevExpress.XtraEditors.SimpleButton buttonMatch;
        private DevExpress.XtraEditors.SimpleButton buttonUnmatch;
        private DevExpress.XtraEditors.SimpleButton buttonMatchSku;
        private DevExpress.XtraEditors.LabelControl labelFind;
        private DevExpress.XtraEditors.TextEdit mFind_TE;
        private DevExpress.XtraEditors.SimpleButton buttonFind;
        private DevExpress.XtraGrid.GridControl mInventoryGC;
        private System.Windows.Forms.BindingSource mInventoryBS;
        private DevExpress.XtraGrid.Views.Grid.GridView mInventoryGV;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colAttribute;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
    }
}
