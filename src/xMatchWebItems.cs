/*
 * Shows a dialog that pairs incoming web items with inventory items, then links them when the user
 * saves. On load it builds one row per web field that has no item yet, plus a list of inventory
 * items sorted by SKU. The buttons only change each row's Match in memory. Save then writes the
 * links on both sides, fills in order details, and picks the result. ShowForm reads that result
 * after the modal dialog closes. The grids map back to mRows and mInventoryBS through data source
 * indexes.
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
    /// Matches new web items (InvWebField without ItemNum, made from incoming orders) to inventory
    /// items. Matches are kept on the rows until Save, which links both sides (InvWebField.ItemNum,
    /// Inventory.InvWebFieldId), fills the item of the order lines of those web items that have
    /// none, and saves. Returns AllMatch when every listed item has an item now, SomeMatch when some
    /// were matched, NoneMatch when nothing was matched (Cancel included).
    /// </summary>
    public partial class xMatchWebItems : XtraForm
    {
        /// <summary>One row of the web item grid with its chosen inventory item.</summary>
        public class cMatchRow
        {
            /// <summary>
            /// WebField is set for every row when the form loads, so the getters below assume it is
            /// never null. Match stays null until an item is chosen, either by hand or by SKU.
            /// </summary>
            internal InvWebField WebField;
            internal Inventory Match;
            public string WebSku { get { return WebField.WebSku; } }
            public string WebName { get { return WebField.WebName; } }
            public string WebId { get { return WebField.WebId; } }
            public string MatchSku { get { return Match == null ? "" : Match.Sku; } }
            public string MatchDescription { get { return Match == null ? "" : Match.Description; } }
        }

        private PersistenceManager mPersMgr;
        private EntityList<InvWebField> mWebFields;
        private List<cMatchRow> mRows = new List<cMatchRow>();
        private List<Inventory> mAllInventory = new List<Inventory>();
        /// <summary>
        /// Starts as NoneMatch, so closing the dialog without Save or Cancel also reports
        /// NoneMatch.
        /// </summary>
        private eMatchWebItems mResult = eMatchWebItems.NoneMatch;

        public xMatchWebItems(PersistenceManager pPersMgr, EntityList<InvWebField> pWebFields)
        {
            InitializeComponent();
            this.Text = Settings.ProgramSettings.Default.ProgramName + " - Match New Web Items";
            mPersMgr = pPersMgr;
            mWebFields = pWebFields;
        }

        public static eMatchWebItems ShowForm(PersistenceManager pPersMgr, EntityList<InvWebField> pWebFields)
        {
            xMatchWebItems frm = new xMatchWebItems(pPersMgr, pWebFields);
            frm.ShowDialog();
            // The result is read before Dispose because it lives in a field of the form.
            eMatchWebItems aResult = frm.mResult;
            frm.Dispose();
            return aResult;
        }

        private void xMatchWebItems_Load(object sender, EventArgs e)
        {
            // Web fields that already have an ItemNum get no row, but Save still includes them
            // when checking for AllMatch.
            foreach (InvWebField aField in mWebFields)
                if (!aField.ItemNum.HasValue) mRows.Add(new cMatchRow { WebField = aField });
            mWebItemsBS.DataSource = mRows;

            RdbQuery aQuery = new RdbQuery(typeof(Inventory));
            aQuery.AddClause(cPersistenceHelper.CompanyCodeClause);
            aQuery.AddOrderBy(InventoryDataRow.SkuEntityColumn, System.ComponentModel.ListSortDirection.Ascending);
            foreach (Inventory aItem in mPersMgr.GetEntities<Inventory>(aQuery, cCompany.StrategyVar(mPersMgr)))
                if (aItem.Inactive != true) mAllInventory.Add(aItem);
            mInventoryBS.DataSource = mAllInventory;
        }

        private cMatchRow FocusedRow()
        {
            // The grid's row handle is converted to a data source index so that grid sorting still
            // maps to the right mRows entry. With no focused row, or an index out of range, it
            // returns null.
            int aIndex = mWebItemsGV.GetDataSourceRowIndex(mWebItemsGV.FocusedRowHandle);
            return aIndex >= 0 && aIndex < mRows.Count ? mRows[aIndex] : null;
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            string aText = mFind_TE.Text.Trim();
            if (aText == "")
            {
                mInventoryBS.DataSource = mAllInventory;
                return;
            }
            // Builds a new filtered list, so mAllInventory stays complete. An item matches when
            // the text appears anywhere in its SKU or description, ignoring case.
            mInventoryBS.DataSource = mAllInventory.FindAll(delegate(Inventory pItem)
            {
                return (pItem.Sku ?? "").IndexOf(aText, StringComparison.CurrentCultureIgnoreCase) >= 0
                    || (pItem.Description ?? "").IndexOf(aText, StringComparison.CurrentCultureIgnoreCase) >= 0;
            });
        }

        private void buttonMatch_Click(object sender, EventArgs e)
        {
            cMatchRow aRow = FocusedRow();
            int aIndex = mInventoryGV.GetDataSourceRowIndex(mInventoryGV.FocusedRowHandle);
            // The index is taken from mInventoryBS, which may hold the filtered list, so it must
            // not be used on mAllInventory.
            Inventory aItem = aIndex >= 0 && aIndex < mInventoryBS.Count ? (Inventory)mInventoryBS[aIndex] : null;
            if (aRow == null || aItem == null) return;
            aRow.Match = aItem;
            mWebItemsGV.RefreshData();
        }

        private void buttonUnmatch_Click(object sender, EventArgs e)
        {
            cMatchRow aRow = FocusedRow();
            if (aRow == null) return;
            aRow.Match = null;
            mWebItemsGV.RefreshData();
        }

        /// <summary>Matches every unmatched row whose web SKU equals an item's SKU (trimmed, any case).</summary>
        private void buttonMatchSku_Click(object sender, EventArgs e)
        {
            foreach (cMatchRow aRow in mRows)
            {
                string aSku = (aRow.WebField.WebSku ?? "").Trim();
                if (aRow.Match != null || aSku == "") continue;
                // Find returns the first matching item in SKU order, or null, which leaves the row
                // unmatched. For example, a web SKU of " ab-1 " matches an item with SKU "AB-1".
                aRow.Match = mAllInventory.Find(delegate(Inventory pItem)
                {
                    return string.Equals((pItem.Sku ?? "").Trim(), aSku, StringComparison.CurrentCultureIgnoreCase);
                });
            }
            mWebItemsGV.RefreshData();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            List<Entity> aChanged = new List<Entity>();
            int aMatched = 0;
            foreach (cMatchRow aRow in mRows)
            {
                if (aRow.Match == null) continue;
                // Both sides are linked: the web field points to the item, and the item points
                // back to the web field's Id.
                aRow.WebField.ItemNum = aRow.Match.ItemNum;
                aRow.Match.InvWebFieldId = aRow.WebField.Id;
                aRow.Match.IsWebItem = true;
                aChanged.Add(aRow.WebField);
                aChanged.Add(aRow.Match);
                aMatched++;

                RdbQuery aQuery = new RdbQuery(typeof(WebOrderDetail));
                aQuery.AddClause(WebOrderDetailDataRow.InvWebFieldIdEntityColumn, EntityQueryOp.EQ, aRow.WebField.Id);
                // Order details that already have an item are left alone. Only those with no
                // ItemNum take the new match and are added to the save list.
                foreach (WebOrderDetail aDetail in mPersMgr.GetEntities<WebOrderDetail>(aQuery, cCompany.StrategyVar(mPersMgr)))
                {
                    if (aDetail.ItemNum.HasValue) continue;
                    aDetail.ItemNum = aRow.Match.ItemNum;
                    aChanged.Add(aDetail);
                }
            }
            // Nothing is saved when no row was matched. If the save throws, mResult keeps its old
            // value and the form stays open.
            if (aMatched > 0) cPersistenceHelper.SaveAllChanges_General(mPersMgr, aChanged, 5);

            bool aAllMatched = true;
            // Every web field passed in is checked, not just the rows shown. So if all fields were
            // already linked and there were no rows, Save reports AllMatch.
            foreach (InvWebField aField in mWebFields)
                if (!aField.ItemNum.HasValue) aAllMatched = false;
            // AllMatch takes priority over SomeMatch. For example, with 3 rows and 2 matched, the
            // result is SomeMatch; with 3 rows and none matched, it is NoneMatch.
            mResult = aAllMatched ? eMatchWebItems.AllMatch : aMatched > 0 ? eMatchWebItems.SomeMatch : eMatchWebItems.NoneMatch;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Any matches made in memory are discarded, and nothing is saved.
            mResult = eMatchWebItems.NoneMatch;
            this.Close();
        }
    }
}
