namespace WebOrderModule
{
    partial class xWsiConnectSetup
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

        private void InitializeComponent()
        {
            this.mWsiAddress_TE = new DevExpress.XtraEditors.TextEdit();
            this.mUsername_TE = new DevExpress.XtraEditors.TextEdit();
            this.mHashedPassword_TE = new DevExpress.XtraEditors.TextEdit();
            this.mSaveButton = new DevExpress.XtraEditors.SimpleButton();
            this.mCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelWebAddress = new DevExpress.XtraEditors.LabelControl();
            this.labelUsername = new DevExpress.XtraEditors.LabelControl();
            this.labelHashedPassword = new DevExpress.XtraEditors.LabelControl();
            this.mAsyncTimer_SE = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.checkEnableNewOrderQuery = new DevExpress.XtraEditors.CheckEdit();
            this.checkEnableOrderUpdateQuery = new DevExpress.XtraEditors.CheckEdit();
            this.checkProductUpdate = new DevExpress.XtraEditors.CheckEdit();
            this.checkQuantityUpdate = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mWsiAddress_TE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mUsername_TE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mHashedPassword_TE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAsyncTimer_SE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEnableNewOrderQuery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEnableOrderUpdateQuery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkProductUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkQuantityUpdate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mWsiAddress_TE
            // 
            this.mWsiAddress_TE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mWsiAddress_TE.Location = new System.Drawing.Point(93, 12);
            this.mWsiAddress_TE.Name = "mWsiAddress_TE";
            this.mWsiAddress_TE.Size = new System.Drawing.Size(246, 20);
            this.mWsiAddress_TE.TabIndex = 0;
            // 
            // mUsername_TE
            // 
            this.mUsername_TE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mUsername_TE.Location = new System.Drawing.Point(93, 38);
            this.mUsername_TE.Name = "mUsername_TE";
            this.mUsername_TE.Size = new System.Drawing.Size(246, 20);
            this.mUsername_TE.TabIndex = 1;
            // 
            // mHashedPassword_TE
            // 
            this.mHashedPassword_TE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mHashedPassword_TE.Location = new System.Drawing.Point(93, 65);
            this.mHashedPassword_TE.Name = "mHashedPassword_TE";
            this.mHashedPassword_TE.Properties.PasswordChar = '*';
            this.mHashedPassword_TE.Size = new System.Drawing.Size(246, 20);
            this.mHashedPassword_TE.TabIndex = 2;
            // 
            // mSaveButton
            // 
            this.mSaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mSaveButton.Location = new System.Drawing.Point(345, 12);
            this.mSaveButton.Name = "mSaveButton";
            this.mSaveButton.Size = new System.Drawing.Size(75, 23);
            this.mSaveButton.TabIndex = 3;
            this.mSaveButton.Text = "Save";
            this.mSaveButton.Click += new System.EventHandler(this.mSaveButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelButton.Location = new System.Drawing.Point(345, 42);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(75, 23);
            this.mCancelButton.TabIndex = 4;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
            // 
            // labelWebAddress
            // 
            this.labelWebAddress.Location = new System.Drawing.Point(19, 15);
            this.labelWebAddress.Name = "labelWebAddress";
            this.labelWebAddress.Size = new System.Drawing.Size(68, 13);
            this.labelWebAddress.TabIndex = 5;
            this.labelWebAddress.Text = "Web Address:";
            // 
            // labelUsername
            // 
            this.labelUsername.Location = new System.Drawing.Point(35, 41);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(52, 13);
            this.labelUsername.TabIndex = 6;
            this.labelUsername.Text = "Username:";
            // 
            // labelHashedPassword
            // 
            this.labelHashedPassword.Location = new System.Drawing.Point(37, 68);
            this.labelHashedPassword.Name = "labelHashedPassword";
            this.labelHashedPassword.Size = new System.Drawing.Size(50, 13);
            this.labelHashedPassword.TabIndex = 7;
            this.labelHashedPassword.Text = "Password:";
            // 
            // mAsyncTimer_SE
            // 
            this.mAsyncTimer_SE.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mAsyncTimer_SE.Location = new System.Drawing.Point(201, 90);
            this.mAsyncTimer_SE.Name = "mAsyncTimer_SE";
            this.mAsyncTimer_SE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mAsyncTimer_SE.Properties.Mask.EditMask = "f";
            this.mAsyncTimer_SE.Size = new System.Drawing.Size(100, 20);
            this.mAsyncTimer_SE.TabIndex = 8;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(307, 93);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(25, 13);
            this.labelControl2.TabIndex = 10;
            this.labelControl2.Text = "mins.";
            // 
            // checkEnableNewOrderQuery
            // 
            this.checkEnableNewOrderQuery.Location = new System.Drawing.Point(39, 90);
            this.checkEnableNewOrderQuery.Name = "checkEnableNewOrderQuery";
            this.checkEnableNewOrderQuery.Properties.Caption = "Check for new orders every";
            this.checkEnableNewOrderQuery.Size = new System.Drawing.Size(156, 19);
            this.checkEnableNewOrderQuery.TabIndex = 11;
            // 
            // checkEnableOrderUpdateQuery
            // 
            this.checkEnableOrderUpdateQuery.Location = new System.Drawing.Point(39, 116);
            this.checkEnableOrderUpdateQuery.Name = "checkEnableOrderUpdateQuery";
            this.checkEnableOrderUpdateQuery.Properties.Caption = "Push Order Updates to Site";
            this.checkEnableOrderUpdateQuery.Size = new System.Drawing.Size(171, 19);
            this.checkEnableOrderUpdateQuery.TabIndex = 12;
            // 
            // checkProductUpdate
            // 
            this.checkProductUpdate.Location = new System.Drawing.Point(39, 141);
            this.checkProductUpdate.Name = "checkProductUpdate";
            this.checkProductUpdate.Properties.Caption = "Push Product Updates to Site";
            this.checkProductUpdate.Size = new System.Drawing.Size(171, 19);
            this.checkProductUpdate.TabIndex = 13;
            // 
            // checkQuantityUpdate
            // 
            this.checkQuantityUpdate.Location = new System.Drawing.Point(39, 166);
            this.checkQuantityUpdate.Name = "checkQuantityUpdate";
            this.checkQuantityUpdate.Properties.Caption = "Push Quantity Updates to Site";
            this.checkQuantityUpdate.Size = new System.Drawing.Size(171, 19);
            this.checkQuantityUpdate.TabIndex = 14;
            // 
            // xWsiConnectSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 196);
            this.ControlBox = false;
            this.Controls.Add(this.checkQuantityUpdate);
            this.Controls.Add(this.checkProductUpdate);
            this.Controls.Add(this.checkEnableOrderUpdateQuery);
            this.Controls.Add(this.checkEnableNewOrderQuery);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.mAsyncTimer_SE);
            this.Controls.Add(this.labelHashedPassword);
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.labelWebAddress);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mSaveButton);
            this.Controls.Add(this.mHashedPassword_TE);
            this.Controls.Add(this.mUsername_TE);
            this.Controls.Add(this.mWsiAddress_TE);
            this.MinimumSize = new System.Drawing.Size(448, 188);
            this.Name = "xWsiConnectSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xWsiConnectSetup";
            this.Load += new System.EventHandler(this.xWsiConnectSetup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mWsiAddress_TE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mUsername_TE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mHashedPassword_TE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAsyncTimer_SE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEnableNewOrderQuery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEnableOrderUpdateQuery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkProductUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkQuantityUpdate.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.TextEdit mWsiAddress_TE;
        private DevExpress.XtraEditors.TextEdit mUsername_TE;
        private DevExpress.XtraEditors.TextEdit mHashedPassword_TE;
        private DevExpress.XtraEditors.SimpleButton mSaveButton;
        private DevExpress.XtraEditors.SimpleButton mCancelButton;
        private DevExpress.XtraEditors.LabelControl labelWebAddress;
        private DevExpress.XtraEditors.LabelControl labelUsername;
        private DevExpress.XtraEditors.LabelControl labelHashedPassword;
        private DevExpress.XtraEditors.SpinEdit mAsyncTimer_SE;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit checkEnableNewOrderQuery;
        private DevExpress.XtraEditors.CheckEdit checkEnableOrderUpdateQuery;
        private DevExpress.XtraEditors.CheckEdit checkProductUpdate;
        private DevExpress.XtraEditors.CheckEdit checkQuantityUpdate;
    }
}
