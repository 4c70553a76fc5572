/*
 * Lists inventory in a read-only grid and opens the item dialogs from the buttons beside it.
 * LoadData refills the bound entity list from a query limited by
 * cPersistenceHelper.CompanyCodeClause. CheckSecuritySettings enables each button from the
 * employee's rights, with build and break sharing one right. Every dialog except new item works on
 * the row found by FocusedItem. The new-item and kit handlers reload the grid afterwards, while
 * the barcode and serial handlers do not.
 */
using System;
using System.Windows.Forms;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using DevExpress.XtraEditors;
using Model;
using WebOrderModule.Helper_Classes;

namespace WebOrderModule
{
    /// <summary>
    /// Inventory tab: the company's inventory items and the inventory dialogs (new item number,
    /// barcode, serial numbers, kit build/break), each enabled by the employee's rights.
    /// </summary>
    public partial class xInventoryUC : XtraUserControl
    {
        /// <summary>
        /// These right names are passed verbatim to cEmployee.UserHasSecurityRight, so changing the
        /// text changes which right is checked.
        /// </summary>
        public const string RightNewItem = "Inventory - General - Add Inventory Item";
        public const string RightBarcode = "Inventory - General - Add Barcode";
        public const string RightSerialNumbers = "Inventory - General - Serial Numbers";
        public const string RightKits = "Inventory - General - Build Break Kits";

        private PersistenceManager mPersMgr;
        private EntityList<Inventory> mInventory;

        public xInventoryUC(PersistenceManager pPersMgr)
        {
            InitializeComponent();
            mPersMgr = pPersMgr;
            mInventory = new EntityList<Inventory>();
            mInventoryBS.DataSource = mInventory;
        }

        public void LoadData()
        {
            RdbQuery q = new RdbQuery(typeof(Inventory));
            q.AddClause(cPersistenceHelper.CompanyCodeClause);
            mInventory.ReplaceRange(mPersMgr.GetEntities<Inventory>(q));
            gridView1.RefreshData();
        }

        public void CheckSecuritySettings()
        {
            mNewItemButton.Enabled = cEmployee.UserHasSecurityRight(RightNewItem);
            mBarcodeButton.Enabled = cEmployee.UserHasSecurityRight(RightBarcode);
            mSerialButton.Enabled = cEmployee.UserHasSecurityRight(RightSerialNumbers);
            mBuildKitsButton.Enabled = cEmployee.UserHasSecurityRight(RightKits);
            // Break kits has no right of its own and follows the build right.
            mBreakKitsButton.Enabled = mBuildKitsButton.Enabled;
        }

        private Inventory FocusedItem()
        {
            // Maps the focused grid row to its list index. Null comes back when nothing valid is
            // focused, for example -1 on an empty grid, and the callers then do nothing.
            int i = gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle);
            if (i < 0 || i >= mInventory.Count) return null;
            return mInventory[i];
        }

        private void mNewItemButton_Click(object sender, EventArgs e)
        {
            long company = CommonUser.CurrentUser.CompanyCode ?? 0;
            // "*" = system number, "**" = cancelled, else the padded number the user typed.
            string sku = xNewItemNum.CreateItemNum(mPersMgr, company, false, false);
            // An empty result or the cancel marker ends the click before any entity is created.
            if (string.IsNullOrEmpty(sku) || sku == "**") return;

            Inventory item = mPersMgr.CreateEntity<Inventory>();
            // The id is generated for the ItemNum column before the entity joins the manager.
            mPersMgr.GenerateId(item, InventoryDataRow.ItemNumEntityColumn);
            item.AddToManager();
            // Assigned as-is, so a null company code stays null on the item, unlike the 0 passed
            // to CreateItemNum.
            item.CompanyCode = CommonUser.CurrentUser.CompanyCode;
            item.Description = "[New Item]";
            // A typed number is stored now, while a system number stays unset until the first
            // save.
            if (sku != "*") item.Sku = sku;
            EntityList<Inventory> list = new EntityList<Inventory>();
            list.Add(item);
            // The second save runs only when the first succeeds and the number is a system one.
            // For example, ItemNum 1042 becomes a Sku of "1042" followed by eleven spaces, 15
            // characters in all.
            if (cPersistenceHelper.SaveAllChanges_General(mPersMgr, list, 5) && sku == "*")
            {
                // The system number is the item number the save assigned, padded like a typed one.
                item.Sku = item.ItemNum.ToString().PadRight(15);
                cPersistenceHelper.SaveAllChanges_General(mPersMgr, list, 5);
            }
            // Runs whether or not the saves succeeded.
            LoadData();
        }

        private void mBarcodeButton_Click(object sender, EventArgs e)
        {
            Inventory item = FocusedItem();
            if (item == null) return;
            xBarcodeAdd.AddBarcode(mPersMgr, item.ItemNum, CommonUser.CurrentUser.CompanyCode ?? 0, item.Sku, false);
        }

        private void mSerialButton_Click(object sender, EventArgs e)
        {
            Inventory item = FocusedItem();
            if (item == null) return;
            xInvSNList.ShowForm(mPersMgr, item);
        }

        private void mBuildKitsButton_Click(object sender, EventArgs e)
        {
            Inventory item = FocusedItem();
            if (item == null) return;
            xInvKitBuildBreak.BuildKits(mPersMgr, item);
            LoadData();
        }

        private void mBreakKitsButton_Click(object sender, EventArgs e)
        {
            Inventory item = FocusedItem();
            if (item == null) return;
            xInvKitBuildBreak.BreakKits(mPersMgr, item);
            LoadData();
        }
    }
}
