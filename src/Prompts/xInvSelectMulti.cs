/*
 * Shows a modal grid of active inventory items for the current company, optionally narrowed to one
 * configured vendor, and hands back the Inventory entities the user ticks. ShowForm creates the
 * form. On Load, the form fills an EntityList through its persistence manager, binds it to the
 * grid and restores the saved column layout. Continue copies the ticked entities into the static
 * mStoreItems list and Cancel empties it. Every close path saves the grid layout, and ShowForm
 * then returns that static list. Other loaders fill lightweight row lists from a direct SQL query,
 * from Inventory wrappers or from a runtime-built entity type, each rebinding the same
 * BindingSource, and matching FindSelectedItems variants read the ticks back from each list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using WebOrderModule.Helper_Classes;
using WebOrderModule.Settings;
using Model;
using System.Data;
using System.Data.Common;
using Model.ModelBase;
using IdeaBlade.Util;
using Model.Data;
using System.IO;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using System.Data.SqlClient;

namespace WebOrderModule.Prompts {
    /// <summary>
    /// Multi-select inventory picker; the selection is read from each row's isSelected flag, so
    /// whatever list is bound to the grid must expose that property.
    /// </summary>
    public class xInvSelectMulti : DevExpress.XtraEditors.XtraForm {
        private PersistenceManager mPersMgr;
        /// <summary>
        /// Inventory entities loaded by LoadInventory; FindSelectedItems and FindSelectedItems2
        /// both search this list, so it must be filled before either runs.
        /// </summary>
        private EntityList<Inventory> mInventory;
        /// <summary>
        /// Static, so it outlives the disposed form; the constructor assigns a new list, so a list
        /// returned by an earlier ShowForm call is not emptied when a later dialog opens.
        /// </summary>
        private static ArrayList mStoreItems;
        /// <summary>
        /// Runtime entity type built on the first RetrieveInvList3 call; while it is non-null,
        /// later calls skip both the type build and the query.
        /// </summary>
        private Type _invListType = null; 
        /// <summary>
        /// Rows for the three alternative loaders; each is cleared and refilled by its own Retrieve
        /// method and then becomes the grid's data source.
        /// </summary>
        private List<DynamicEntity> listInvItems3 = new List<DynamicEntity>();
        private List<cInvListItem> listInvItems = new List<cInvListItem>();
        private List<cInvListItem2> listInvItems2 = new List<cInvListItem2>();

        public xInvSelectMulti(PersistenceManager pPersMgr) {
            InitializeComponent();

            this.Text = "Select Items";
            mPersMgr = pPersMgr;

            // Collection of model objects selected by user
            mStoreItems = new ArrayList();
        }

        /// <summary>
        /// Returns an arraylist of selected Model Inventory entities
        /// </summary>
        public static ArrayList ShowForm(PersistenceManager pPersMgr) {
            // ShowDialog blocks until the form closes, and by then the Continue or Cancel handler
            // has already set mStoreItems.
            xInvSelectMulti f1 = new xInvSelectMulti(pPersMgr);
            f1.ShowDialog();
            // Disposing before the return is harmless because the result lives in the static
            // field, not on the form.
            f1.Dispose();

            return mStoreItems;
        }

        /// <summary>
        /// The empty list is bound first and then filled, so the grid shows the loaded rows; the
        /// layout is restored only after the columns have data.
        /// </summary>
        private void xInvSelectMulti_Load(object sender, EventArgs e) {
            mInventory = new EntityList<Inventory>();
            mInventoryBS.DataSource = mInventory;

            LoadInventory();
            RestoreSavedLayout();
        }



        /// <summary>
        /// Builds an entity query on the company code, the vendor setting when one is present, and
        /// the Inactive flag being false, then replaces the whole contents of mInventory with the
        /// result.
        /// </summary>
        private void LoadInventory() {
            RdbQuery query = new RdbQuery(typeof(Inventory));
            // Filter by Company
            query.AddClause("CompanyCode", EntityQueryOp.EQ, cCompany.CompanyCode);

            // A null or empty vendor setting means all vendors; in that case no vendor clause is
            // added.
            if (ProgramSettings.Default.nVendor != null && ProgramSettings.Default.nVendor != "") {
                query.AddClause("VendorCode", EntityQueryOp.EQ, ProgramSettings.Default.nVendor);
            }

            // Filter by Inactive
            query.AddClause("Inactive", EntityQueryOp.EQ, false);
            mInventory.ReplaceRange(mPersMgr.GetEntities<Inventory>(query));
        }



        /// <summary>
        /// Retrieves the inventory list items with a direct SQL query
        /// Used with a grid
        /// </summary>
        private void RetrieveInvList() {
            // Cleared first so that calling this again does not append duplicate rows.
            listInvItems.Clear();
            try {
                // dtStart is reassigned from each log_General call, so each logged step is timed
                // from the end of the step before it.
                DateTime dtStart = DateTime.Now;
                // The inner join drops items whose DepartmentCode has no Departments row, while
                // the left joins leave category, vendor and WebSku null when no match exists. The
                // three Description columns share a name, so rows are read by position, not by
                // name.
                string sql = "SELECT inv.ItemNum, inv.Sku, inv.Description, inv.Description2, inv.Description3, inv.Description4, dt.Description, ct.Description, vn.Company, inv.Min, inv.Max, inv.Cost, wf.WebSku, inv.Size, inv.Attribute, inv.Attribute2, inv.Api2CartProdIds, inv.InvWebFieldId " +
                    "FROM Inventory inv " +
                    "INNER JOIN Departments dt ON dt.DepartmentCode = inv.DepartmentCode " +
                    "LEFT OUTER JOIN Categories ct ON ct.CategoryCode = inv.CategoryCode " +
                    "LEFT OUTER JOIN Vendor vn ON vn.VendorCode = inv.VendorCode " +
                    "LEFT OUTER JOIN InvWebField wf ON wf.Id = inv.InvWebFieldId " +
                    "WHERE inv.CompanyCode = " + string.Format("{0} ", cCompany.CompanyCode) +
                    "AND inv.Inactive = 0 ";

                // Single quotes in the vendor code are doubled so the value stays inside the SQL
                // string literal, e.g. O'Neil becomes O''Neil.
                if (ProgramSettings.Default.nVendor != null && ProgramSettings.Default.nVendor != "")
                    sql += "AND inv.VendorCode = '" + ProgramSettings.Default.nVendor.Replace("'", "''") + "' ";

                // This query runs through xMainForm.mPersMgr, not the manager passed to this form.
                EntityList<DynamicEntity> dEnts = WebOrderModule.Helper_Classes.cDynamicEntity.GetEntities(xMainForm.mPersMgr, "invSelectMulti_RetrieveInvList", sql);
                dtStart = cDebug.log_General("invSelectMulti_RetrieveInvList retrieve", dtStart);

                // A null or empty result leaves listInvItems empty, and the grid is still bound to
                // it.
                if (dEnts != null) {
                    if (dEnts.Count > 0) {
                        foreach (DynamicEntity de in dEnts) {
                            // Each index must match its position in the SELECT list; for example,
                            // index 6 is dt.Description, which becomes DepartmentName, and index 8
                            // is vn.Company, which becomes VendorName. Every row starts unticked.
                            cInvListItem invitem = new cInvListItem {
                                ItemNum = cConvert.ToInt64(cItemArray.getItem(de, 0)),
                                Sku = cConvert.ToString(cItemArray.getItem(de, 1)),
                                Description = cConvert.ToString(cItemArray.getItem(de, 2)),
                                Description2 = cConvert.ToString(cItemArray.getItem(de, 3)),
                                Description3 = cConvert.ToString(cItemArray.getItem(de, 4)),
                                Description4 = cConvert.ToString(cItemArray.getItem(de, 5)),
                                DepartmentName = cConvert.ToString(cItemArray.getItem(de, 6)),
                                CategoryName = cConvert.ToString(cItemArray.getItem(de, 7)),
                                VendorName = cConvert.ToString(cItemArray.getItem(de, 8)),
                                Min = cConvert.ToInt(cItemArray.getItem(de, 9)),
                                Max = cConvert.ToInt(cItemArray.getItem(de, 10)),
                                Cost = cConvert.ToDecimal(cItemArray.getItem(de, 11)),
                                WebSku = cConvert.ToString(cItemArray.getItem(de, 12)),
                                Size = cConvert.ToString(cItemArray.getItem(de, 13)),
                                Attribute = cConvert.ToString(cItemArray.getItem(de, 14)),
                                Attribute2 = cConvert.ToString(cItemArray.getItem(de, 15)),
                                Api2CartProdIds = cConvert.ToString(cItemArray.getItem(de, 16)),
                                InvWebFieldId = cConvert.ToInt64Var(cItemArray.getItem(de, 17)),
                                isSelected = false,
                            };

                            listInvItems.Add(invitem);
                        }
                    }
                }

                dtStart = cDebug.log_General("invSelectMulti_RetrieveInvList process", dtStart);
            } catch (Exception ex) {
                cDebug.log_ExMessage(ex);
            }

            mInventoryBS.DataSource = listInvItems;
        }

        /// <summary>
        /// Get inventory items from Inventory
        /// </summary>
        private void RetrieveInvList2() {
            // Clear the list items
            listInvItems2.Clear();

            // Wraps each entity already in mInventory, so this method depends on LoadInventory
            // having run first; FindSelectedItems3 later reads each entity back from its wrapper.
            foreach (Inventory invitem in mInventory) {
                cInvListItem2 newInvItem = new cInvListItem2(invitem);
                listInvItems2.Add(newInvItem);
            }

            mInventoryBS.DataSource = listInvItems2;
        }

        /// <summary>
        /// Retrieve inventory from database
        /// Convert into dynamic entities witha users assigned datatable
        /// </summary>
        private void RetrieveInvList3() {
            try {
                // Only the first call builds the type and runs the query; later calls just rebind
                // the existing listInvItems3 without reloading it.
                if (_invListType == null) {
                    //------------------------------------------------------
                    // Build a datatable inside an entity
                    DataTable dataTable = new DataTable();
                    // Column names and types here set the property names and types of the runtime
                    // entity, and the grid columns bind to those names through FieldName.
                    dataTable.Columns.Add("ItemNum", typeof(long));
                    dataTable.Columns.Add("Sku", typeof(string));
                    dataTable.Columns.Add("Description", typeof(string));
                    dataTable.Columns.Add("Description2", typeof(string));
                    dataTable.Columns.Add("Description3", typeof(string));
                    dataTable.Columns.Add("Description4", typeof(string));
                    dataTable.Columns.Add("DepartmentName", typeof(string));
                    dataTable.Columns.Add("CategoryName", typeof(string));
                    dataTable.Columns.Add("VendorName", typeof(string));
                    dataTable.Columns.Add("Min", typeof(int));
                    dataTable.Columns.Add("Max", typeof(int));
                    dataTable.Columns.Add("Cost", typeof(decimal));
                    dataTable.Columns.Add("WebSku", typeof(string));
                    dataTable.Columns.Add("Size", typeof(string));
                    dataTable.Columns.Add("Attribute", typeof(string));
                    dataTable.Columns.Add("Attribute2", typeof(string));
                    dataTable.Columns.Add("Api2CartProdIds", typeof(string));
                    dataTable.Columns.Add("InvWebFieldId", typeof(long));

                    // Define the primary key (unique id for each record)
                    dataTable.PrimaryKey = new DataColumn[1] { dataTable.Columns["ItemNum"] };

                    // Build "blueprint" of the DataEntity
                    TableMappingInfo tableMapping = new TableMappingInfo();
                    DataColumnMappingCollection columnMappingCollection = new DataColumnMappingCollection();
                    // Creates the entity type from the DataTable's schema; the type is kept in
                    // _invListType for reuse.
                    _invListType = DynamicEntityTypeBuilder.CreateType("invListType", "Default", dataTable);

                    // ISNULL turns null Min, Max, Cost and InvWebFieldId into 0, matching the
                    // non-nullable int, decimal and long columns defined above. The department,
                    // category and vendor columns are aliased to the DataTable names.
                    string sql = "SELECT inv.ItemNum, inv.Sku, inv.Description, inv.Description2, inv.Description3, inv.Description4, dt.Description AS DepartmentName, ct.Description AS CategoryName, vn.Company AS VendorName, ISNULL(inv.Min, 0), ISNULL(inv.Max, 0), ISNULL(inv.Cost, 0), wf.WebSku, inv.Size, inv.Attribute, inv.Attribute2, inv.Api2CartProdIds, ISNULL(inv.InvWebFieldId, 0) " +
                            "FROM Inventory inv " +
                            "INNER JOIN Departments dt ON dt.DepartmentCode = inv.DepartmentCode " +
                            "LEFT OUTER JOIN Categories ct ON ct.CategoryCode = inv.CategoryCode " +
                            "LEFT OUTER JOIN Vendor vn ON vn.VendorCode = inv.VendorCode " +
                            "LEFT OUTER JOIN InvWebField wf ON wf.Id = inv.InvWebFieldId " +
                            "WHERE inv.CompanyCode = " + string.Format("{0} ", cCompany.CompanyCode) +
                            "AND inv.Inactive = 0 ";

                    if (ProgramSettings.Default.nVendor != null && ProgramSettings.Default.nVendor != "")
                        sql += "AND inv.VendorCode = '" + ProgramSettings.Default.nVendor.Replace("'", "''") + "' ";

                    EntityList<DynamicEntity> entityColl = WebOrderModule.Helper_Classes.cDynamicEntity.GetEntities(WebOrderModule.xMainForm.mPersMgr, _invListType, sql);

                    // If the query returns null, listInvItems3 keeps its earlier contents.
                    if (entityColl != null) {
                        listInvItems3.Clear();
                        listInvItems3.AddRange(entityColl);

                        if (listInvItems3.Count > 0) {
                            DynamicEntity de = listInvItems3[0];
                            var x = de["ItemNum"];
                        }
                    }
                }
            } catch (Exception ex) {
                cDebug.log_ExMessage(ex);
            }

            mInventoryBS.DataSource = listInvItems3;
        }

        /// <summary>
        /// Filters are cleared before saving so that a filter left on the grid is not stored and
        /// does not hide rows the next time the form opens.
        /// </summary>
        public void SaveCurrentLayout() {
            // Clear any filters on the grid columns
            foreach (GridColumn col in gridView1.Columns) {
                col.ClearFilter();
            }

            // Save the current grid layout
            MemoryStream ms = new MemoryStream();
            gridView1.SaveLayoutToStream(ms);
            byte[] bt = ms.ToArray();

            // The layout is stored as raw bytes in the FormLayouts settings and saved right away,
            // so it survives a restart.
            FormLayouts.Default.InvSelectMulti = bt;
            FormLayouts.Default.Save();
        }

        private void RestoreSavedLayout() {
            try {
                // If the setting is null, the MemoryStream constructor throws, the outer catch
                // absorbs it, and the designer layout stays in place.
                byte[] bt = FormLayouts.Default.InvSelectMulti as byte[];
                MemoryStream ms = new MemoryStream(bt);

                // An empty saved layout means nothing has been stored yet, so the designer layout
                // is left unchanged.
                if (ms.Length > 0) {
                    // Snapshots the designer layout before any column is hidden, so it can be put
                    // back if the saved bytes cannot be read.
                    MemoryStream designLayout = new MemoryStream();
                    gridView1.SaveLayoutToStream(designLayout);

                    // Make all columns hidden
                    foreach (GridColumn col in gridView1.Columns) {
                        col.Visible = false;
                    }

                    // Restore last saved layout, falling back to the designer layout if it cannot be read
                    try {
                        gridView1.RestoreLayoutFromStream(ms);
                    } catch {
                        // SaveLayoutToStream left the position at the end of the stream, so it is
                        // rewound before the designer layout is read back.
                        designLayout.Seek(0, SeekOrigin.Begin);
                        gridView1.RestoreLayoutFromStream(designLayout);
                    }
                }
            } catch {
            }
        }

        private void buttonContinue_Click(object sender, EventArgs e) {
            // The selection must be collected before Close, because closing triggers the layout
            // save and the dialog returning.
            FindSelectedItems();
            Close();
        }

        /// <summary>
        /// Collects ticked entities straight from mInventory and resets each flag to false, so the
        /// entity is not still marked the next time it is shown.
        /// </summary>
        private void FindSelectedItems() {
            // Clear the mStoreitem lists
            mStoreItems.Clear();

            Predicate<Inventory> predFind = delegate(Inventory pItem) { return pItem.isSelected; };
            List<Inventory> foundList = mInventory.FindAll(predFind);

            foreach (Inventory item in foundList) {
                item.isSelected = false;
                mStoreItems.Add(item);
            }
        }

        /// <summary>
        /// Maps the ticked ItemNums from listInvItems back to entities in mInventory. An ItemNum
        /// with no match there is skipped, so both lists must come from the same company and vendor
        /// filter.
        /// </summary>
        private void FindSelectedItems2() {
            // Clear the mStoreitem lists
            mStoreItems.Clear();

            List<long> selectedItemNums = listInvItems.Where(x => x.isSelected).Select(y => y.ItemNum).ToList();

            foreach (long itemNum in selectedItemNums) {
                // Find the inventory model item 
                Inventory foundItem = mInventory.Find(x => x.ItemNum == itemNum);

                if (!cInventory.isNullEntity(foundItem))
                    mStoreItems.Add(foundItem);

            }
        }

        /// <summary>
        /// Reads each ticked wrapper's own Inventory reference, so no lookup in mInventory is
        /// needed.
        /// </summary>
        private void FindSelectedItems3() {
            // Clear the mStoreitem lists
            mStoreItems.Clear();

            List<cInvListItem2> selectedItemNums = listInvItems2.Where(x => x.isSelected).ToList();

            foreach (cInvListItem2 cItem in selectedItemNums) {
                // Find the inventory model item 
                Inventory foundItem = cItem.Inventory;

                if (!cInventory.isNullEntity(foundItem))
                    mStoreItems.Add(foundItem);

            }
        }

        /// <summary>
        /// Clearing here makes ShowForm return an empty list. Closing by the title bar also yields
        /// an empty list, since the constructor created it empty.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e) {
            // Clear the mStoreitem lists
            mStoreItems.Clear();

            Close();
        }

        /// <summary>
        /// Runs on every close path (Continue, Cancel or the title bar), so the layout is saved no
        /// matter how the dialog ends.
        /// </summary>
        private void xInvSelectMulti_FormClosing(object sender, FormClosingEventArgs e) {
            SaveCurrentLayout();
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The single BindingSource between the grid and whichever list a loader binds; the
        /// designer sets it to the Inventory type so columns can be laid out at design time.
        /// </summary>
        private System.Windows.Forms.BindingSource mInventoryBS;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton buttonContinue;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        /// <summary>
        /// The tick column bound to isSelected; unlike most columns here, it does not set AllowEdit
        /// to false, so the user can toggle it.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colisSelected;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription2;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription3;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription4;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartmentName;
        private DevExpress.XtraGrid.Columns.GridColumn colCategoryName;
        private DevExpress.XtraGrid.Columns.GridColumn colVendorName;
        private DevExpress.XtraGrid.Columns.GridColumn colMin;
        private DevExpress.XtraGrid.Columns.GridColumn colMax;
        private DevExpress.XtraGrid.Columns.GridColumn colCost;
        private DevExpress.XtraGrid.Columns.GridColumn colWebSku;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colAttribute;
        private DevExpress.XtraGrid.Columns.GridColumn colAttribute2;
        private DevExpress.XtraGrid.Columns.GridColumn colApi2CartProdIds;
        private DevExpress.XtraGrid.Columns.GridColumn colInvWebFieldId;

        /// <summary>
        /// Disposes the designer's component container, which owns the BindingSource, then lets the
        /// base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: each grid column binds by FieldName, so any list given to mInventoryBS
        /// must expose properties with those names. Only isSelected, Sku, Description,
        /// DepartmentName, CategoryName, VendorName, Cost, WebSku, Size and Attribute start
        /// visible.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.mInventoryBS = new System.Windows.Forms.BindingSource(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colisSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartmentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategoryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVendorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttribute = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttribute2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApi2CartProdIds = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvWebFieldId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonContinue = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // mInventoryBS
            // 
            this.mInventoryBS.DataSource = typeof(Model.Inventory);
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.DataSource = this.mInventoryBS;
            this.gridControl1.Location = new System.Drawing.Point(12, 12);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ShowOnlyPredefinedDetails = true;
            this.gridControl1.Size = new System.Drawing.Size(669, 402);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colisSelected,
            this.colSku,
            this.colDescription,
            this.colDescription2,
            this.colDescription3,
            this.colDescription4,
            this.colDepartmentName,
            this.colCategoryName,
            this.colVendorName,
            this.colMin,
            this.colMax,
            this.colCost,
            this.colWebSku,
            this.colSize,
            this.colAttribute,
            this.colAttribute2,
            this.colApi2CartProdIds,
            this.colInvWebFieldId});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // colisSelected
            // 
            this.colisSelected.FieldName = "isSelected";
            this.colisSelected.MaxWidth = 75;
            this.colisSelected.MinWidth = 75;
            this.colisSelected.Name = "colisSelected";
            this.colisSelected.Visible = true;
            this.colisSelected.VisibleIndex = 0;
            // 
            // colSku
            // 
            this.colSku.FieldName = "Sku";
            this.colSku.Name = "colSku";
            this.colSku.OptionsColumn.AllowEdit = false;
            this.colSku.Visible = true;
            this.colSku.VisibleIndex = 1;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 2;
            // 
            // colDescription2
            // 
            this.colDescription2.FieldName = "Description2";
            this.colDescription2.Name = "colDescription2";
            this.colDescription2.OptionsColumn.AllowEdit = false;
            // 
            // colDescription3
            // 
            this.colDescription3.FieldName = "Description3";
            this.colDescription3.Name = "colDescription3";
            this.colDescription3.OptionsColumn.AllowEdit = false;
            // 
            // colDescription4
            // 
            this.colDescription4.FieldName = "Description4";
            this.colDescription4.Name = "colDescription4";
            this.colDescription4.OptionsColumn.AllowEdit = false;
            // 
            // colDepartmentName
            // 
            this.colDepartmentName.Caption = "Department";
            this.colDepartmentName.FieldName = "DepartmentName";
            this.colDepartmentName.Name = "colDepartmentName";
            this.colDepartmentName.OptionsColumn.AllowEdit = false;
            this.colDepartmentName.Visible = true;
            this.colDepartmentName.VisibleIndex = 3;
            // 
            // colCategoryName
            // 
            this.colCategoryName.Caption = "Category";
            this.colCategoryName.FieldName = "CategoryName";
            this.colCategoryName.Name = "colCategoryName";
            this.colCategoryName.OptionsColumn.AllowEdit = false;
            this.colCategoryName.Visible = true;
            this.colCategoryName.VisibleIndex = 4;
            // 
            // colVendorName
            // 
            this.colVendorName.Caption = "Vendor";
            this.colVendorName.FieldName = "VendorName";
            this.colVendorName.Name = "colVendorName";
            this.colVendorName.OptionsColumn.AllowEdit = false;
            this.colVendorName.Visible = true;
            this.colVendorName.VisibleIndex = 5;
            // 
            // colMin
            // 
            this.colMin.FieldName = "Min";
            this.colMin.Name = "colMin";
            this.colMin.OptionsColumn.AllowEdit = false;
            // 
            // colMax
            // 
            this.colMax.FieldName = "Max";
            this.colMax.Name = "colMax";
            this.colMax.OptionsColumn.AllowEdit = false;
            // 
            // colCost
            // 
            this.colCost.FieldName = "Cost";
            this.colCost.Name = "colCost";
            this.colCost.OptionsColumn.AllowEdit = false;
            this.colCost.Visible = true;
            this.colCost.VisibleIndex = 6;
            // 
            // colWebSku
            // 
            this.colWebSku.FieldName = "WebSku";
            this.colWebSku.Name = "colWebSku";
            this.colWebSku.OptionsColumn.AllowEdit = false;
            this.colWebSku.Visible = true;
            this.colWebSku.VisibleIndex = 7;
            // 
            // colSize
            // 
            this.colSize.FieldName = "Size";
            this.colSize.Name = "colSize";
            this.colSize.OptionsColumn.AllowEdit = false;
            this.colSize.Visible = true;
            this.colSize.VisibleIndex = 8;
            // 
            // colAttribute
            // 
            this.colAttribute.FieldName = "Attribute";
            this.colAttribute.Name = "colAttribute";
            this.colAttribute.OptionsColumn.AllowEdit = false;
            this.colAttribute.Visible = true;
            this.colAttribute.VisibleIndex = 9;
            // 
            // colAttribute2
            // 
            this.colAttribute2.FieldName = "Attribute2";
            this.colAttribute2.Name = "colAttribute2";
            this.colAttribute2.OptionsColumn.AllowEdit = false;
            // 
            // colApi2CartProdIds
            // 
            this.colApi2CartProdIds.FieldName = "Api2CartProdIds";
            this.colApi2CartProdIds.Name = "colApi2CartProdIds";
            // 
            // colInvWebFieldId
            // 
            this.colInvWebFieldId.FieldName = "InvWebFieldId";
            this.colInvWebFieldId.Name = "colInvWebFieldId";
            this.colInvWebFieldId.OptionsColumn.AllowEdit = false;
            // 
            // buttonContinue
            // 
            this.buttonContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonContinue.Location = new System.Drawing.Point(687, 12);
            this.buttonContinue.Name = "buttonContinue";
            this.buttonContinue.Size = new System.Drawing.Size(75, 23);
            this.buttonContinue.TabIndex = 1;
            this.buttonContinue.Text = "Continue";
            this.buttonContinue.Click += new System.EventHandler(this.buttonContinue_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(687, 41);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // xInvSelectMulti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 426);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonContinue);
            this.Controls.Add(this.gridControl1);
            this.Name = "xInvSelectMulti";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xInvSelectMulti";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xInvSelectMulti_FormClosing);
            this.Load += new System.EventHandler(this.xInvSelectMulti_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
