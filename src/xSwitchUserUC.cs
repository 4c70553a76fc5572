/*
 * Re-authenticates a user inside a tab: LoadData fills in the stored user name and clears the
 * password, the login button checks the credentials through LoginClientCore, then finds the
 * matching Employee and makes it the current user. Both buttons end in EndSwitch, which records
 * the result and raises the closed flag in TempSettings; nothing is returned to a caller directly.
 * The persistence manager passed to the constructor serves both the login and the employee lookup.
 */
using System;
using System.Windows.Forms;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using DevExpress.XtraEditors;
using Model;
using Model.Validation;
using WebOrderModule.Settings;

namespace WebOrderModule
{
    /// <summary>
    /// Logout tab: logs a user in again through the program's login. The main form's timer reads
    /// TempSettings.SwitchUserClosed/SwitchUserResult (Cancel closes the program).
    /// </summary>
    public partial class xSwitchUserUC : XtraUserControl
    {
        private PersistenceManager mPersMgr;
        private string mUserName;

        public xSwitchUserUC(string pUserName, PersistenceManager pPersMgr)
        {
            InitializeComponent();
            mUserName = pUserName;
            mPersMgr = pPersMgr;
        }

        public void LoadData()
        {
            mUserName_TE.Text = mUserName;
            mPassword_TE.Text = "";
        }

        public void FocusUsername()
        {
            mUserName_TE.Focus();
        }

        private void mLoginButton_Click(object sender, EventArgs e)
        {
            // The name is trimmed once, so the login and the lookup use the same text; the
            // password is passed exactly as typed.
            string user = mUserName_TE.Text.Trim();
            try
            {
                LoginClientCore.Instance.Login(mPersMgr, user, mPassword_TE.Text, "0");
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Login failed: " + ex.Message);
                mPassword_TE.Text = "";
                mPassword_TE.Focus();
                return;
            }

            // The login matches the user name in any case, so the employee is found the same way.
            Employee employee = null;
            // Reads every Employee and scans them all; if several names match ignoring case, the
            // last one found wins.
            foreach (Employee emp in mPersMgr.GetEntities<Employee>(new RdbQuery(typeof(Employee))))
            {
                if (string.Equals(emp.UserName, user, StringComparison.OrdinalIgnoreCase)) employee = emp;
            }
            // The login passed but no employee matched, so the switch is not ended.
            if (employee == null)
            {
                XtraMessageBox.Show("Login failed: user " + user + " not found.");
                return;
            }
            // The current user is set before EndSwitch raises the flag, so whoever reads the flag
            // finds the new user already in place.
            CommonUser.CurrentUser = employee;
            EndSwitch(DialogResult.OK);
        }

        private void mCancelButton_Click(object sender, EventArgs e)
        {
            EndSwitch(DialogResult.Cancel);
        }

        private void EndSwitch(DialogResult pResult)
        {
            mPassword_TE.Text = "";
            // The result is written before the closed flag, so a reader that sees the flag also
            // sees the result.
            TempSettings.Default.SwitchUserResult = pResult;
            TempSettings.Default.SwitchUserClosed = true;
        }
    }
}
