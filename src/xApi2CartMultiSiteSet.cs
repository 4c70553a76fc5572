using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using IdeaBlade.Persistence;

using WebOrderModule.Api2Cart;
using WebOrderModule.Helper_Classes;

namespace WebOrderModule
{
    public partial class xApi2CartMultiSiteSet : XtraForm
    {
        #region Fields  (5) 

        private const int WM_NCDESTROY = 0x0082;

        PersistenceManager mPersMgr;
        /// <summary>
        /// The list is static so ShowForm can still return it after the form is disposed; each new
        /// form clears or reuses the same list instance.
        /// </summary>
        static List<a2cProductId2> siteIntegration;

        #endregion Fields 

        #region Constructors (1) 

        public xApi2CartMultiSiteSet(PersistenceManager pPersMgr)
        {
            InitializeComponent();
            
            Text = "Api2Cart Multi Site Set";

            mPersMgr = pPersMgr;

            if (siteIntegration == null)
                siteIntegration = new List<a2cProductId2>();
            else siteIntegration.Clear();
        }

        #endregion Constructors 

        #region Methods (9) 

        // Public Methods (1) 

        public static List<a2cProductId2> ShowForm(PersistenceManager pPersMgr)
        {
            var frm = new xApi2CartMultiSiteSet(pPersMgr);

            if (frm.ShowDialog() != DialogResult.OK)
                siteIntegration.Clear();
            frm.Dispose();

            // An empty list means the user did not choose Save. Otherwise the list holds the rows loaded
            // in Load with any check-box edits made in the grid.
            return siteIntegration;
        }

        // Protected Internal Methods (1) 

        protected override void WndProc(ref Message msg)
        {
            // The taskbar icon is reset when the native window is being destroyed, before the base
            // handler runs.
            if (msg.Msg == WM_NCDESTROY)
            {
                TaskbarIconHelper.ResetTaskbarIcon(this);
            }
            base.WndProc(ref msg);
        }

        // Private Methods (7) 

        private void xApi2CartMultiSiteSet_Load(object sender, EventArgs e)
        {
            // This replaces the static list the constructor cleared, so the list returned by
            // ShowForm is the one loaded here.
            siteIntegration = cInvWebField.Api2CartProdIds_load(mPersMgr);

            siteIntegrationBS.DataSource = siteIntegration;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Clearing the list is the cancel signal to ShowForm's caller.
            siteIntegration.Clear();

            Close();
        }

        #endregion Methods 
    }
}
