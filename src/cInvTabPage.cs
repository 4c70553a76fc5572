/*
 * Tab page that hosts an xInventoryUC, filled to the page, and loads it on demand.
 */
using IdeaBlade.Persistence;
using WebOrderModule;

namespace WebOrderModule {
    class cInvTabPage : DevExpress.XtraTab.XtraTabPage {
        xInventoryUC mInvUC;

        //constructor
        public cInvTabPage(PersistenceManager pPersMgr) {
            mInvUC = new xInventoryUC(pPersMgr);
            mInvUC.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(mInvUC);
        }

        public void LoadData() {
            mInvUC.LoadData();
            // Security settings are checked only after the data has loaded.
            mInvUC.CheckSecuritySettings();
        }
    }
}
