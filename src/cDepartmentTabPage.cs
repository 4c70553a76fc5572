/*
 * Tab page that hosts an xDepartmentUC, filled to the page, and forwards LoadData to it.
 */
using IdeaBlade.Persistence;
using WebOrderModule;

namespace WebOrderModule {
    class cDepartmentTabPage : DevExpress.XtraTab.XtraTabPage {
        xDepartmentUC mDeptUC;

        //constructor
        public cDepartmentTabPage(PersistenceManager pPersMgr) {
            // The persistence manager passed in goes straight to the control.
            mDeptUC = new xDepartmentUC(pPersMgr);
            mDeptUC.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(mDeptUC);
        }

        public void LoadData() {
            mDeptUC.LoadData();
        }
    }
}
