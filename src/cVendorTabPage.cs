/*
 * Tab page that hosts an xVendorUC, filled to the page, and forwards LoadData to it.
 */
using IdeaBlade.Persistence;
using WebOrderModule;

namespace WebOrderModule {
    class cVendorTabPage : DevExpress.XtraTab.XtraTabPage {
        xVendorUC mVendUC;

        //constructor
        public cVendorTabPage(PersistenceManager pPersMgr) {
            // The persistence manager passed in goes straight to the control.
            mVendUC = new xVendorUC(pPersMgr);
            mVendUC.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(mVendUC);
        }

        public void LoadData() {
            mVendUC.LoadData();
        }
    }
}
