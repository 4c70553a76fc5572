using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SplashScreen
{
    /// <summary>
    /// "Loading, please wait" window shown from the sign-in until the main form has loaded
    /// (ShowForm in ShowLogin, CloseForm at the end of the main form's Load).
    /// </summary>
    public class xLoginWait : XtraForm
    {
        private static xLoginWait mForm;

        public xLoginWait(string pText = "Loading data, please wait...")
        {
            LabelControl aLabel = new LabelControl();
            aLabel.Text = pText;
            aLabel.Location = new Point(20, 24);
            Controls.Add(aLabel);

            Text = WebOrderModule.Settings.ProgramSettings.Default.ProgramName;
            ClientSize = new Size(260, 64);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        public static void ShowForm()
        {
            if (mForm != null) return;
            mForm = new xLoginWait();
            mForm.Show();
            mForm.Refresh();
        }

        public static void CloseForm()
        {
            if (mForm == null) return;
            mForm.Close();
            mForm.Dispose();
            mForm = null;
        }
    }
}
