namespace WebOrderModule
{
    partial class xWebOrderDetails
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
            this.labelOrderCaption = new DevExpress.XtraEditors.LabelControl();
            this.labelCustomerCaption = new DevExpress.XtraEditors.LabelControl();
            this.labelShipToCaption = new DevExpress.XtraEditors.LabelControl();
            this.labelBillToCaption = new DevExpress.XtraEditors.LabelControl();
            this.labelOrder = new DevExpress.XtraEditors.LabelControl();
            this.labelCustomer = new DevExpress.XtraEditors.LabelControl();
            this.labelShipTo = new DevExpress.XtraEditors.LabelControl();
            this.labelBillTo = new DevExpress.XtraEditors.LabelControl();
            this.labelTotalsCaption = new DevExpress.XtraEditors.LabelControl();
            this.labelTotals = new DevExpress.XtraEditors.LabelControl();
            this.labelShippingMethod = new DevExpress.XtraEditors.LabelControl();
            this.mShippingMethod_TE = new DevExpress.XtraEditors.TextEdit();
            this.labelShippedVia = new DevExpress.XtraEditors.LabelControl();
            this.mShippedVia_TE = new DevExpress.XtraEditors.TextEdit();
            this.labelTrackingNumber = new DevExpress.XtraEditors.LabelControl();
            this.mTrackingNumber_TE = new DevExpress.XtraEditors.TextEdit();
            this.labelShippedOn = new DevExpress.XtraEditors.LabelControl();
            this.mShippedOn_DE = new DevExpress.XtraEditors.DateEdit();
            this.mReadyToShip_CE = new DevExpress.XtraEditors.CheckEdit();
            this.mIsShipped_CE = new DevExpress.XtraEditors.CheckEdit();
            this.mDetailsGC = new DevExpress.XtraGrid.GridControl();
            this.mDetailsBS = new System.Windows.Forms.BindingSource(this.components);
            this.mDetailsGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colProductSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChosenSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChosenColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippedQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExtPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.mShippingMethod_TE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mShippedVia_TE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTrackingNumber_TE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mShippedOn_DE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReadyToShip_CE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIsShipped_CE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDetailsGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDetailsBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDetailsGV)).BeginInit();
            this.SuspendLayout();
            // 
            // labelOrderCaption
            // 
            this.labelOrderCaption.Location = new System.Drawing.Point(12, 12);
            this.labelOrderCaption.Name = "labelOrderCaption";
            this.labelOrderCaption.Size = new System.Drawing.Size(60, 13);
            this.labelOrderCaption.TabIndex = 0;
            this.labelOrderCaption.Text = "Order";
            this.labelOrderCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelOrderCaption.Appearance.Options.UseFont = true;
            // 
            // labelCustomerCaption
            // 
            this.labelCustomerCaption.Location = new System.Drawing.Point(250, 12);
            this.labelCustomerCaption.Name = "labelCustomerCaption";
            this.labelCustomerCaption.Size = new System.Drawing.Size(60, 13);
            this.labelCustomerCaption.TabIndex = 1;
            this.labelCustomerCaption.Text = "Customer";
            this.labelCustomerCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelCustomerCaption.Appearance.Options.UseFont = true;
            // 
            // labelShipToCaption
            // 
            this.labelShipToCaption.Location = new System.Drawing.Point(420, 12);
            this.labelShipToCaption.Name = "labelShipToCaption";
            this.labelShipToCaption.Size = new System.Drawing.Size(60, 13);
            this.labelShipToCaption.TabIndex = 2;
            this.labelShipToCaption.Text = "Ship To";
            this.labelShipToCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelShipToCaption.Appearance.Options.UseFont = true;
            // 
            // labelBillToCaption
            // 
            this.labelBillToCaption.Location = new System.Drawing.Point(590, 12);
            this.labelBillToCaption.Name = "labelBillToCaption";
            this.labelBillToCaption.Size = new System.Drawing.Size(60, 13);
            this.labelBillToCaption.TabIndex = 3;
            this.labelBillToCaption.Text = "Bill To";
            this.labelBillToCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelBillToCaption.Appearance.Options.UseFont = true;
            // 
            // labelOrder
            // 
            this.labelOrder.Location = new System.Drawing.Point(12, 30);
            this.labelOrder.Name = "labelOrder";
            this.labelOrder.Size = new System.Drawing.Size(230, 112);
            this.labelOrder.TabIndex = 4;
            this.labelOrder.Text = "";
            this.labelOrder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            // 
            // labelCustomer
            // 
            this.labelCustomer.Location = new System.Drawing.Point(250, 30);
            this.labelCustomer.Name = "labelCustomer";
            this.labelCustomer.Size = new System.Drawing.Size(165, 112);
            this.labelCustomer.TabIndex = 5;
            this.labelCustomer.Text = "";
            this.labelCustomer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            // 
            // labelShipTo
            // 
            this.labelShipTo.Location = new System.Drawing.Point(420, 30);
            this.labelShipTo.Name = "labelShipTo";
            this.labelShipTo.Size = new System.Drawing.Size(165, 112);
            this.labelShipTo.TabIndex = 6;
            this.labelShipTo.Text = "";
            this.labelShipTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            // 
            // labelBillTo
            // 
            this.labelBillTo.Location = new System.Drawing.Point(590, 30);
            this.labelBillTo.Name = "labelBillTo";
            this.labelBillTo.Size = new System.Drawing.Size(158, 112);
            this.labelBillTo.TabIndex = 7;
            this.labelBillTo.Text = "";
            this.labelBillTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            // 
            // labelTotalsCaption
            // 
            this.labelTotalsCaption.Location = new System.Drawing.Point(12, 150);
            this.labelTotalsCaption.Name = "labelTotalsCaption";
            this.labelTotalsCaption.Size = new System.Drawing.Size(60, 13);
            this.labelTotalsCaption.TabIndex = 8;
            this.labelTotalsCaption.Text = "Totals";
            this.labelTotalsCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelTotalsCaption.Appearance.Options.UseFont = true;
            // 
            // labelTotals
            // 
            this.labelTotals.Location = new System.Drawing.Point(12, 168);
            this.labelTotals.Name = "labelTotals";
            this.labelTotals.Size = new System.Drawing.Size(230, 56);
            this.labelTotals.TabIndex = 9;
            this.labelTotals.Text = "";
            this.labelTotals.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            // 
            // labelShippingMethod
            // 
            this.labelShippingMethod.Location = new System.Drawing.Point(250, 153);
            this.labelShippingMethod.Name = "labelShippingMethod";
            this.labelShippingMethod.Size = new System.Drawing.Size(100, 13);
            this.labelShippingMethod.TabIndex = 10;
            this.labelShippingMethod.Text = "Shipping Method";
            // 
            // mShippingMethod_TE
            // 
            this.mShippingMethod_TE.Location = new System.Drawing.Point(350, 150);
            this.mShippingMethod_TE.Name = "mShippingMethod_TE";
            this.mShippingMethod_TE.Properties.ReadOnly = true;
            this.mShippingMethod_TE.Size = new System.Drawing.Size(150, 20);
            this.mShippingMethod_TE.TabIndex = 11;
            // 
            // labelShippedVia
            // 
            this.labelShippedVia.Location = new System.Drawing.Point(250, 179);
            this.labelShippedVia.Name = "labelShippedVia";
            this.labelShippedVia.Size = new System.Drawing.Size(100, 13);
            this.labelShippedVia.TabIndex = 12;
            this.labelShippedVia.Text = "Shipped Via";
            // 
            // mShippedVia_TE
            // 
            this.mShippedVia_TE.Location = new System.Drawing.Point(350, 176);
            this.mShippedVia_TE.Name = "mShippedVia_TE";
            this.mShippedVia_TE.Size = new System.Drawing.Size(150, 20);
            this.mShippedVia_TE.TabIndex = 13;
            // 
            // labelTrackingNumber
            // 
            this.labelTrackingNumber.Location = new System.Drawing.Point(250, 205);
            this.labelTrackingNumber.Name = "labelTrackingNumber";
            this.labelTrackingNumber.Size = new System.Drawing.Size(100, 13);
            this.labelTrackingNumber.TabIndex = 14;
            this.labelTrackingNumber.Text = "Tracking Number";
            // 
            // mTrackingNumber_TE
            // 
            this.mTrackingNumber_TE.Location = new System.Drawing.Point(350, 202);
            this.mTrackingNumber_TE.Name = "mTrackingNumber_TE";
            this.mTrackingNumber_TE.Size = new System.Drawing.Size(150, 20);
            this.mTrackingNumber_TE.TabIndex = 15;
            // 
            // labelShippedOn
            // 
            this.labelShippedOn.Location = new System.Drawing.Point(520, 153);
            this.labelShippedOn.Name = "labelShippedOn";
            this.labelShippedOn.Size = new System.Drawing.Size(60, 13);
            this.labelShippedOn.TabIndex = 16;
            this.labelShippedOn.Text = "Shipped On";
            // 
            // mShippedOn_DE
            // 
            this.mShippedOn_DE.Location = new System.Drawing.Point(590, 150);
            this.mShippedOn_DE.Name = "mShippedOn_DE";
            this.mShippedOn_DE.Size = new System.Drawing.Size(120, 20);
            this.mShippedOn_DE.TabIndex = 17;
            // 
            // mReadyToShip_CE
            // 
            this.mReadyToShip_CE.Location = new System.Drawing.Point(518, 177);
            this.mReadyToShip_CE.Name = "mReadyToShip_CE";
            this.mReadyToShip_CE.Properties.Caption = "Ready To Ship";
            this.mReadyToShip_CE.Size = new System.Drawing.Size(150, 19);
            this.mReadyToShip_CE.TabIndex = 18;
            // 
            // mIsShipped_CE
            // 
            this.mIsShipped_CE.Location = new System.Drawing.Point(518, 202);
            this.mIsShipped_CE.Name = "mIsShipped_CE";
            this.mIsShipped_CE.Properties.Caption = "Shipped";
            this.mIsShipped_CE.Size = new System.Drawing.Size(150, 19);
            this.mIsShipped_CE.TabIndex = 19;
            this.mIsShipped_CE.Enabled = false;
            // 
            // mDetailsGC
            // 
            this.mDetailsGC.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.mDetailsGC.DataSource = this.mDetailsBS;
            this.mDetailsGC.Location = new System.Drawing.Point(12, 236);
            this.mDetailsGC.MainView = this.mDetailsGV;
            this.mDetailsGC.Name = "mDetailsGC";
            this.mDetailsGC.Size = new System.Drawing.Size(736, 280);
            this.mDetailsGC.TabIndex = 20;
            this.mDetailsGC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mDetailsGV});
            // 
            // mDetailsBS
            // 
            this.mDetailsBS.DataSource = typeof(Model.WebOrderDetail);
            // 
            // mDetailsGV
            // 
            this.mDetailsGV.Name = "mDetailsGV";
            this.mDetailsGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colProductSku,
            this.colWebName,
            this.colDescription,
            this.colChosenSize,
            this.colChosenColor,
            this.colQuantity,
            this.colShippedQty,
            this.colPrice,
            this.colExtPrice});
            this.mDetailsGV.GridControl = this.mDetailsGC;
            this.mDetailsGV.OptionsView.ShowGroupPanel = false;
            // 
            // colProductSku
            // 
            this.colProductSku.Name = "colProductSku";
            this.colProductSku.Caption = "SKU";
            this.colProductSku.FieldName = "ProductSku";
            this.colProductSku.OptionsColumn.AllowEdit = false;
            this.colProductSku.Visible = true;
            this.colProductSku.VisibleIndex = 0;
            this.colProductSku.Width = 90;
            // 
            // colWebName
            // 
            this.colWebName.Name = "colWebName";
            this.colWebName.Caption = "Web Name";
            this.colWebName.FieldName = "WebName";
            this.colWebName.OptionsColumn.AllowEdit = false;
            this.colWebName.Visible = true;
            this.colWebName.VisibleIndex = 1;
            this.colWebName.Width = 150;
            // 
            // colDescription
            // 
            this.colDescription.Name = "colDescription";
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 2;
            this.colDescription.Width = 130;
            // 
            // colChosenSize
            // 
            this.colChosenSize.Name = "colChosenSize";
            this.colChosenSize.Caption = "Size";
            this.colChosenSize.FieldName = "ChosenSize";
            this.colChosenSize.OptionsColumn.AllowEdit = false;
            this.colChosenSize.Visible = true;
            this.colChosenSize.VisibleIndex = 3;
            this.colChosenSize.Width = 50;
            // 
            // colChosenColor
            // 
            this.colChosenColor.Name = "colChosenColor";
            this.colChosenColor.Caption = "Color";
            this.colChosenColor.FieldName = "ChosenColor";
            this.colChosenColor.OptionsColumn.AllowEdit = false;
            this.colChosenColor.Visible = true;
            this.colChosenColor.VisibleIndex = 4;
            this.colChosenColor.Width = 60;
            // 
            // colQuantity
            // 
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Caption = "Qty";
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.OptionsColumn.AllowEdit = false;
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 5;
            this.colQuantity.Width = 50;
            // 
            // colShippedQty
            // 
            this.colShippedQty.Name = "colShippedQty";
            this.colShippedQty.Caption = "Shipped";
            this.colShippedQty.FieldName = "ShippedQty";
            this.colShippedQty.OptionsColumn.AllowEdit = false;
            this.colShippedQty.Visible = true;
            this.colShippedQty.VisibleIndex = 6;
            this.colShippedQty.Width = 55;
            // 
            // colPrice
            // 
            this.colPrice.Name = "colPrice";
            this.colPrice.Caption = "Price";
            this.colPrice.FieldName = "Price";
            this.colPrice.OptionsColumn.AllowEdit = false;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 7;
            this.colPrice.Width = 60;
            // 
            // colExtPrice
            // 
            this.colExtPrice.Name = "colExtPrice";
            this.colExtPrice.Caption = "Ext Price";
            this.colExtPrice.FieldName = "ExtPrice";
            this.colExtPrice.OptionsColumn.AllowEdit = false;
            this.colExtPrice.Visible = true;
            this.colExtPrice.VisibleIndex = 8;
            this.colExtPrice.Width = 65;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.buttonSave.Location = new System.Drawing.Point(592, 525);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 21;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.buttonClose.Location = new System.Drawing.Point(673, 525);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 22;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // xWebOrderDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 560);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.mDetailsGC);
            this.Controls.Add(this.mIsShipped_CE);
            this.Controls.Add(this.mReadyToShip_CE);
            this.Controls.Add(this.mShippedOn_DE);
            this.Controls.Add(this.labelShippedOn);
            this.Controls.Add(this.mTrackingNumber_TE);
            this.Controls.Add(this.labelTrackingNumber);
            this.Controls.Add(this.mShippedVia_TE);
            this.Controls.Add(this.labelShippedVia);
            this.Controls.Add(this.mShippingMethod_TE);
            this.Controls.Add(this.labelShippingMethod);
            this.Controls.Add(this.labelTotals);
            this.Controls.Add(this.labelTotalsCaption);
            this.Controls.Add(this.labelBillTo);
            this.Controls.Add(this.labelShipTo);
            this.Controls.Add(this.labelCustomer);
            this.Controls.Add(this.labelOrder);
            this.Controls.Add(this.labelBillToCaption);
            this.Controls.Add(this.labelShipToCaption);
            this.Controls.Add(this.labelCustomerCaption);
            this.Controls.Add(this.labelOrderCaption);
            this.MinimumSize = new System.Drawing.Size(776, 599);
            this.Name = "xWebOrderDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xWebOrderDetails";
            this.Load += new System.EventHandler(this.xWebOrderDetails_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mShippingMethod_TE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mShippedVia_TE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTrackingNumber_TE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mShippedOn_DE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReadyToShip_CE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIsShipped_CE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDetailsGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDetailsBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDetailsGV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelOrderCaption;
        private DevExpress.XtraEditors.LabelControl labelCustomerCaption;
        private DevExpress.XtraEditors.LabelControl labelShipToCaption;
        private DevExpress.XtraEditors.LabelControl labelBillToCaption;
        private DevExpress.XtraEditors.LabelControl labelOrder;
        private DevExpress.XtraEditors.LabelControl labelCustomer;
        private DevExpress.XtraEditors.LabelControl labelShipTo;
        private DevExpress.XtraEditors.LabelControl labelBillTo;
        private DevExpress.XtraEditors.LabelControl labelTotalsCaption;
        private DevExpress.XtraEditors.LabelControl labelTotals;
        private DevExpress.XtraEditors.LabelControl labelShippingMethod;
        private DevExpress.XtraEditors.TextEdit mShippingMethod_TE;
        private DevExpress.XtraEditors.LabelControl labelShippedVia;
        private DevExpress.XtraEditors.TextEdit mShippedVia_TE;
        private DevExpress.XtraEditors.LabelControl labelTrackingNumber;
        private DevExpress.XtraEditors.TextEdit mTrackingNumber_TE;
        private DevExpress.XtraEditors.LabelControl labelShippedOn;
        private DevExpress.XtraEditors.DateEdit mShippedOn_DE;
        private DevExpress.XtraEditors.CheckEdit mReadyToShip_CE;
        private DevExpress.XtraEditors.CheckEdit mIsShipped_CE;
        private DevExpress.XtraGrid.GridControl mDetailsGC;
        private System.Windows.Forms.BindingSource mDetailsBS;
        private DevExpress.XtraGrid.Views.Grid.GridView mDetailsGV;
        private DevExpress.XtraGrid.Columns.GridColumn colProductSku;
        private DevExpress.XtraGrid.Columns.GridColumn colWebName;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colChosenSize;
        private DevExpress.XtraGrid.Columns.GridColumn colChosenColor;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colShippedQty;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colExtPrice;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
    }
}
