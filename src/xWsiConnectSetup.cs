/*
 * Dialog that edits the saved web connection settings. Load copies the address, user name,
 * password, poll interval and four enable flags into the controls, and Save writes them back,
 * persists them and closes. The stored interval is minutes times 600, so the two handlers convert
 * in opposite directions.
 */
using System;
using System.Windows.Forms;
using WebOrderModule.Helper_Classes;

namespace WebOrderModule
{
    public partial class xWsiConnectSetup : DevExpress.XtraEditors.XtraForm
    {
        public xWsiConnectSetup()
        {
            InitializeComponent();
            // Replaces the designer's caption with the program name from program settings.
            this.Text = Settings.ProgramSettings.Default.ProgramName;
        }

        public static void ShowForm()
        {
            xWsiConnectSetup form = new xWsiConnectSetup();
            form.ShowDialog();
            // A form shown with ShowDialog is not disposed by Close, so it is disposed here once
            // the dialog returns.
            form.Dispose();
        }

        private void xWsiConnectSetup_Load(object sender, EventArgs e)
        {
            this.mWsiAddress_TE.Text = Settings.WsiSettings.Default.WebAddress;
            this.mUsername_TE.Text = Settings.WsiSettings.Default.Username;
            this.mHashedPassword_TE.Text = Settings.WsiSettings.Default.HashedPassword;
            Int64 time = Settings.WsiSettings.Default.AsyncTimer;
            // The division by 10 is integer division and runs before the value becomes decimal, so
            // the remainder is lost: 3005 gives 300, then 5 minutes.
            Decimal t_time = (time/10);
            t_time /= 60;
            this.mAsyncTimer_SE.Text = t_time.ToString();
            this.checkEnableNewOrderQuery.Checked = Settings.WsiSettings.Default.EnableNewOrderQuery;
            this.checkEnableOrderUpdateQuery.Checked = Settings.WsiSettings.Default.EnableOrderUpdateQuery;
            this.checkProductUpdate.Checked = Settings.WsiSettings.Default.EnableProductUpdateQuery;
            this.checkQuantityUpdate.Checked = Settings.WsiSettings.Default.EnableUpdateQtyQuery;
        }

        private void mSaveButton_Click(object sender, EventArgs e)
        {
            Settings.WsiSettings.Default.WebAddress = this.mWsiAddress_TE.Text; 
            Settings.WsiSettings.Default.Username = this.mUsername_TE.Text;
            Settings.WsiSettings.Default.HashedPassword = this.StorePassword();

            // Reverses the load conversion: 2.5 minutes gives 150, then 1500 stored.
            decimal t_async = cConvert.ToDecimal(this.mAsyncTimer_SE.Text) * 60;
            t_async *= 10;
            Int64 async = Convert.ToInt64(t_async);
            // Any value at or below AsyncTimerMin, including zero or negative input, is replaced
            // by the minimum.
            if (async > Settings.WsiSettings.Default.AsyncTimerMin)
                Settings.WsiSettings.Default.AsyncTimer = async;
            else
                Settings.WsiSettings.Default.AsyncTimer = Settings.WsiSettings.Default.AsyncTimerMin;
            Settings.WsiSettings.Default.EnableNewOrderQuery = this.checkEnableNewOrderQuery.Checked;
            Settings.WsiSettings.Default.EnableOrderUpdateQuery = this.checkEnableOrderUpdateQuery.Checked;
            Settings.WsiSettings.Default.EnableProductUpdateQuery = this.checkProductUpdate.Checked;
            Settings.WsiSettings.Default.EnableUpdateQtyQuery = this.checkQuantityUpdate.Checked;

            // Without Save the new values last only for this session.
            Settings.WsiSettings.Default.Save();

            this.Close();
        }

        private void mCancelButton_Click(object sender, EventArgs e)
        {
            // Closes without writing anything, so the next Load shows the last saved values.
            this.Close();
        }

        private String StorePassword()
        {
            // Returns the text as typed, so HashedPassword stores exactly what the user entered.
            return this.mHashedPassword_TE.Text;
        }

    }
}
