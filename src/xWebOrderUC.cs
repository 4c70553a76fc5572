/*
 * Shows the current company's web order headers in a master-detail grid, filtered by the assigned,
 * shipped and cancelled check boxes, and lets the user assign orders to an inventory group (a
 * "store"), cancel an order, export the grid and mass-mark orders shipped. LoadWebOrders fills
 * entity lists that stay bound to the designer's binding sources, so later reloads swap their
 * contents, not the list instances. Both assign paths add up order detail quantities per item into
 * lineItemList and gather per-store stock rows into selectedLineItem. xStoreQuantityView then
 * returns a group id, and AssignWebOrderToStore flags each header and checks its stock, which
 * fills mNeededItems. CheckPromptPO then offers purchase or transfer orders and saves. A timer
 * polls a flag on xMainForm so the grid reloads after orders are fetched elsewhere.
 */
using System;
using System.Collections;
using System.Collections.Generic;		// for List<T>
using System.ComponentModel;
using System.Linq;				// for .Where()
using System.Windows.Forms;
using System.IO;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using WebOrderModule.Helper_Classes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Model;
using AppHelper;
using DevExpress.XtraGrid.Columns;
using WebOrderModule.Settings;
using System.Diagnostics;
using System.Data;
using WebOrderModule.WSI;

namespace WebOrderModule
{
    public partial class xWebOrderUC : XtraUserControl
    {
        /// <summary>
        /// Persistence manager handed in by the constructor and used for most queries and saves;
        /// the inventory matching and fallback stock queries use xMainForm.mPersMgr instead.
        /// </summary>
        private PersistenceManager mPersMgr;
        /// <summary>
        /// Bound to the grid through mWebOrderHeaderBS. Grid row handles are turned into indexes in
        /// this list with GetDataSourceRowIndex, so its order must match the binding source.
        /// </summary>
        private EntityList<WebOrderHeader> mWebOrderHeader;
        /// <summary>
        /// Collects every header that AssignWebOrderToStore flags as assigned; it is not cleared
        /// between assignments.
        /// </summary>
        private EntityList<WebOrderHeader> mWebOrderHeaderChanged;
        /// <summary>
        /// Headers holding at least one web-only item; these skip the stock check when assigned.
        /// </summary>
        private EntityList<WebOrderHeader> mWebOrderDropShip;
        private EntityList<InvWebField> mInvWebFields;
        /// <summary>
        /// Store list shown in mInvGroup_LE through mInvGroupBS; indexes returned by
        /// mInvGroupBS.Find are used directly as indexes into this list.
        /// </summary>
        private EntityList<InvGroup> mInvGroup;
        private EntityList<Addresses> mAddress;
        private EntityList<ZipCodes> mZipCodes;
        /// <summary>
        /// Per-store stock rows for every group in mInvGroup, rebuilt by LoadWebOrders and read by
        /// AssignAllToStore. The single-item AssignSelectedToStore overload declares a local of the
        /// same name that hides this field.
        /// </summary>
        private EntityList<InvStoreQuantity> mInvStoreQty;
        /// <summary>
        /// Holds cNeededItem entries (shortfalls to buy or transfer) and runs in parallel with
        /// mNeededItemNums: entry i here belongs to item number i there. Both are added together in
        /// NewNeededItem and cleared together in CheckPromptPO.
        /// </summary>
        private ArrayList mNeededItems;
        /// <summary>
        /// Item numbers matching mNeededItems by position; UpdateNeededItems finds an item's entry
        /// by searching this list.
        /// </summary>
        private ArrayList mNeededItemNums;
        /// <summary>
        /// Details of the orders being assigned, cleared at the start of each assign pass.
        /// </summary>
        private EntityList<WebOrderDetail> mWebOrderDetail;

        /// <summary>
        /// One cLineItem per item number, with quantities summed across all orders being assigned.
        /// </summary>
        private List<cLineItem> lineItemList;
        /// <summary>
        /// One cWebOrderAssigned per store stock row of each line item; passed with lineItemList to
        /// xStoreQuantityView so the user can compare stores.
        /// </summary>
        private List<cWebOrderAssigned> selectedLineItem;

        /// <summary>
        /// These three flags mirror the check boxes. LoadWebOrders uses the first two as equality
        /// clauses, so unchecked shows only unassigned (or unshipped) orders and checked shows only
        /// assigned (or shipped) ones, never both.
        /// </summary>
        private bool showAssigned = false;
        private bool showShipped = false;
        private bool showCancelled = false;

        /// <summary>
        /// Gate so a lookup value change rechecks stock once. EditValueChanging sets it when the
        /// value differs, EditValueChanged clears it before calling CheckStoreQtys, and
        /// CheckStoreQtys then overwrites it with each order's stock result.
        /// </summary>
        bool storeChange = true;

        AspDotNetStorefrontImportWebService wsiSvc = new AspDotNetStorefrontImportWebService();

        private EntityList<WebOrderHeader> mWebOrderHeaderTemp = new EntityList<WebOrderHeader>();
        private ArrayList mNewWebItems = new ArrayList();
        private ArrayList mNewWebItemsIds = new ArrayList();
        private ArrayList mWebManufacturer = new ArrayList();
        private ArrayList mWebManufacturerIds = new ArrayList();
        private ArrayList mWebShippingMethod = new ArrayList();
        private ArrayList mWebShippingMethodIds = new ArrayList();
        private string errorMsg = string.Empty;

        /// <summary>
        /// Check column bound to the header's isSelected field, created when a mass-ship session
        /// begins and removed again on save.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colIsSelected;

        /// <summary>
        /// InitializeComponent must run first, because ConfigureBindingSources replaces the
        /// DataSource of the designer's binding sources and RestoreSavedLayout needs the grid
        /// columns to exist. The grid stays empty until a caller invokes LoadData.
        /// </summary>
        public xWebOrderUC(PersistenceManager pPersMgr)
        {
            InitializeComponent();
            mPersMgr = pPersMgr;
            ConfigureBindingSources();
            RestoreSavedLayout();
            timer1.Start();
        }

        /// <summary>
        /// Replaces the designer's type-only data sources with live, empty entity lists.
        /// LoadWebOrders later fills these same instances with ReplaceRange, so the grid and lookup
        /// bindings stay attached.
        /// </summary>
        private void ConfigureBindingSources()
        {
            mWebOrderHeader = new EntityList<WebOrderHeader>();
            mWebOrderHeaderBS.DataSource = mWebOrderHeader;
            mWebOrderHeaderChanged = new EntityList<WebOrderHeader>();
            mWebOrderDropShip = new EntityList<WebOrderHeader>();
            mInvGroup = new EntityList<InvGroup>();
            mInvGroupBS.DataSource = mInvGroup;
            mNeededItems = new ArrayList();
            mNeededItemNums = new ArrayList();
            mInvStoreQty = new EntityList<InvStoreQuantity>();
        }

        /// <summary>
        /// CheckSecurityGeneral runs after LoadWebOrders so the security right has the final say
        /// over the assign buttons, which LoadWebOrders enables or disables by the cancelled view
        /// alone.
        /// </summary>
        public void LoadData()
        {
            LoadWebOrders();
            CheckSecurityGeneral();
            gridView1.RefreshData();
        }

        /// <summary>
        /// Both queries use QueryStrategy.CacheOnly, so only entities already held by mPersMgr are
        /// returned and the database is not read here. Also resets the assign work lists and fills
        /// the Locale column for one web API.
        /// </summary>
        private void LoadWebOrders()
        {
            RdbQuery lWebOrderQry = new RdbQuery(typeof(WebOrderHeader));
            lWebOrderQry.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            // Assigned and shipped are matched exactly to the view flags, so each check box
            // switches between two separate sets of orders rather than widening the list.
            lWebOrderQry.AddClause(WebOrderHeaderDataRow.IsAssignedEntityColumn, EntityQueryOp.EQ, showAssigned);
            lWebOrderQry.AddClause(WebOrderHeaderDataRow.IsShippedEntityColumn, EntityQueryOp.EQ, showShipped);
            // Cancellation is stored as ShippedVia equal to cWebOrderHelper.CancelledOrder, so the
            // cancelled view is that value and every other view excludes it.
            if (showCancelled)
                lWebOrderQry.AddClause(WebOrderHeaderDataRow.ShippedViaEntityColumn, EntityQueryOp.EQ, cWebOrderHelper.CancelledOrder);
            else
                lWebOrderQry.AddClause(WebOrderHeaderDataRow.ShippedViaEntityColumn, EntityQueryOp.NE, cWebOrderHelper.CancelledOrder);
            // ReplaceRange swaps the contents of the bound list instead of assigning a new list,
            // which would break the binding made in ConfigureBindingSources.
            mWebOrderHeader.ReplaceRange(mPersMgr.GetEntities<WebOrderHeader>(lWebOrderQry, QueryStrategy.CacheOnly));

            RdbQuery lInvGroupQry = new RdbQuery(typeof(InvGroup));
            lInvGroupQry.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            mInvGroup.ReplaceRange(mPersMgr.GetEntities<InvGroup>(lInvGroupQry, QueryStrategy.CacheOnly));

            // Rebuilt from each group's InvStoreQuantities, so it only holds stock rows of the
            // current company's groups. AssignAllToStore depends on this list being filled by the
            // last load.
            mInvStoreQty.Clear();
            foreach (InvGroup lInvGroup in mInvGroup)
            {
                List<InvStoreQuantity> lInvStore = lInvGroup.InvStoreQuantities.ToList();
                mInvStoreQty.AddRange(lInvStore);
            }

            // Fresh work lists on every load; the assign methods also clear them at their start.
            selectedLineItem = new List<cWebOrderAssigned>();
            mWebOrderDetail = new EntityList<WebOrderDetail>();
            lineItemList = new List<cLineItem>();

            // don't allow assign operations if in cancelled orders
            if (showCancelled)
            {
                mAssignAllButton.Enabled = false;
                mAssignSelectedButton.Enabled = false;
            }
            else
            {
                mAssignAllButton.Enabled = true;
                mAssignSelectedButton.Enabled = true;
            }

            // Only one web API name has a case here; for any other setting the Locale values are
            // left as loaded.
            switch (cProgramSetting.WebApiName)
            {
                case "Api2Cart":
                    this.colLocale.Caption = "Web Site";
                    // The predicate captures store_key itself, not its value at this point, so
                    // each loop pass reassigns store_key before Find and the match compares
                    // StoreKey with that header's OrderGUID.
                    String store_key = "";
                    Predicate<Api2CartCred> api2cartCredMatch = delegate(Api2CartCred pItem)
                    { return pItem.StoreKey == store_key; };
                    EntityList<Api2CartCred> mApi2CartCredStores = new EntityList<Api2CartCred>();
                    mApi2CartCredStores.ReplaceRange(cApi2CartCred.getList(mPersMgr));
                    foreach (WebOrderHeader lWebOrderHeader in mWebOrderHeader)
                    {
                        store_key = lWebOrderHeader.OrderGUID;
                        // Only an empty or null Locale is filled, with the name of the credential
                        // whose StoreKey equals the OrderGUID; existing values are kept. The
                        // change is made on the cached entity and is not saved by this method.
                        if(lWebOrderHeader.Locale == null | lWebOrderHeader.Locale == "")
                        {
                            Api2CartCred lApi2CartCred = mApi2CartCredStores.Find(api2cartCredMatch);
                            if (!cApi2CartCred.isNullEntity(lApi2CartCred))
                            {
                                lWebOrderHeader.Locale = lApi2CartCred.Name;
                            }
                        }
                    }
                    break;
            }

        }

        /// <summary>
        /// Refuses when the shipped view is shown; otherwise assigns the highlighted rows and
        /// reloads. Unlike mAssignAllButton_Click, the assigned-only view is not refused here.
        /// </summary>
        private void mAssignSelectedButton_Click(object sender, EventArgs e)
        {
            if (mShowAssigned_CE.Checked && mShowShipped_CE.Checked)
            {
                XtraMessageBox.Show("Shipped orders and assigned orders cannot be changed anymore.");
            }
            else if (mShowShipped_CE.Checked)
            {
                XtraMessageBox.Show("Orders that have been shipped cannot be changed anymore.");
            }
            else
            {
                AssignSelectedToStore();
                // Reloading drops the just-assigned orders from the unassigned view, since
                // IsAssigned is part of the query.
                LoadWebOrders();
            }
        }

        /// <summary>
        /// Refuses in the assigned or shipped views; otherwise assigns every unassigned order in
        /// the list and reloads.
        /// </summary>
        private void mAssignAllButton_Click(object sender, EventArgs e)
        {
            if (mShowAssigned_CE.Checked && mShowShipped_CE.Checked)
            {
                XtraMessageBox.Show("Shipped orders and assigned orders cannot be changed anymore.");
            }
            else if (mShowAssigned_CE.Checked)
            {
                XtraMessageBox.Show("Orders that have been assigned cannot be changed anymore.");
            }
            else if (mShowShipped_CE.Checked)
            {
                XtraMessageBox.Show("Orders that have been shipped cannot be changed anymore.");
            }
            else
            {
                AssignAllToStore();
                LoadWebOrders();
            }
        }

        private void mViewDetailsButton_Click(object sender, EventArgs e)
        {
            ViewDetails();
        }

        /// <summary>
        /// Gathers the details of the highlighted rows, optionally matches details with no item
        /// number to inventory, sums quantities per item, collects every store's stock for those
        /// items, lets the user pick a store and assigns each highlighted order to it. Any
        /// exception stops the pass and shows its message and stack trace.
        /// </summary>
        private void AssignSelectedToStore()
        {
            lineItemList.Clear();
            selectedLineItem.Clear();
            mWebOrderDetail.Clear();
            // Returns row handles, which depend on sorting and filtering, so each is mapped to a
            // data-source index before indexing mWebOrderHeader.
            int[] mWebOrderSelectedIndex = gridView1.GetSelectedRows();
            try
            {
                if (mWebOrderSelectedIndex.Length > 0)
                {
                    foreach (int vSelectedIndex in mWebOrderSelectedIndex)
                    {
                        //grab all the Order Details into one bindable list
                        int dataIndex = gridView1.GetDataSourceRowIndex(vSelectedIndex);
                        List<WebOrderDetail> mMasterSelectedDetails = mWebOrderHeader[dataIndex].WebOrderDetails.ToList();
                        mWebOrderDetail.AddRange(mMasterSelectedDetails);
                    }
                    // When this setting is off, details without an item number are not matched and
                    // go into the aggregation as they are.
                    bool matchOnAssign = ProgramSettings.Default.MatchOnAssign;
                    // combine all the Order Details into one line item list
                    foreach (WebOrderDetail aOrderDetail in mWebOrderDetail)
                    {
                        // Three lookups, each taking at most one Inventory row. First by Sku equal
                        // to the trimmed ProductSku in the company. If none, and the detail has no
                        // InvWebFieldId, through InvWebField rows with the same WebSku and WebName
                        // and a non-empty WebId. Otherwise by InvWebFieldId. The last two consider
                        // only active items, lowest ItemNum first.
                        if (aOrderDetail.ItemNum == null && matchOnAssign)
                        {
                            var lInv_query = new RdbQuery(typeof(Inventory));
                            // A null ProductSku yields a null clause value rather than a Trim call
                            // on null.
                            lInv_query.AddClause(InventoryDataRow.SkuEntityColumn, EntityQueryOp.EQ, aOrderDetail.ProductSku?.Trim());
                            lInv_query.AddClause(InventoryDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);

                            // PageSize 1 fetches only the first matching row.
                            var lInv_page_query = new PagedRdbQuery(lInv_query) { PageSize = 1, PagesShouldOverlap = false };
                            Inventory lInv = xMainForm.mPersMgr.GetEntity<Inventory>(lInv_page_query, QueryStrategy.Normal);
                            if (!cInventory.isNullEntity(lInv))
                                aOrderDetail.ItemNum = lInv.ItemNum;
                            else
                            {
                                // The first branch sets only ItemNum and never InvWebFieldId, so
                                // at most one of this block and the next runs for a detail.
                                if (!aOrderDetail.InvWebFieldId.HasValue)
                                {
                                    var nInv_query = new RdbQuery(typeof(Inventory));
                                    var nInv_inv_web_field_query_subquery = nInv_query.AddSubquery(EntityRelations.InvWebField_Inventory);
                                    nInv_inv_web_field_query_subquery.AddClause(InvWebFieldDataRow.WebSkuEntityColumn, EntityQueryOp.EQ, aOrderDetail.ProductSku);
                                    nInv_inv_web_field_query_subquery.AddClause(InvWebFieldDataRow.WebNameEntityColumn, EntityQueryOp.EQ, aOrderDetail.WebName);
                                    nInv_inv_web_field_query_subquery.AddClause(InvWebFieldDataRow.WebIdEntityColumn, EntityQueryOp.NE, null);
                                    nInv_inv_web_field_query_subquery.AddClause(InvWebFieldDataRow.WebIdEntityColumn, EntityQueryOp.NE, "");

                                    //grab an EntityQuery object from the newRdbQuery instance and add a clauses to the EntityQuery object 
                                    nInv_query.AddClause(InventoryDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                                    nInv_query.AddOrderBy(InventoryDataRow.ItemNumEntityColumn, ListSortDirection.Ascending);

                                    var nInv_page_query = new PagedRdbQuery(nInv_query) { PageSize = 1, PagesShouldOverlap = false };
                                    lInv = xMainForm.mPersMgr.GetEntity<Inventory>(nInv_page_query, QueryStrategy.Normal);
                                    if (!cInventory.isNullEntity(lInv))
                                        aOrderDetail.ItemNum = lInv.ItemNum;
                                }
                                if (aOrderDetail.InvWebFieldId.HasValue)
                                {
                                    var nInv_query = new RdbQuery(typeof(Inventory));
                                    nInv_query.AddClause(InventoryDataRow.InvWebFieldIdEntityColumn, EntityQueryOp.EQ, aOrderDetail.InvWebFieldId);
                                    nInv_query.AddClause(InventoryDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                                    nInv_query.AddOrderBy(InventoryDataRow.ItemNumEntityColumn, ListSortDirection.Ascending);

                                    var nInv_page_query = new PagedRdbQuery(nInv_query) { PageSize = 1, PagesShouldOverlap = false };
                                    lInv = xMainForm.mPersMgr.GetEntity<Inventory>(nInv_page_query, QueryStrategy.Normal);
                                    if (!cInventory.isNullEntity(lInv))
                                        aOrderDetail.ItemNum = lInv.ItemNum;
                                }
                            }
                        }
                        // The match uses the detail's ItemNum, but a new line item takes its
                        // number from the detail's Inventory, so each detail needs a loaded
                        // Inventory. For example, details for item 42 with quantities 2 and 3
                        // become one line item with Qty 5.
                        Predicate<cLineItem> mLineItemMatch = delegate(cLineItem pData)
                        { return pData.ItemNum == aOrderDetail.ItemNum; };
                        cLineItem mNewLineItem = lineItemList.Find(mLineItemMatch);
                        if (mNewLineItem == null)
                        {
                            mNewLineItem = new cLineItem();
                            mNewLineItem.ItemNum = aOrderDetail.Inventory.ItemNum;
                            mNewLineItem.ItemName = aOrderDetail.ItemDescription;
                            // Each detail needs a Quantity: a null one throws on .Value, which
                            // ends the whole assignment in the catch below.
                            mNewLineItem.Qty = (long)aOrderDetail.Quantity.Value;
                        }
                        else
                        {
                            Int64 vTempQty = mNewLineItem.Qty;
                            vTempQty += (long)aOrderDetail.Quantity.Value;
                            mNewLineItem.Qty = vTempQty;
                            // Remove followed by Add moves the same object to the end of the list,
                            // so the item still appears only once.
                            lineItemList.Remove((cLineItem)mNewLineItem);
                        }
                        lineItemList.Add((cLineItem)mNewLineItem);
                    }
                    cDebug.log_WebOrderAssign(String.Format("lineItemList Count {0}", lineItemList.Count));
                    // One stock lookup per aggregated item, each appending to selectedLineItem.
                    foreach (cLineItem aItem in lineItemList)
                    {
                        AssignSelectedToStore(aItem);
                    }
                    cDebug.log_WebOrderAssign(String.Format("selectedLineItem Count {0}", selectedLineItem.Count));
                    // check stock levels
                    Int64 vInvGroupId = 0;
                    // The returned InvGroupId is the chosen store; a value of zero or less is
                    // treated as no choice and nothing is assigned.
                    vInvGroupId = xStoreQuantityView.ShowForm(selectedLineItem, lineItemList);
                    if (vInvGroupId > 0)
                    {
                        // The binding source is bound to mInvGroup, so the position it returns is
                        // also the index in mInvGroup.
                        int mRowFound = mInvGroupBS.Find("InvGroupId", vInvGroupId);
                        if (mRowFound >= 0)
                        {
                            InvGroup mGroup = (InvGroup)mInvGroup[mRowFound];
                            // change the web order status to given store
                            foreach (int vSelectedIndex in mWebOrderSelectedIndex)
                            {
                                // The grid has not been reloaded since the first pass, so the same
                                // row handles still point to the same headers.
                                int dataIndex = gridView1.GetDataSourceRowIndex(vSelectedIndex);
                                AssignWebOrderToStore((WebOrderHeader)mWebOrderHeader[dataIndex], mGroup);
                            }
                            // check orders for purchase or transfer orders
                            CheckPromptPO(mGroup);
                        }
                    }
                }
                else
                {
                    cDebug.log_WebOrderAssign("There is no order to be assigned.");
                    XtraMessageBox.Show("There is no order to be assigned.");
                }
            }
            catch (Exception aEx)
            {
                XtraMessageBox.Show(aEx.Message + '\n' + aEx.StackTrace);
            }
        }

        /// <summary>
        /// Reads every store's stock row for one item through a SQL query and appends one
        /// cWebOrderAssigned per row. If the query returns null or no rows, or throws (logged), it
        /// falls through to AssignSelectedToStoreAlt.
        /// </summary>
        private void AssignSelectedToStore(cLineItem aItem)
        {
            try
            {
                string lSQL =
                    "SELECT isq.ItemNum, inv.Sku, inv.Description, isq.InvGroupId, ig.DisplayName, isq.LocationOHQty, isq.RsvdQty " +
                    "FROM InvStoreQuantity isq " +
                    "INNER JOIN Inventory inv ON inv.ItemNum = isq.ItemNum " +
                    "INNER JOIN InvGroup ig ON ig.InvGroupId = isq.InvGroupId " +
                    String.Format("WHERE isq.ItemNum = {0} ", aItem.ItemNum) +
                    String.Format("AND isq.CompanyCode = {0} ", cCompany.CompanyCode) +
                    "AND isq.Inactive <> 1 " +
                    "AND inv.Inactive <> 1 ";
                // This local hides the field of the same name; the field's cached stock rows are
                // not touched here.
                EntityList<DynamicEntity> mInvStoreQty = cDynamicEntity.GetEntities(mPersMgr, "AssignSelectedToStore_01", lSQL);
                if (mInvStoreQty != null)
                {
                    if (mInvStoreQty.Count > 0)
                    {
                        foreach (DynamicEntity lItem in mInvStoreQty)
                        {
                            cWebOrderAssigned lAdd = new cWebOrderAssigned();
                            // Column positions follow the SELECT list: 0 ItemNum, 1 Sku, 2
                            // Description, 3 InvGroupId, 4 DisplayName, 5 LocationOHQty.
                            // Reordering the SELECT requires changing these indexes.
                            lAdd.StoreID = cConvert.ToInt64(cItemArray.getItem(lItem, 3));
                            lAdd.StoreName = cConvert.ToString(cItemArray.getItem(lItem, 4));
                            lAdd.ItemNum = cConvert.ToInt64(cItemArray.getItem(lItem, 0));
                            lAdd.ItemName = cConvert.ToString(cItemArray.getItem(lItem, 2));
                            lAdd.Sku = cConvert.ToString(cItemArray.getItem(lItem, 1));
                            lAdd.ItemQty = cConvert.ToInt64(cItemArray.getItem(lItem, 5));
                            selectedLineItem.Add(lAdd);
                        }
                        // Returning here is the only way to skip the fallback; an empty or failed
                        // result reaches it.
                        return;
                    }
                }
                else
                    cDebug.log_WebOrderAssign("AssignSelectedToStore None Retrieved");
            }
            catch (Exception ex)
            {
                cDebug.log_ExMessage(ex, "xWebOrderUC_AssignSelectedToStore");
            }

            // alternative method
            AssignSelectedToStoreAlt(aItem);
        }

        /// <summary>
        /// Fallback that gets the item's stock rows through an entity query. The spans load
        /// Inventory and InvGroup with the rows, so the navigation reads below need no extra
        /// queries. Unlike the SQL path, inactive rows are not filtered out and the name comes from
        /// Description2.
        /// </summary>
        private void AssignSelectedToStoreAlt(cLineItem aItem)
        {
            RdbQuery q = new RdbQuery(typeof(InvStoreQuantity));
            q.AddClause(InvStoreQuantityDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            q.AddClause(InvStoreQuantityDataRow.ItemNumEntityColumn, EntityQueryOp.EQ, aItem.ItemNum);
            q.AddSpan(EntityRelations.Inventory_InvStoreQuantity);
            q.AddSpan(EntityRelations.InvGroup_InvStoreQuantity);
            EntityList<InvStoreQuantity> invQty = new EntityList<InvStoreQuantity>();
            invQty.ReplaceRange(xMainForm.mPersMgr.GetEntities<InvStoreQuantity>(q, QueryStrategy.Normal));
            foreach (InvStoreQuantity aStoreQty in invQty)
            {
                cWebOrderAssigned lAdd = new cWebOrderAssigned();
                // A missing group id becomes 0 and a missing on-hand quantity becomes 0.
                lAdd.StoreID = aStoreQty.InvGroupId ?? 0;
                lAdd.StoreName = aStoreQty.InvGroup?.DisplayName;
                lAdd.ItemNum = aStoreQty.ItemNum;
                lAdd.ItemName = aStoreQty.Inventory?.Description2;
                lAdd.Sku = aStoreQty.Inventory?.Sku;
                lAdd.ItemQty = aStoreQty.LocationOHQty ?? 0;
                selectedLineItem.Add(lAdd);
            }
        }

        /// <summary>
        /// Works on every header in the current list whose IsAssigned is false. Unlike the
        /// highlighted path, it takes stock from the cached mInvStoreQty instead of querying, and
        /// it does not match item numbers by SKU.
        /// </summary>
        private void AssignAllToStore()
        {
            lineItemList.Clear();
            selectedLineItem.Clear();
            mWebOrderDetail.Clear();

            // search all web orders not yet assigned
            Predicate<WebOrderHeader> mHeaderMatch = delegate(WebOrderHeader pHeader)
            { return (pHeader.IsAssigned == false); };
            List<WebOrderHeader> mMasterHeaders = mWebOrderHeader.FindAll(mHeaderMatch);
            if (mMasterHeaders.Count > 0)
            {
                foreach (WebOrderHeader aWebOrderHeader in mMasterHeaders)
                {
                    //grab all the Order Details into one bindable list
                    List<WebOrderDetail> mMasterSelectedDetails = aWebOrderHeader.WebOrderDetails.ToList();
                    mWebOrderDetail.AddRange(mMasterSelectedDetails);
                }
                // combine all the Order Details into one line item list
                foreach (WebOrderDetail aOrderDetail in mWebOrderDetail)
                {
                    Predicate<cLineItem> mLineItemMatch = delegate(cLineItem pData)
                        { return pData.ItemNum == aOrderDetail.ItemNum; };
                    cLineItem mNewLineItem = lineItemList.Find(mLineItemMatch);
                    if (mNewLineItem == null)
                    {
                        mNewLineItem = new cLineItem();
                        mNewLineItem.ItemNum = aOrderDetail.Inventory.ItemNum;
                        mNewLineItem.ItemName = aOrderDetail.ItemDescription;
                        mNewLineItem.Qty = (long)aOrderDetail.Quantity.Value;
                    }
                    else
                    {
                        Int64 vTempQty = mNewLineItem.Qty;
                        vTempQty += (long)aOrderDetail.Quantity.Value;
                        mNewLineItem.Qty = vTempQty;
                        lineItemList.Remove((cLineItem)mNewLineItem);
                    }
                    lineItemList.Add((cLineItem)mNewLineItem);
                }
                // Items with no cached stock row in any store add nothing to selectedLineItem, so
                // the picker shows no store for them.
                foreach (cLineItem aItem in lineItemList)
                {
                    Predicate<InvStoreQuantity> mInvQtyMatch = delegate(InvStoreQuantity aStoreQty)
                    { return (aStoreQty.ItemNum == aItem.ItemNum); };
                    List<InvStoreQuantity> mMasterInvQtys = mInvStoreQty.FindAll(mInvQtyMatch);
                    if (mMasterInvQtys.Count > 0)
                    {
                        foreach (InvStoreQuantity aGroupQty in mMasterInvQtys)
                        {
                            cWebOrderAssigned mAdd = new cWebOrderAssigned();
                            // Assumes every cached stock row has an InvGroupId and a loaded
                            // InvGroup.
                            mAdd.StoreID = aGroupQty.InvGroupId.Value;
                            mAdd.StoreName = aGroupQty.InvGroup.DisplayName;
                            mAdd.ItemNum = aItem.ItemNum;
                            mAdd.ItemName = aItem.ItemName;
                            mAdd.Sku = aGroupQty.Inventory?.Sku;
                            // A null on-hand quantity is shown as 0.
                            if (!aGroupQty.LocationOHQty.HasValue)
                                mAdd.ItemQty = 0;
                            else
                                mAdd.ItemQty = aGroupQty.LocationOHQty.Value;
                            selectedLineItem.Add(mAdd);
                        }
                    }
                }

                // check stock levels
                Int64 vInvGroupId = 0;
                // The result is not checked for a positive value here; any id that matches no
                // group in mInvGroupBS gives -1 and no order is assigned.
                vInvGroupId = xStoreQuantityView.ShowForm(selectedLineItem, lineItemList);
                int mRowFound = mInvGroupBS.Find("InvGroupId", vInvGroupId);
                if (mRowFound >= 0)
                {
                    InvGroup mGroup = (InvGroup)mInvGroup[mRowFound];
                    // change the web order status to given store
                    foreach (WebOrderHeader aWebOrderHeader in mMasterHeaders)
                    {
                        AssignWebOrderToStore(aWebOrderHeader, mGroup);
                    }

                    // check orders for purchase or transfer orders
                    CheckPromptPO(mGroup);
                }
            }
            else
            {
                XtraMessageBox.Show("There is no order to be assigned.");
            }
        }

        /// <summary>
        /// Sets the store and assigned flag on the cached header and records it. Orders with no
        /// web-only item are stock-checked against the store, which can deduct stock for shipped
        /// orders and records shortfalls. Orders with a web-only item go to mWebOrderDropShip
        /// unchecked. Nothing is saved until CheckPromptPO.
        /// </summary>
        private void AssignWebOrderToStore(WebOrderHeader vHeader, InvGroup aInvGroup)
        {
            vHeader.InvGroupId = aInvGroup.InvGroupId;
            vHeader.IsAssigned = true;
            mWebOrderHeaderChanged.Add(vHeader);
            if (CheckDropShipItems(vHeader))
                CheckStockLevels(vHeader, aInvGroup);
            else
                mWebOrderDropShip.Add(vHeader);
        }

        /// <summary>
        /// Opens the details form for the binding source's current (focused) header, then reloads,
        /// since the form may change the order.
        /// </summary>
        private void ViewDetails()
        {
            if (mWebOrderHeader.Count > 0)
            {
                WebOrderHeader lWebOrderHeader = (WebOrderHeader)mWebOrderHeaderBS.Current;
                xWebOrderDetails.ShowForm(mPersMgr, lWebOrderHeader);
                LoadData();
                this.Refresh();
            }
        }

        /// <summary>
        /// Returns false as soon as any detail's Inventory is flagged IsWebOnly, and true for an
        /// order with no details; every detail needs a loaded Inventory.
        /// </summary>
        private bool CheckDropShipItems(WebOrderHeader vHeader)
        {
            bool mResult = true;
            foreach (WebOrderDetail mDetail in vHeader.WebOrderDetails)
            {
                if (mDetail.Inventory.IsWebOnly == true)
                    mResult = false;
            }
            return mResult;
        }

        /// <summary>
        /// Returns true only when every detail has enough stock in the group. The loop does not
        /// stop at the first shortfall, so each short detail is recorded in mNeededItems.
        /// CheckStoreQtys passes false to avoid deducting.
        /// </summary>
        private bool CheckStockLevels(WebOrderHeader vHeader, InvGroup aInvGroup, bool deductShipped = true)
        {
            bool mResult = true;
            foreach (WebOrderDetail mDetail in vHeader.WebOrderDetails)
            {
                // Stock is decremented only for orders already flagged shipped, and not when the
                // store picker only rechecks the listed orders. Unshipped orders are only checked.
                if (deductShipped && vHeader.IsShipped == true)
                {
                    UpdateQty(mDetail, aInvGroup, vHeader.OrderNumber);
                }
                bool mDetailResult = CheckInvQty(mDetail, aInvGroup);
                if (mDetailResult == false)
                    mResult = false;
            }
            return mResult;
        }

        /// <summary>
        /// Deducts the ordered quantity from the item's stock in the group by passing its negative,
        /// for example quantity 3 becomes -3, with "WebOrder: " plus the order number as the
        /// personnel text. Details without an item number are skipped.
        /// </summary>
        private void UpdateQty(WebOrderDetail vDetail, InvGroup aInvGroup, string orderNumber)
        {
            string mPersonnel = "WebOrder: " + orderNumber;
            Int64? vItemNum = vDetail.ItemNum;
            Int64? vInvGroupId = aInvGroup.InvGroupId;
            if (vItemNum != null)
            {
                Int64 mNonnullableQuantity = 0 - cConvert.ToInt64(vDetail.Quantity);
                cQtyUpdate.UpdateQty(mPersMgr,
                    vItemNum,
                    vInvGroupId,
                    mNonnullableQuantity,
                    mPersonnel,
                    "Web Order Details");
            }

        }

        /// <summary>
        /// Reads the item's stock row in the group from the database, stores its on-hand quantity
        /// on the detail and records any shortfall. For example, 5 ordered with 2 on hand records 3
        /// needed and returns false. With no stock row the whole quantity is needed and QtyOnHand
        /// is 0. A null LocationOHQty makes the lifted comparison false, so the detail counts as in
        /// stock.
        /// </summary>
        private bool CheckInvQty(WebOrderDetail vDetail, InvGroup aInvGroup)
        {
            bool mResult = true;
            EntityList<InvStoreQuantity> mInvStoreQuantity = new EntityList<InvStoreQuantity>();
            RdbQuery mInvStoreQuantityQry = new RdbQuery(typeof(InvStoreQuantity));
            mInvStoreQuantityQry.AddClause("ItemNum", EntityQueryOp.EQ, vDetail.ItemNum);
            mInvStoreQuantityQry.AddClause("InvGroupId", EntityQueryOp.EQ, aInvGroup.InvGroupId);
            mInvStoreQuantity.ReplaceRange(mPersMgr.GetEntities<InvStoreQuantity>(mInvStoreQuantityQry, QueryStrategy.Normal));
            if (mInvStoreQuantity.Count > 0)
            {
                vDetail.QtyOnHand = cConvert.ToInt64(mInvStoreQuantity[0].LocationOHQty);
                if (vDetail.Quantity > mInvStoreQuantity[0].LocationOHQty)
                {
                    long toPurchaseQty = cConvert.ToInt64(vDetail.Quantity) - cConvert.ToInt64(mInvStoreQuantity[0].LocationOHQty);
                    UpdateNeededItems(vDetail, aInvGroup, toPurchaseQty);
                    mResult = false;
                }
            }
            else
            {
                UpdateNeededItems(vDetail, aInvGroup, cConvert.ToInt64(vDetail.Quantity));
                vDetail.QtyOnHand = 0;
                mResult = false;
            }
            return mResult;
        }

        /// <summary>
        /// Merges shortfalls by item number only, whatever the group. For example, item 42 short 3
        /// and later short 2 leaves one entry with Quantity 5. An empty list skips the search and
        /// adds a new entry directly.
        /// </summary>
        private void UpdateNeededItems(WebOrderDetail vDetail, InvGroup aInvGroup, Int64 neededQty)
        {
            if (mNeededItemNums.Count > 0)
            {
                // IndexOf compares boxed values with Equals, so a matching item number is found
                // even though each detail boxes its own value.
                int itemNumIndex = mNeededItemNums.IndexOf(vDetail.ItemNum);
                if (itemNumIndex >= 0)
                {
                    cNeededItem nItem = (cNeededItem)mNeededItems[itemNumIndex];
                    nItem.Quantity += neededQty;
                    mNeededItems[itemNumIndex] = nItem;
                }
                else
                {
                    NewNeededItem(vDetail, aInvGroup, neededQty);
                }
            }
            else
            {
                NewNeededItem(vDetail, aInvGroup, neededQty);
            }
        }

        /// <summary>
        /// Details without an item number are skipped, and the number and the cNeededItem are
        /// always added together, which keeps the two parallel lists aligned. Reads VendorCode from
        /// the detail's Inventory.
        /// </summary>
        private void NewNeededItem(WebOrderDetail vDetail, InvGroup aInvGroup, Int64 neededQty)
        {
            if (vDetail.ItemNum != null)
            {
                cNeededItem nItem = new cNeededItem();
                nItem.ItemNum = vDetail.ItemNum;
                nItem.InvGroupId = aInvGroup.InvGroupId;
                nItem.Quantity = neededQty;
                nItem.VendorCode = vDetail.Inventory.VendorCode;
                mNeededItemNums.Add(vDetail.ItemNum);
                mNeededItems.Add(nItem);
            }
        }

        /// <summary>
        /// With shortfalls recorded, asks whether to create purchase orders or open the transfer
        /// form. Either choice clears both needed lists; any other answer keeps them, so they add
        /// to the next assignment's prompt. Both branches then save all pending changes, including
        /// the assignment flags, Locale fills and QtyOnHand values set before this call.
        /// </summary>
        private void CheckPromptPO(InvGroup aInvGroup)
        {
            if (mNeededItems.Count > 0)
            {
                // prompt for purchase or transfer orders
                cWebFillResult mResult = xWebFillPrompt.ShowForm();
                if (mResult == cWebFillResult.Purchase)
                {
                    cWebOrderPOs.CreatePurchaseOrders(mPersMgr, mNeededItems, aInvGroup);
                    mNeededItems.Clear();
                    mNeededItemNums.Clear();
                }
                else if (mResult == cWebFillResult.Transfer)
                {
                    xWeb_TO.ShowForm(mPersMgr, mNeededItems, CommonUser.CurrentUser.CompanyInfo, aInvGroup.InvGroupId);
                    mNeededItems.Clear();
                    mNeededItemNums.Clear();
                }
                cPersistenceHelper.SaveAllChanges_General(mPersMgr, 5);
            }
            else
            {
                cPersistenceHelper.SaveAllChanges_General(mPersMgr, 5);
            }
        }

        /// <summary>
        /// Shows the Store Name column at position 7 while assigned orders are listed and hides it
        /// otherwise, then reloads with the new filter.
        /// </summary>
        private void mShowAssigned_CE_CheckedChanged(object sender, EventArgs e)
        {
            showAssigned = mShowAssigned_CE.Checked;
            colStoreAssigned.Visible = showAssigned;
            if (showAssigned)
            {
                colStoreAssigned.VisibleIndex = 7;
            }
            else
            {
                colStoreAssigned.VisibleIndex = -1;
            }
            LoadData();
            this.Refresh();
        }

        /// <summary>
        /// OldValue and NewValue are compared as object references, so two separately boxed values
        /// count as a change even when equal.
        /// </summary>
        private void mInvGroup_LE_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.OldValue != e.NewValue)
            {
                storeChange = true;
            }
        }

        /// <summary>
        /// Clears the flag before rechecking so this handler runs the recheck only once per flagged
        /// change.
        /// </summary>
        private void mInvGroup_LE_EditValueChanged(object sender, EventArgs e)
        {
            if (storeChange)
            {
                storeChange = false;
                CheckStoreQtys();
            }
        }

        /// <summary>
        /// Rechecks every listed order against the selected store without deducting stock, writes
        /// each result to EnoughStock and refreshes the grid. Shortfalls found here are also
        /// appended to mNeededItems. storeChange ends with the last order's result, or keeps the
        /// false set by the caller when the list is empty.
        /// </summary>
        private void CheckStoreQtys()
        {
            InvGroup mInvGroup = GetInvGroup();
            foreach (WebOrderHeader mWebOrder in mWebOrderHeader)
            {
                storeChange = CheckStockLevels(mWebOrder, mInvGroup, false);
                mWebOrder.EnoughStock = storeChange;
            }

            gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// EditValue must hold a boxed Int64 (the lookup's ValueMember is InvGroupId) or the cast
        /// throws. Returns null when no listed group has that id.
        /// </summary>
        private InvGroup GetInvGroup()
        {
            InvGroup mInvGroup = null;
            Int64 mStoreID = (Int64)mInvGroup_LE.EditValue;
            int mRowFound;
            mRowFound = mInvGroupBS.Find("InvGroupId", mStoreID);
            if (mRowFound >= 0)
            {
                mInvGroup = (InvGroup)this.mInvGroup[mRowFound];
            }
            return mInvGroup;
        }

        /// <summary>
        /// Public entry so the host can reapply permissions, for example after the user changes.
        /// </summary>
        public void CheckSecuritySettings()
        {
            CheckSecurityGeneral();
        }

        private void CheckSecurityGeneral()
        {
            if (cEmployee.Sec_AssignOrdersToStores)
            {
                SetAllowAssignOtherStores(true);
            }
            else
            {
                SetAllowAssignOtherStores(false);
            }
        }

        /// <summary>
        /// The store lookup follows the right alone; the assign buttons also stay disabled while
        /// cancelled orders are shown.
        /// </summary>
        private void SetAllowAssignOtherStores(bool state)
        {
            mInvGroup_LE.Enabled = state;
            mAssignAllButton.Enabled = state && !showCancelled;
            mAssignSelectedButton.Enabled = state && !showCancelled;
        }

        /// <summary>
        /// Shows the ShippedOn column and groups the grid by month through colShippedOn1 while
        /// shipped orders are listed, removes that grouping otherwise, then reloads.
        /// </summary>
        private void mShowShipped_CE_CheckedChanged(object sender, EventArgs e)
        {
            showShipped = mShowShipped_CE.Checked;
            colShippedOn.Visible = mShowShipped_CE.Checked;
            if (showShipped)
            {
                colShippedOn1.GroupIndex = 0;
            }
            else
            {
                colShippedOn1.GroupIndex = -1;
            }
            LoadData();
            this.Refresh();
        }

        /// <summary>
        /// Exports the first view, gridView1, to an xlsx file with its current columns, grouping
        /// and filter. CreatePrompt asks before creating a file that does not exist. Export errors
        /// are ignored, and the dialog is disposed either way.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel files (*.xlsx)|*.xlsx";
            saveFileDialog.CreatePrompt = true;
            saveFileDialog.Title = "Export Excel File To";
            try
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    gridControl1.Views[0].ExportToXlsx(saveFileDialog.FileName);
                }
            }
            catch (Exception)
            {
                // just pass
            }
            finally
            {
                saveFileDialog.Dispose();
            }
        }

        /// <summary>
        /// Cancels the focused order only when its ShippedVia is empty, by setting it to the
        /// cancelled marker and saving that header alone. The list is not reloaded, so the row
        /// stays until the next LoadData. Any exception is ignored.
        /// </summary>
        private void buttonCancelOrder_Click(object sender, EventArgs e)
        {
            if (mWebOrderHeader.Count > 0 && gridView1.RowCount > 0)
            {
                try
                {

                    // The focused row handle is mapped to its data-source index, because sorting
                    // and filtering change row order.
                    int i = gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle);
                    WebOrderHeader lHeader = this.mWebOrderHeader[i];
                    if (string.IsNullOrEmpty(lHeader.ShippedVia))
                    {
                        DialogResult mPromptResult = XtraMessageBox.Show(
                            cWebOrderHelper.CancelOrderPrompt, "Warning", MessageBoxButtons.YesNo);
                        if (mPromptResult == System.Windows.Forms.DialogResult.Yes)
                        {
                            lHeader.ShippedVia = cWebOrderHelper.CancelledOrder;
                            EntityList<WebOrderHeader> aHeader = new EntityList<WebOrderHeader>();
                            aHeader.Add(lHeader);
                            cPersistenceHelper.SaveAllChanges_General(mPersMgr, aHeader, 5);
                        }
                    }
                    else if (lHeader.ShippedVia == cWebOrderHelper.CancelledOrder)
                    {
                        XtraMessageBox.Show("Cannot cancel an already cancelled order.");
                    }
                    else
                    {
                        XtraMessageBox.Show("Cannot cancel a shipped order.");
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Reload so the cancelled filter and the assign button states follow the new view.
        /// </summary>
        private void checkShowCancelled_CheckedChanged(object sender, EventArgs e)
        {
            showCancelled = checkShowCancelled.Checked;
            LoadData();
        }

        /// <summary>
        /// Clears every column filter before saving, so a restored layout never starts filtered,
        /// then stores the grid layout as bytes in the FormLayouts settings.
        /// </summary>
        public void SaveCurrentLayout()
        {
            foreach (GridColumn gc in gridView1.Columns)
            {
                gc.ClearFilter();
            }

            var stream = new MemoryStream();
            gridView1.SaveLayoutToStream(stream);
            byte[] b = stream.ToArray();
            FormLayouts.Default.WebOrderList = b;
            FormLayouts.Default.Save();
        }

        /// <summary>
        /// Applies the saved grid layout if one exists. A null saved value makes the MemoryStream
        /// constructor throw, and the outer catch then leaves the designer layout in place.
        /// </summary>
        private void RestoreSavedLayout()
        {
            try
            {
                byte[] b = FormLayouts.Default.WebOrderList as byte[];
                MemoryStream stream = new MemoryStream(b);
                if (stream.Length > 0)
                {
                    // The designer layout is captured before any column is hidden, so the fallback
                    // restores the original visibility.
                    MemoryStream designLayout = new MemoryStream();
                    gridView1.SaveLayoutToStream(designLayout);
                    foreach (GridColumn gc in gridView1.Columns)
                    {
                        // All columns are hidden first, so column visibility comes from the saved
                        // layout.
                        gc.Visible = false;
                    }
                    // A saved layout that cannot be read gives way to the designer layout.
                    try
                    {
                        gridView1.RestoreLayoutFromStream(stream);
                    }
                    catch
                    {
                        designLayout.Seek(0, SeekOrigin.Begin);
                        gridView1.RestoreLayoutFromStream(designLayout);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Only raises a flag on xMainForm; the retrieval runs elsewhere and timer1_Tick reloads
        /// once it reports completion.
        /// </summary>
        private void buttonGetNewOrders_Click(object sender, EventArgs e)
        {
            xMainForm.WsiGetOrdersTrigger = true;
        }

        /// <summary>
        /// Polls at the timer's default interval, since the designer sets none. The flag is reset
        /// before reloading, so each completion causes one reload.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (xMainForm.WsiGetOrdersComplete)
            {
                xMainForm.WsiGetOrdersComplete = false;
                LoadData();
            }
        }

        #region "Admin Mass Ship"

        /// <summary>
        /// Public entry that reveals the mass-ship group; its other buttons stay disabled until a
        /// session begins.
        /// </summary>
        public void AdminShip_Begin()
        {
            groupAdminShip.Visible = true;
            buttonAdminShipBegin.Enabled = true;
        }

        /// <summary>
        /// Needs the mass-ship security right and does nothing in the shipped or cancelled views.
        /// After confirmation it adds an editable check column bound to each header's isSelected
        /// and enables Save, Select All and Select None.
        /// </summary>
        private void MarkWebOrderShipped_Mass()
        {
            if (cEmployee.UserHasSecurityRight("WebOrder - General - Mass Mark WebOrders Shipped Admin"))
            {
                if (showShipped == true) { return; }//exit if showShipped is on or showCancelled is on
                if (showCancelled == true) { return; }//exit if showShipped is on or showCancelled is on
                String vMessage = "This will allow you to mark multiple WebOrders as shipped at the same time. "
                    + "WARNING: this will mark the orders as shipped WITHOUT updating quantity."
                    + "DO you want to continue?";
                DialogResult mResponse = DevExpress.XtraEditors.XtraMessageBox.Show(vMessage, "Confirm", MessageBoxButtons.YesNo);
                if(mResponse == System.Windows.Forms.DialogResult.Yes)
                {
                    //grid adjustments for new columns
                    colIsSelected = new GridColumn();
                    colIsSelected.FieldName = "isSelected";
                    // The other grid columns are read-only; this is the only one the user can
                    // tick.
                    colIsSelected.OptionsColumn.AllowEdit = true;
                    colIsSelected.Visible = true;
                    gridView1.Columns.Add(colIsSelected);

                    //set buttons
                    buttonAdminShipBegin.Enabled = false;
                    buttonAdminShipSave.Enabled = true;
                    buttonAdminShipSelectAll.Enabled = true;
                    buttonAdminShipSelectNone.Enabled = true;
                }
            }
        }

        private void buttonAdminShipBegin_Click(object sender, EventArgs e)
        {
            MarkWebOrderShipped_Mass();
        }

        /// <summary>
        /// With the right, marks each ticked header shipped, unticks it and saves only those
        /// headers. Stock quantities are not changed, and the grid is not reloaded. The column
        /// removal and button reset below run even without the right.
        /// </summary>
        private void buttonAdminShipSave_Click(object sender, EventArgs e)
        {
            if (cEmployee.UserHasSecurityRight("WebOrder - General - Mass Mark WebOrders Shipped Admin"))
            {
                EntityList<WebOrderHeader> lWOHeaders = new EntityList<WebOrderHeader>();

                List<WebOrderHeader> lSelected = mWebOrderHeader.FindAll(x => x.isSelected == true);
                foreach (WebOrderHeader woh in lSelected)
                {
                    if (woh.isSelected)
                    {
                        woh.isSelected = false;//save cleanliness, unselect
                        woh.IsShipped = true;
                        lWOHeaders.Add(woh);
                    }
                }

                if (lWOHeaders.Count > 0)
                {
                    cPersistenceHelper.SaveChanges_Basic(mPersMgr, lWOHeaders);
                }
            }

            // Ends the session: removes the check column and returns the buttons to their state
            // after AdminShip_Begin.
            gridView1.Columns.Remove(colIsSelected);
            buttonAdminShipBegin.Enabled = true;
            buttonAdminShipSave.Enabled = false;
            buttonAdminShipSelectAll.Enabled = false;
            buttonAdminShipSelectNone.Enabled = false;
        }

        /// <summary>
        /// Ticks every order in a visible data row, that is, rows passing the current filter. Group
        /// rows have negative handles and are skipped, and the index check guards against handles
        /// that map outside mWebOrderHeader.
        /// </summary>
        private void buttonAdminShipSelectAll_Click(object sender, EventArgs e)
        {
            //attempt to update all data
            Int32 lTempRowCount = gridView1.RowCount;
            for (Int32 index = 0; index < lTempRowCount; index++)
            {
                Int32 lVisibleRowHandle = gridView1.GetVisibleRowHandle(index);
                if (lVisibleRowHandle > -1)
                {
                    Int32 i = gridView1.GetDataSourceRowIndex(lVisibleRowHandle);
                    if (i > -1 && i < mWebOrderHeader.Count)
                    {
                        mWebOrderHeader[i].isSelected = true;
                    }
                }
            }
            // Refresh so the check column shows the new isSelected values.
            gridView1.RefreshData();
        }

        /// <summary>
        /// Same walk as Select All, clearing the tick on every visible data row.
        /// </summary>
        private void buttonAdminShipSelectNone_Click(object sender, EventArgs e)
        {
            //attempt to update all data
            Int32 lTempRowCount = gridView1.RowCount;
            for (Int32 index = 0; index < lTempRowCount; index++)
            {
                Int32 lVisibleRowHandle = gridView1.GetVisibleRowHandle(index);
                if (lVisibleRowHandle > -1)
                {
                    Int32 i = gridView1.GetDataSourceRowIndex(lVisibleRowHandle);
                    if (i > -1 && i < mWebOrderHeader.Count)
                    {
                        mWebOrderHeader[i].isSelected = false;
                    }
                }
            }
            gridView1.RefreshData();
        }

        #endregion

    }
}
