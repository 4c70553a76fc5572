using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace WebOrderModule {
    partial class xInvSNList : DevExpress.XtraEditors.XtraForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.mInvSnBS = new System.Windows.Forms.BindingSource( this.components );
            this.mInvSnGC = new DevExpress.XtraGrid.GridControl();
            this.mInvSnGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiveDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSaleDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lDescription = new DevExpress.XtraEditors.LabelControl();
            this.lItemNum = new DevExpress.XtraEditors.LabelControl();
            this.lDescription2 = new DevExpress.XtraEditors.LabelControl();
            this.lSize = new DevExpress.XtraEditors.LabelControl();
            this.lAttribute = new DevExpress.XtraEditors.LabelControl();
            this.mViewButton = new DevExpress.XtraEditors.SimpleButton();
            this.mCloseButton = new DevExpress.XtraEditors.SimpleButton();
            this.mHistoryButton = new DevExpress.XtraEditors.SimpleButton();
            ( (System.ComponentModel.ISupportInitialize)( this.mInvSnBS ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.mInvSnGC ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.mInvSnGV ) ).BeginInit();
            this.SuspendLayout();
            // 
            // mInvSnBS
            // 
            this.mInvSnBS.DataSource = typeof( Model.InvSN );
            // 
            // mInvSnGC
            // 
            this.mInvSnGC.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) );
            this.mInvSnGC.DataSource = this.mInvSnBS;
            this.mInvSnGC.Location = new System.Drawing.Point( 12, 110 );
            this.mInvSnGC.MainView = this.mInvSnGV;
            this.mInvSnGC.Name = "mInvSnGC";
            this.mInvSnGC.Size = new System.Drawing.Size( 469, 429 );
            this.mInvSnGC.TabIndex = 0;
            this.mInvSnGC.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mInvSnGV} );
            // 
            // mInvSnGV
            // 
            this.mInvSnGV.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSn,
            this.colReceiveDate,
            this.colSaleDate,
            this.colInvGroupName,
            this.colCustomerName} );
            this.mInvSnGV.GridControl = this.mInvSnGC;
            this.mInvSnGV.GroupCount = 1;
            this.mInvSnGV.Name = "mInvSnGV";
            this.mInvSnGV.OptionsView.ShowDetailButtons = false;
            this.mInvSnGV.SortInfo.AddRange( new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo( this.colInvGroupName, DevExpress.Data.ColumnSortOrder.Ascending )} );
            // 
            // colSn
            // 
            this.colSn.Caption = "SN";
            this.colSn.FieldName = "Sn";
            this.colSn.Name = "colSn";
            this.colSn.OptionsColumn.AllowEdit = false;
            this.colSn.Visible = true;
            this.colSn.VisibleIndex = 0;
            // 
            // colReceiveDate
            // 
            this.colReceiveDate.Caption = "Date Received";
            this.colReceiveDate.DisplayFormat.FormatString = "d";
            this.colReceiveDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colReceiveDate.FieldName = "ReceiveDate";
            this.colReceiveDate.Name = "colReceiveDate";
            this.colReceiveDate.OptionsColumn.AllowEdit = false;
            this.colReceiveDate.Visible = true;
            this.colReceiveDate.VisibleIndex = 1;
            // 
            // colSaleDate
            // 
            this.colSaleDate.Caption = "Date Sold";
            this.colSaleDate.DisplayFormat.FormatString = "d";
            this.colSaleDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSaleDate.FieldName = "SaleDate";
            this.colSaleDate.Name = "colSaleDate";
            this.colSaleDate.OptionsColumn.AllowEdit = false;
            this.colSaleDate.Visible = true;
            this.colSaleDate.VisibleIndex = 2;
            // 
            // colInvGroupName
            // 
            this.colInvGroupName.Caption = "Store Name";
            this.colInvGroupName.FieldName = "InvGroupName";
            this.colInvGroupName.Name = "colInvGroupName";
            this.colInvGroupName.OptionsColumn.AllowEdit = false;
            // 
            // colCustomerName
            // 
            this.colCustomerName.Caption = "Customer";
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.OptionsColumn.AllowEdit = false;
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 3;
            // 
            // lDescription
            // 
            this.lDescription.Location = new System.Drawing.Point( 12, 31 );
            this.lDescription.Name = "lDescription";
            this.lDescription.Size = new System.Drawing.Size( 53, 13 );
            this.lDescription.TabIndex = 1;
            this.lDescription.Text = "Description";
            // 
            // lItemNum
            // 
            this.lItemNum.Location = new System.Drawing.Point( 12, 12 );
            this.lItemNum.Name = "lItemNum";
            this.lItemNum.Size = new System.Drawing.Size( 62, 13 );
            this.lItemNum.TabIndex = 2;
            this.lItemNum.Text = "Item Number";
            // 
            // lDescription2
            // 
            this.lDescription2.Location = new System.Drawing.Point( 12, 51 );
            this.lDescription2.Name = "lDescription2";
            this.lDescription2.Size = new System.Drawing.Size( 62, 13 );
            this.lDescription2.TabIndex = 3;
            this.lDescription2.Text = "Description 2";
            // 
            // lSize
            // 
            this.lSize.Location = new System.Drawing.Point( 12, 71 );
            this.lSize.Name = "lSize";
            this.lSize.Size = new System.Drawing.Size( 19, 13 );
            this.lSize.TabIndex = 4;
            this.lSize.Text = "Size";
            // 
            // lAttribute
            // 
            this.lAttribute.Location = new System.Drawing.Point( 12, 91 );
            this.lAttribute.Name = "lAttribute";
            this.lAttribute.Size = new System.Drawing.Size( 43, 13 );
            this.lAttribute.TabIndex = 5;
            this.lAttribute.Text = "Attribute";
            // 
            // mViewButton
            // 
            this.mViewButton.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.mViewButton.Location = new System.Drawing.Point( 406, 70 );
            this.mViewButton.Name = "mViewButton";
            this.mViewButton.Size = new System.Drawing.Size( 75, 23 );
            this.mViewButton.TabIndex = 6;
            this.mViewButton.Text = "Add SNs";
            this.mViewButton.Visible = false;
            this.mViewButton.Click += new System.EventHandler( this.mViewButton_Click );
            // 
            // mCloseButton
            // 
            this.mCloseButton.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.mCloseButton.Location = new System.Drawing.Point( 406, 12 );
            this.mCloseButton.Name = "mCloseButton";
            this.mCloseButton.Size = new System.Drawing.Size( 75, 23 );
            this.mCloseButton.TabIndex = 7;
            this.mCloseButton.Text = "Close";
            this.mCloseButton.Click += new System.EventHandler( this.mCloseButton_Click );
            // 
            // mHistoryButton
            // 
            this.mHistoryButton.Location = new System.Drawing.Point( 406, 41 );
            this.mHistoryButton.Name = "mHistoryButton";
            this.mHistoryButton.Size = new System.Drawing.Size( 75, 23 );
            this.mHistoryButton.TabIndex = 8;
            this.mHistoryButton.Text = "View History";
            this.mHistoryButton.Visible = false;
            this.mHistoryButton.Click += new System.EventHandler( this.mHistoryButton_Click );
            // 
            // xInvSNList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 493, 551 );
            this.ControlBox = false;
            this.Controls.Add( this.mHistoryButton );
            this.Controls.Add( this.mCloseButton );
            this.Controls.Add( this.mViewButton );
            this.Controls.Add( this.lAttribute );
            this.Controls.Add( this.lSize );
            this.Controls.Add( this.lDescription2 );
            this.Controls.Add( this.lItemNum );
            this.Controls.Add( this.lDescription );
            this.Controls.Add( this.mInvSnGC );
            this.Name = "xInvSNList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xInvSNList";
            this.Load += new System.EventHandler( this.xInvSNList_Load );
            ( (System.ComponentModel.ISupportInitialize)( this.mInvSnBS ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.mInvSnGC ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.mInvSnGV ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource mInvSnBS;
        private DevExpress.XtraGrid.GridControl mInvSnGC;
        private DevExpress.XtraGrid.Views.Grid.GridView mInvSnGV;
        private DevExpress.XtraEditors.LabelControl lDescription;
        private DevExpress.XtraEditors.LabelControl lItemNum;
        private DevExpress.XtraEditors.LabelControl lDescription2;
        private DevExpress.XtraEditors.LabelControl lSize;
        private DevExpress.XtraEditors.LabelControl lAttribute;
        private DevExpress.XtraEditors.SimpleButton mViewButton;
        private DevExpress.XtraEditors.SimpleButton mCloseButton;
        private DevExpress.XtraGrid.Columns.GridColumn colSn;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiveDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSaleDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInvGroupName;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraEditors.SimpleButton mHistoryButton;
    }
}
