/*
 * Tab page that hosts an xWebItemsUC, filled to the page, and forwards loading and layout saving
 * to it.
 */
using IdeaBlade.Persistence;
using WebOrderModule;

namespace WebOrderModule {
    class cWebItemsUCTabPage : DevExpress.XtraTab.XtraTabPage {
        xWebItemsUC mTabPage;

        //constructor
        public cWebItemsUCTabPage(PersistenceManager pPersMgr) {
           mTabPage = new xWebItemsUC(pPersMgr);
           mTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
           Controls.Add(mTabPage);
        }

        public void LoadData() {
            mTabPage.LoadData();
        }

        public void SaveCurrentLayout() {
            // Any exception from saving the layout is swallowed, so a failed save never reaches
            // the caller.
            try {
                mTabPage.SaveCurrentLayout();
            } catch { }
        }
    }
}
