/*
 * Shows the Api2Cart errors kept in xMainForm.a2cErrorList in a grid on a modal dialog. ShowForm
 * creates, shows and disposes the form, and the Load handler binds the shared list to the grid.
 */
using System;
using System.Collections.Generic;
using WebOrderModule.Api2Cart;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.Utils;

namespace WebOrderModule.Technician
{
    public partial class xApi2CartErrorList : XtraForm
    {
        List<a2cError> mErrorList;

        public xApi2CartErrorList()
        {
            InitializeComponent();
            Text = "Api2Cart Error List";
        }

        public static void ShowForm()
        {
            var f = new xApi2CartErrorList();
            // ShowDialog blocks until the dialog closes, so Dispose runs only afterwards.
            f.ShowDialog();
            f.Dispose();
        }

        private void xApi2CartErrorList_Load(object sender, EventArgs e)
        {
            // Binds the shared list itself rather than a copy.
            mErrorList = xMainForm.a2cErrorList;
            this.mErrorListBS.DataSource = mErrorList;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
