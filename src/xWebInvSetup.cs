/*
 * Edits which stores of the current company count toward web inventory. On load it reads the
 * company's InvGroups sorted by display name and wraps each in a cWebStore row, so grid edits
 * touch only the copies. Save writes back only the flags that differ and saves just those groups;
 * Close, or closing the form any other way, leaves the groups unchanged. ShowForm runs the form
 * modally and disposes it afterwards.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using WebOrderModule.Helper_Classes;

namespace WebOrderModule
{
    /// <summary>
    /// AspDotNetStorefront web inventory setup (xWebInvSetup2 is the Api2Cart one): which stores'
    /// stock counts toward the quantities pushed to the web store (InvGroup.IsWebInventory).
    /// The grid edits row copies; Save writes the changed stores, Close drops the edits.
    /// </summary>
    public partial class xWebInvSetup : XtraForm
    {
        /// <summary>One grid row: a store and its web-inventory flag.</summary>
        public class cWebStore
        {
            /// <summary>
            /// A field rather than a property, so binding gives it no column; Save uses it to reach
            /// the entity behind the row.
            /// </summary>
            internal InvGroup Group;
            public string DisplayName { get; set; }
            public string CityStateZip { get; set; }
            public bool IsWebInventory { get; set; }
        }

        private PersistenceManager mPersMgr;
        private List<cWebStore> mStores = new List<cWebStore>();

        public xWebInvSetup(PersistenceManager pPersMgr)
        {
            InitializeComponent();
            this.Text = Settings.ProgramSettings.Default.ProgramName + " - Web Inventory Setup";
            mPersMgr = pPersMgr;
        }

        public static void ShowForm(PersistenceManager pPersMgr)
        {
            xWebInvSetup frm = new xWebInvSetup(pPersMgr);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void xWebInvSetup_Load(object sender, EventArgs e)
        {
            RdbQuery aQuery = new RdbQuery(typeof(InvGroup));
            aQuery.AddClause(InvGroupDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            aQuery.AddOrderBy(InvGroupDataRow.DisplayNameEntityColumn, System.ComponentModel.ListSortDirection.Ascending);
            foreach (InvGroup aGroup in mPersMgr.GetEntities<InvGroup>(aQuery, cCompany.StrategyVar(mPersMgr)))
                mStores.Add(new cWebStore { Group = aGroup, DisplayName = aGroup.DisplayName, CityStateZip = aGroup.CityStateZip, IsWebInventory = aGroup.IsWebInventory == true });
            mStoresBS.DataSource = mStores;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Pushes pending binding edits into mStores before the rows are compared.
            mStoresBS.EndEdit();
            List<InvGroup> aChanged = new List<InvGroup>();
            foreach (cWebStore aStore in mStores)
            {
                // Null on the group counts as false: group null and row false are equal and
                // skipped; group null and row true is written as true.
                if ((aStore.Group.IsWebInventory == true) == aStore.IsWebInventory) continue;
                aStore.Group.IsWebInventory = aStore.IsWebInventory;
                aChanged.Add(aStore.Group);
            }
            // With no changes nothing is saved, but the form still closes.
            if (aChanged.Count > 0) cPersistenceHelper.SaveAllChanges_General(mPersMgr, aChanged, 5);
            this.Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
