namespace WebOrderModule
{
    partial class xSwitchUserUC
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
            this.groupLogin = new DevExpress.XtraEditors.GroupControl();
            this.labelUserName = new DevExpress.XtraEditors.LabelControl();
            this.mUserName_TE = new DevExpress.XtraEditors.TextEdit();
            this.labelPassword = new DevExpress.XtraEditors.LabelControl();
            this.mPassword_TE = new DevExpress.XtraEditors.TextEdit();
            this.mLoginButton = new DevExpress.XtraEditors.SimpleButton();
            this.mCancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupLogin)).BeginInit();
            this.groupLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mUserName_TE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPassword_TE.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupLogin
            // 
            this.groupLogin.Controls.Add(this.labelUserName);
            this.groupLogin.Controls.Add(this.mUserName_TE);
            this.groupLogin.Controls.Add(this.labelPassword);
            this.groupLogin.Controls.Add(this.mPassword_TE);
            this.groupLogin.Controls.Add(this.mLoginButton);
            this.groupLogin.Controls.Add(this.mCancelButton);
            this.groupLogin.Location = new System.Drawing.Point(20, 20);
            this.groupLogin.Name = "groupLogin";
            this.groupLogin.Size = new System.Drawing.Size(300, 130);
            this.groupLogin.TabIndex = 0;
            this.groupLogin.Text = "Log In";
            // 
            // labelUserName
            // 
            this.labelUserName.Location = new System.Drawing.Point(12, 33);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size(56, 13);
            this.labelUserName.TabIndex = 0;
            this.labelUserName.Text = "User Name:";
            // 
            // mUserName_TE
            // 
            this.mUserName_TE.Location = new System.Drawing.Point(90, 30);
            this.mUserName_TE.Name = "mUserName_TE";
            this.mUserName_TE.Size = new System.Drawing.Size(190, 20);
            this.mUserName_TE.TabIndex = 1;
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new System.Drawing.Point(12, 63);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(50, 13);
            this.labelPassword.TabIndex = 2;
            this.labelPassword.Text = "Password:";
            // 
            // mPassword_TE
            // 
            this.mPassword_TE.Location = new System.Drawing.Point(90, 60);
            this.mPassword_TE.Name = "mPassword_TE";
            this.mPassword_TE.Properties.PasswordChar = '*';
            this.mPassword_TE.Size = new System.Drawing.Size(190, 20);
            this.mPassword_TE.TabIndex = 3;
            // 
            // mLoginButton
            // 
            this.mLoginButton.Location = new System.Drawing.Point(90, 94);
            this.mLoginButton.Name = "mLoginButton";
            this.mLoginButton.Size = new System.Drawing.Size(90, 23);
            this.mLoginButton.TabIndex = 4;
            this.mLoginButton.Text = "Log In";
            this.mLoginButton.Click += new System.EventHandler(this.mLoginButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.Location = new System.Drawing.Point(190, 94);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(90, 23);
            this.mCancelButton.TabIndex = 5;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
            // 
            // xSwitchUserUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupLogin);
            this.Name = "xSwitchUserUC";
            this.Size = new System.Drawing.Size(894, 593);
            ((System.ComponentModel.ISupportInitialize)(this.groupLogin)).EndInit();
            this.groupLogin.ResumeLayout(false);
            this.groupLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mUserName_TE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPassword_TE.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupLogin;
        private DevExpress.XtraEditors.LabelControl labelUserName;
        private DevExpress.XtraEditors.TextEdit mUserName_TE;
        private DevExpress.XtraEditors.LabelControl labelPassword;
        private DevExpress.XtraEditors.TextEdit mPassword_TE;
        private DevExpress.XtraEditors.SimpleButton mLoginButton;
        private DevExpress.XtraEditors.SimpleButton mCancelButton;
    }
}
