/*
 * Tab page that hosts an xWebOrderUC, filled to the page, and forwards loading, admin shipping and
 * layout saving to it.
 */
using IdeaBlade.Persistence;
using WebOrderModule;

namespace WebOrderModule {
    class cWebOrderTabPage : DevExpress.XtraTab.XtraTabPage {
        xWebOrderUC mWebUC;
        
        //constructor
        public cWebOrderTabPage(PersistenceManager pPersMgr) {
            mWebUC = new xWebOrderUC(pPersMgr);
            mWebUC.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(mWebUC);
        }

        public void LoadData() {
            mWebUC.LoadData();
            // Security settings are checked after the data has loaded.
            mWebUC.CheckSecuritySettings();
        }

        public void AdminShip_Begin() {
            mWebUC.AdminShip_Begin();
        }

        public void SaveCurrentLayout() {
            // Unlike the web items page, exceptions here reach the caller.
            mWebUC.SaveCurrentLayout();
        }
    }
}
