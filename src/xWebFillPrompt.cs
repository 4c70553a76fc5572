using System;
using DevExpress.XtraEditors;

namespace WebOrderModule
{
    /// <summary>
    /// Asks how to fill the items a store is short of after orders were assigned to it: purchase
    /// orders or transfers from other stores. Closing the window is Cancel.
    /// </summary>
    public partial class xWebFillPrompt : XtraForm
    {
        private cWebFillResult mResult = cWebFillResult.Cancel;

        public xWebFillPrompt()
        {
            InitializeComponent();
            this.Text = Settings.ProgramSettings.Default.ProgramName;
        }

        public static cWebFillResult ShowForm()
        {
            xWebFillPrompt frm = new xWebFillPrompt();
            frm.ShowDialog();
            cWebFillResult aResult = frm.mResult;
            frm.Dispose();
            return aResult;
        }

        private void buttonPurchase_Click(object sender, EventArgs e)
        {
            mResult = cWebFillResult.Purchase;
            this.Close();
        }

        private void buttonTransfer_Click(object sender, EventArgs e)
        {
            mResult = cWebFillResult.Transfer;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            mResult = cWebFillResult.Cancel;
            this.Close();
        }
    }
}
