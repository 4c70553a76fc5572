/*
 * Lists the current company's vendors: the grid stays bound to one EntityList, and LoadData
 * refills it in place.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using DevExpress.XtraEditors;
using Model;

namespace WebOrderModule
{
    /// <summary>
    /// Vendors tab: the company's vendors in a grid.
    /// </summary>
    public partial class xVendorUC : XtraUserControl
    {
        private PersistenceManager mPersMgr;
        private EntityList<Vendor> mVendors;

        public xVendorUC(PersistenceManager pPersMgr)
        {
            InitializeComponent();
            mPersMgr = pPersMgr;
            mVendors = new EntityList<Vendor>();
            mVendorBS.DataSource = mVendors;
        }

        public void LoadData()
        {
            RdbQuery q = new RdbQuery(typeof(Vendor));
            q.AddClause(Helper_Classes.cPersistenceHelper.CompanyCodeClause);
            // ReplaceRange swaps the contents rather than assigning a new list, so mVendorBS keeps
            // pointing at mVendors.
            mVendors.ReplaceRange(mPersMgr.GetEntities<Vendor>(q));
            gridView1.RefreshData();
        }
    }
}
