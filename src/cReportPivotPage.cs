/*
 * Tab page that hosts an xReportPivot_UC, filled to the page, and loads it on demand.
 */
using IdeaBlade.Persistence;
using WebOrderModule;

namespace WebOrderModule {
    class cReportPivotPage : DevExpress.XtraTab.XtraTabPage {
        xReportPivot_UC reportUC;

        //constructor
        public cReportPivotPage(PersistenceManager pPersMgr) {
            reportUC = new xReportPivot_UC(pPersMgr);
            reportUC.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(reportUC);
        }

        public void LoadData() {
            // Data is loaded first, then the report data is populated from it.
            reportUC.LoadData();
            reportUC.PopulateReportData();
        }
    }
}
