namespace WebOrderModule.Technician
{
    partial class xApi2CartErrorList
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
            this.mErrorListGC = new DevExpress.XtraGrid.GridControl();
            this.mErrorListGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mErrorListBS = new System.Windows.Forms.BindingSource(this.components);
            this.colreturn_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colreturn_message = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltimeStamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltimeStamp1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorListGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorListGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorListBS)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(397, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "This is a list of all Api2Cart errors that have occured since the program was st" +
    "arted";
            // 
            // mErrorListGC
            // 
            this.mErrorListGC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mErrorListGC.DataSource = this.mErrorListBS;
            this.mErrorListGC.Location = new System.Drawing.Point(12, 31);
            this.mErrorListGC.MainView = this.mErrorListGV;
            this.mErrorListGC.Name = "mErrorListGC";
            this.mErrorListGC.ShowOnlyPredefinedDetails = true;
            this.mErrorListGC.Size = new System.Drawing.Size(649, 360);
            this.mErrorListGC.TabIndex = 1;
            this.mErrorListGC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mErrorListGV});
            // 
            // mErrorListGV
            // 
            this.mErrorListGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colreturn_code,
            this.colreturn_message,
            this.coltimeStamp,
            this.coltimeStamp1});
            this.mErrorListGV.GridControl = this.mErrorListGC;
            this.mErrorListGV.Name = "mErrorListGV";
            // 
            // mErrorListBS
            // 
            this.mErrorListBS.DataSource = typeof(WebOrderModule.Api2Cart.a2cError);
            // 
            // colreturn_code
            // 
            this.colreturn_code.FieldName = "return_code";
            this.colreturn_code.MaxWidth = 80;
            this.colreturn_code.MinWidth = 80;
            this.colreturn_code.Name = "colreturn_code";
            this.colreturn_code.OptionsColumn.AllowEdit = false;
            this.colreturn_code.Visible = true;
            this.colreturn_code.VisibleIndex = 0;
            this.colreturn_code.Width = 80;
            // 
            // colreturn_message
            // 
            this.colreturn_message.FieldName = "return_message";
            this.colreturn_message.Name = "colreturn_message";
            this.colreturn_message.OptionsColumn.AllowEdit = false;
            this.colreturn_message.Visible = true;
            this.colreturn_message.VisibleIndex = 1;
            this.colreturn_message.Width = 391;
            // 
            // coltimeStamp
            // 
            this.coltimeStamp.Caption = "Date";
            this.coltimeStamp.DisplayFormat.FormatString = "d";
            this.coltimeStamp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coltimeStamp.FieldName = "timeStamp";
            this.coltimeStamp.MaxWidth = 80;
            this.coltimeStamp.MinWidth = 80;
            this.coltimeStamp.Name = "coltimeStamp";
            this.coltimeStamp.OptionsColumn.AllowEdit = false;
            this.coltimeStamp.Visible = true;
            this.coltimeStamp.VisibleIndex = 2;
            this.coltimeStamp.Width = 80;
            // 
            // coltimeStamp1
            // 
            this.coltimeStamp1.Caption = "Time";
            this.coltimeStamp1.DisplayFormat.FormatString = "t";
            this.coltimeStamp1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coltimeStamp1.FieldName = "timeStamp";
            this.coltimeStamp1.MaxWidth = 80;
            this.coltimeStamp1.MinWidth = 80;
            this.coltimeStamp1.Name = "coltimeStamp1";
            this.coltimeStamp1.Visible = true;
            this.coltimeStamp1.VisibleIndex = 3;
            this.coltimeStamp1.Width = 80;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(586, 7);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // xApi2CartErrorList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(673, 403);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.mErrorListGC);
            this.Controls.Add(this.labelControl1);
            this.Name = "xApi2CartErrorList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xApi2CartErrorList";
            this.Load += new System.EventHandler(this.xApi2CartErrorList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorListGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorListGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorListBS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl mErrorListGC;
        private DevExpress.XtraGrid.Views.Grid.GridView mErrorListGV;
        private System.Windows.Forms.BindingSource mErrorListBS;
        private DevExpress.XtraGrid.Columns.GridColumn colreturn_code;
        private DevExpress.XtraGrid.Columns.GridColumn colreturn_message;
        private DevExpress.XtraGrid.Columns.GridColumn coltimeStamp;
        private DevExpress.XtraGrid.Columns.GridColumn coltimeStamp1;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
    }
}
