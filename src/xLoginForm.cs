using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WebOrderModule
{
    /// <summary>
    /// The sign-in dialog of the start: user name and password. Cancel (or closing the window) ends
    /// the program.
    /// </summary>
    public partial class xLoginForm : XtraForm
    {
        public xLoginForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// False when cancelled. The user name typed is handed back, so a second try starts with it.
        /// </summary>
        public static bool ShowForm(ref string pUserName, out string pPassword, bool pConnected)
        {
            using (xLoginForm frm = new xLoginForm())
            {
                frm.Text = Settings.ProgramSettings.Default.ProgramName + (pConnected ? " - Login" : " - Login (offline)");
                frm.mUserName_TE.Text = pUserName;
                frm.ActiveControl = pUserName == "" ? (Control)frm.mUserName_TE : frm.mPassword_TE;

                bool aOk = frm.ShowDialog() == DialogResult.OK;
                pUserName = frm.mUserName_TE.Text.Trim();
                pPassword = frm.mPassword_TE.Text;
                return aOk;
            }
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
