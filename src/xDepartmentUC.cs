/*
 * Shows departments read-only in one grid, bound through mDepartmentsBS to an entity list that
 * LoadData refills from a query limited by cPersistenceHelper.CompanyCodeClause.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using DevExpress.XtraEditors;
using Model;

namespace WebOrderModule
{
    /// <summary>
    /// Departments tab: the company's departments in a grid.
    /// </summary>
    public partial class xDepartmentUC : XtraUserControl
    {
        private PersistenceManager mPersMgr;
        private EntityList<Departments> mDepartments;

        public xDepartmentUC(PersistenceManager pPersMgr)
        {
            InitializeComponent();
            mPersMgr = pPersMgr;
            mDepartments = new EntityList<Departments>();
            mDepartmentsBS.DataSource = mDepartments;
        }

        public void LoadData()
        {
            RdbQuery q = new RdbQuery(typeof(Departments));
            q.AddClause(Helper_Classes.cPersistenceHelper.CompanyCodeClause);
            // ReplaceRange swaps the list's contents rather than the list, so the binding made in
            // the constructor keeps working; RefreshData then redraws the grid.
            mDepartments.ReplaceRange(mPersMgr.GetEntities<Departments>(q));
            gridView1.RefreshData();
        }
    }
}
