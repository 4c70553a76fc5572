/*
 * Tab page that hosts an xCategoryUC, filled to the page, and forwards LoadData to it.
 */
using IdeaBlade.Persistence;
using WebOrderModule;

namespace WebOrderModule {
    class cCategoryTabPage : DevExpress.XtraTab.XtraTabPage {
        xCategoryUC mCatUC;

        //constructor
        public cCategoryTabPage(PersistenceManager pPersMgr) {
            // The persistence manager passed in is handed straight to the control.
            mCatUC = new xCategoryUC(pPersMgr);
            mCatUC.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(mCatUC);
        }

        public void LoadData() {
            mCatUC.LoadData();
        }

    }
}
