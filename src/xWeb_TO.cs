/*
 * Runs a dialog that turns a list of needed items into inventory transfers from one or more source
 * stores to a single destination store. On load it fills its entity lists, starts a persistence
 * checkpoint, builds one grid row per needed item found in the cached inventory, and loads on-hand
 * quantities for the pivot grid. Choosing a source store fills that store's quantities and sets
 * each row's amount to transfer to the smaller of the amount needed and the amount on hand. Accept
 * writes a header and its details for that source and reduces each row's remaining quantity. It
 * then either saves and closes when nothing remains, or drops finished rows and asks for another
 * store. Cancel rolls back to the checkpoint, and ShowForm returns the static result flag.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using SplashScreen;
using WebOrderModule.Helper_Classes;
using WebOrderModule.Settings;
using DevExpress.XtraPivotGrid;
using AppHelper;
using Model.Origional;

#endregion

namespace WebOrderModule
{
    public class xWeb_TO : XtraForm
    {
        private PersistenceManager mPersMgr;
        /// <summary>
        /// This group is left out of the source-store list and used to look up cInvGroup. ShowForm
        /// may overwrite it after construction but before Load reads it.
        /// </summary>
        private long selectedInvGroupId = ProgramSettings.Default.InvGroupId;
        private EntityList<InvGroup> mInvGroup;
        private EntityList<InvGroup> mInvUsed;
        private EntityList<InvStoreQuantity> mInvStoreQty;
        private EntityList<InvStoreQuantity> mInvQty;
        private EntityList<TransferHeader> mTransferHeader;
        private EntityList<TransferDetail> mTransferDetail;
        private EntityList<TransferHeader> transferHeaderList;
        /// <summary>
        /// Static, so ShowForm can still read it after the form is disposed. Accept sets it to true
        /// only after saving, and Cancel sets it to false.
        /// </summary>
        private static bool aResult = false;

        private CompanyInfo mCompany;
        private InvGroup aInvGroup;
        private InvGroup cInvGroup;
        private TransferHeader mHeader;
        private ArrayList aSOTransfer;
        /// <summary>
        /// Holds cNeededItem objects. The InvGroupId of the first element is used as the
        /// destination for every transfer header.
        /// </summary>
        private ArrayList mNeededItems;
        /// <summary>
        /// Set on load from the first needed item. Accept refuses any source store with this id.
        /// </summary>
        private long destinationStoreID;
        private long? invGroupIdSource = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource mInvGroupBS;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private System.Windows.Forms.BindingSource mSOTransferBS;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colQtyTemp;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private System.Windows.Forms.BindingSource mInvStoreQtyBS;
        private DevExpress.XtraEditors.SimpleButton mAcceptButton;
        private DevExpress.XtraEditors.SimpleButton mCancelButton;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl mNoticeLabel;
        private DevExpress.XtraGrid.Columns.GridColumn colQtyTrans;
        private System.Windows.Forms.BindingSource mInvQtyBS;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldInvName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldItemNumber;
        private DevExpress.XtraPivotGrid.PivotGridField fieldLocationOHQty;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDescription;

        /// <summary>
        /// Only stores the references here; all queries run in the Load handler, so a group id set
        /// by ShowForm is already in place when they run.
        /// </summary>
        public xWeb_TO(PersistenceManager passedin, ArrayList pNeededItems, CompanyInfo aCompany)
        {
            InitializeComponent();
            mPersMgr = passedin;
            mNeededItems = pNeededItems;
            mCompany = aCompany;

            this.Text = ProgramSettings.Default.ProgramName;
            this.Text = this.Text + " - Create Transfers";
        }

        /// <summary>
        /// ConfigureBindingSources must run before LoadData, because it creates the lists that
        /// LoadData fills. The checkpoint is begun before any transfer entities exist, so Cancel
        /// can roll back everything Accept creates.
        /// </summary>
        private void xSO_TO_Load(object sender, EventArgs e)
        {
            ConfigureBindingSources();
            LoadData();
            mPersMgr.BeginCheckpoint();

            LoadSOTransfer();
            LoadInvQty();

            // Needs at least one needed item; its InvGroupId becomes the destination store.
            cNeededItem itm = mNeededItems[0] as cNeededItem;

            destinationStoreID = (long)itm.InvGroupId;
        }

        /// <summary>
        /// Creates fresh lists and binds three of them to the form's binding sources. mInvUsed and
        /// the transfer header and detail lists are not bound to any control.
        /// </summary>
        private void ConfigureBindingSources()
        {
            mInvGroup = new EntityList<InvGroup>();
            mInvGroupBS.DataSource = mInvGroup;

            mInvUsed = new EntityList<InvGroup>();

            mInvStoreQty = new EntityList<InvStoreQuantity>();
            mInvStoreQtyBS.DataSource = mInvStoreQty;

            mInvQty = new EntityList<InvStoreQuantity>();
            mInvQtyBS.DataSource = mInvQty;

            mTransferHeader = new EntityList<TransferHeader>();
            mTransferDetail = new EntityList<TransferDetail>();
            transferHeaderList = new EntityList<TransferHeader>();
        }

        /// <summary>
        /// The source-store list is read from the cache only and excludes selectedInvGroupId.
        /// Transfer headers for the company are fetched from the data source, which also places
        /// them in the cache that GetNewTransferNum later queries with CacheOnly.
        /// </summary>
        private void LoadData()
        {
            #region // *** inv groups to sell item ***
            RdbQuery bldrG = new RdbQuery(typeof(InvGroup));
            bldrG.AddClause(InvGroup.CompanyCodeEntityColumn, EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            bldrG.AddClause(InvGroup.InvGroupIdEntityColumn, EntityQueryOp.NE, selectedInvGroupId);
            mInvGroup.ReplaceRange(mPersMgr.GetEntities<InvGroup>(bldrG, QueryStrategy.CacheOnly));
            #endregion

            RdbQuery tf = new RdbQuery(typeof(TransferHeader));
            tf.AddClause(TransferHeader.CompanyCodeEntityColumn, EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            transferHeaderList.ReplaceRange(mPersMgr.GetEntities<TransferHeader>(tf, QueryStrategy.DataSourceThenCache));

            #region // *** inv group where sale ***
            RdbQuery bldr = new RdbQuery(typeof(InvGroup));
            bldr.AddClause(InvGroup.CompanyCodeEntityColumn, EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            bldr.AddClause(InvGroup.InvGroupIdEntityColumn, EntityQueryOp.EQ, selectedInvGroupId);
            cInvGroup = mPersMgr.GetEntity<InvGroup>(bldr, QueryStrategy.CacheOnly);
            #endregion
        }

        /// <summary>
        /// A null invGroupId keeps the default from ProgramSettings. The id must be set before
        /// ShowDialog, because that call raises Load, which runs the queries.
        /// </summary>
        public static bool ShowForm(PersistenceManager mPersMgr, ArrayList pNeededItems, CompanyInfo aCompany, long? invGroupId = null)
        {
            var frm = new xWeb_TO(mPersMgr, pNeededItems, aCompany);
            if (invGroupId != null) frm.selectedInvGroupId = invGroupId ?? 0;

            DialogResult aDialog = frm.ShowDialog();
            frm.Dispose();

            return aResult;
        }

        #region *** LoadSOTransfer ***

        /// <summary>
        /// Builds one cWebTransfer per needed item, matched by ItemNum against cached Inventory.
        /// Items with no match get no row, so sPosition holds the index in mNeededItems rather than
        /// the grid row. For example, if only items 0 and 2 match, the grid has two rows with
        /// sPosition 0 and 2. QtyTemp and invPosition stay at 0 and -1 until a store is chosen.
        /// </summary>
        private void LoadSOTransfer()
        {
            for (int i = 0; i < mNeededItems.Count; ++i)
            {
                cWebTransfer aSOItem = new cWebTransfer();
                cNeededItem aItem = (cNeededItem)mNeededItems[i];

                aSOItem.sPosition = i;
                aSOItem.invPosition = -1;

                EntityList<Inventory> mInvC = new EntityList<Inventory>();
                RdbQuery bldrC = new RdbQuery(typeof(Inventory));
                bldrC.AddClause(Inventory.CompanyCodeEntityColumn, EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
                bldrC.AddClause(Inventory.ItemNumEntityColumn, EntityQueryOp.EQ, aItem.ItemNum);
                mInvC.AddRange(mPersMgr.GetEntities<Inventory>(bldrC, QueryStrategy.CacheOnly));
                if (mInvC.Count > 0)
                {
                    aSOItem.Sku = mInvC[0].Sku;
                    aSOItem.ItemNum = mInvC[0].ItemNum;
                    aSOItem.Quantity = aItem.Quantity;
                    aSOItem.QtyTemp = 0;
                    aSOItem.Description = mInvC[0].Description2;
                    aSOItem.Category = mInvC[0].CategoryName;
                    aSOItem.Department = mInvC[0].DepartmentName;

                    mSOTransferBS.Add(aSOItem);
                }            
            }
        }

        /// <summary>
        /// Keeps only rows whose Quantity is still above zero. The rows are copied out first
        /// because the binding source is cleared before they are added back. For example, rows with
        /// quantities 3, 0 and 2 leave two rows, 3 and 2, in the same order.
        /// </summary>
        private void FilterSOTransfer()
        {
            aSOTransfer = new ArrayList();

            for (int i = 0; i < mSOTransferBS.Count; ++i)
            {
                if (((cWebTransfer)mSOTransferBS[i]).Quantity > 0)
                {
                    aSOTransfer.Add((cWebTransfer)mSOTransferBS[i]);
                }
            }

            mSOTransferBS.Clear();

            for (int i = 0; i < aSOTransfer.Count; ++i)
            {
                mSOTransferBS.Add((cWebTransfer)aSOTransfer[i]);
            }
        }
        #endregion

        #region *** Load Source Store ***
        //select store to pull items.
        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // EditValue is the selected group's InvGroupId, because the lookup's ValueMember is
            // InvGroupId. Quantities must be loaded before SetQtyOnHand, which searches them.
            invGroupIdSource = cConvert.ToInt64Var(lookUpEdit1.EditValue);
            aInvGroup = Helper_Classes.cInvGroup.getSingle(mPersMgr, invGroupIdSource, QueryStrategy.CacheOnly);
            LoadStoreQuantities();

            SetQtyOnHand();
            mNoticeLabel.Visible = false;
            this.Refresh();
        }

        /// <summary>
        /// Copies the chosen group's store quantities into the list behind mInvStoreQtyBS,
        /// replacing those of any store picked before. aInvGroup must be set first.
        /// </summary>
        private void LoadStoreQuantities()
        {
            mInvStoreQty.Clear();

            for (int i = 0; i < aInvGroup.InvStoreQuantities.Count; ++i)
            {
                mInvStoreQty.Add(aInvGroup.InvStoreQuantities[i]);
            }
        }

        /// <summary>
        /// Query EntityManager with In clause of ItemNum's in mNeededItems, 
        /// to get Quantity on Hand over all Store Locations
        /// </summary>
        private void LoadInvQty()
        {
            // Loads quantities for every needed item across all store locations into the list
            // behind the pivot grid. The store rows are matched by item number only, and a
            // repeated item number just repeats a value in the In list.
            ArrayList aList = new ArrayList();

            foreach (cNeededItem aItem in mNeededItems)
            {
                aList.Add(aItem.ItemNum);
            }

            RdbQuery bldr = new RdbQuery(typeof(InvStoreQuantity));
            bldr.AddClause(InvStoreQuantity.ItemNumEntityColumn, EntityQueryOp.In, aList);
            mInvQty.ReplaceRange(mPersMgr.GetEntities<InvStoreQuantity>(bldr, cCompany.StrategyVar(mPersMgr)));

        }

        /// <summary>
        /// For each row, finds the item in the selected store by ItemNum and sets QtyTrans to the
        /// smaller of the remaining Quantity and the on-hand quantity. For example, a need of 5
        /// with 3 on hand gives 3, and a need of 2 with 7 on hand gives 2. An item the store does
        /// not carry gets zero for both values. A negative on-hand quantity gives a negative
        /// QtyTrans, which CreateTransferDetail skips.
        /// </summary>
        private void SetQtyOnHand()
        {
            for (int i = 0; i < mSOTransferBS.Count; ++i)
            {
                long aItem = ((cWebTransfer)mSOTransferBS[i]).ItemNum;
                int itmInv = mInvStoreQtyBS.Find("ItemNum", aItem);
                if (itmInv >= 0)
                {
                    ((cWebTransfer)mSOTransferBS[i]).invPosition = itmInv;
                    ((cWebTransfer)mSOTransferBS[i]).QtyTemp = ((InvStoreQuantity)mInvStoreQtyBS[itmInv]).LocationOHQty.Value;

                    //decide qty to transfer
                    if (((cWebTransfer)mSOTransferBS[i]).Quantity > ((cWebTransfer)mSOTransferBS[i]).QtyTemp)
                    {
                        ((cWebTransfer)mSOTransferBS[i]).QtyTrans = ((cWebTransfer)mSOTransferBS[i]).QtyTemp;
                    }
                    else
                    {
                        ((cWebTransfer)mSOTransferBS[i]).QtyTrans = ((cWebTransfer)mSOTransferBS[i]).Quantity;
                    }                    
                }
                else
                {
                    ((cWebTransfer)mSOTransferBS[i]).invPosition = -1;
                    ((cWebTransfer)mSOTransferBS[i]).QtyTemp = 0;
                    ((cWebTransfer)mSOTransferBS[i]).QtyTrans = 0;
                }
            }
        }
        #endregion

        #region *** Loop through inv groups and items until complete ***
        /// <summary>
        /// Each successful Accept writes one transfer from the selected store. Saving happens only
        /// once every row is fully covered. Otherwise finished rows are removed and aInvGroup is
        /// cleared, so the next Accept needs a new store selection.
        /// </summary>
        private void mAcceptButton_Click(object sender, EventArgs e)
        {
            if (aInvGroup == null)
            {
                string aText = "You must select a store to transfer from.";
                XtraMessageBox.Show(aText);
            }
            else
            {

                if (aInvGroup.InvGroupId == destinationStoreID)
                {
                    string storeName = aInvGroup.DisplayName;
                    string aText = "You can not select " + storeName + " since it will be the destination.";
                    XtraMessageBox.Show(aText);
                    return;
                }

                mInvUsed.Add(aInvGroup);
                CreateTransfer();
                if (CheckRemainingQty())
                {
                    cPersistenceHelper.SaveAllChanges_General(mPersMgr, 5);
                    aResult = true;
                    this.Close();
                }
                else
                {
                    FilterSOTransfer();
                    aInvGroup = null;
                    mNoticeLabel.Visible = true;
                }
            }
        }

        /// <summary>
        /// Adds up the remaining Quantity of all rows, which CreateTransferDetail has just reduced.
        /// Returns true only when the total is zero or less; for example, rows needing 3 and 2 that
        /// were both fully transferred add up to 0.
        /// </summary>
        private bool CheckRemainingQty()
        {
            long aSum = 0;
            for (int i = 0; i < mSOTransferBS.Count; ++i)
            {
                aSum = aSum + ((cWebTransfer)mSOTransferBS[i]).Quantity;
            }
            if (aSum > 0)
            {
                return false;
            }
            else { return true;}

        }
        #endregion
        #region *** Create transfer ***

        /// <summary>
        /// The header is created first, because each detail takes its TransferId from mHeader.
        /// </summary>
        private void CreateTransfer()
        {
            CreateTransferHeader();
            for (int i = 0; i < mSOTransferBS.Count; ++i)
            {
                CreateTransferDetail(((cWebTransfer)mSOTransferBS[i]));
            }
        }

        /// <summary>
        /// The source is the selected store and the destination is the first needed item's
        /// InvGroupId. If the header list is missing, ConfigureBindingSources recreates every list
        /// and rebinds the binding sources, not only this list.
        /// </summary>
        private void CreateTransferHeader()
        {
            if (mTransferHeader == null)
            {
                ConfigureBindingSources();
            }
            else { }

            string currentStoreNum = ProgramSettings.Default.CurrentStoreNum;
            long aCompanyCode = CommonUser.CurrentUser.CompanyCode.Value;
            long aEmployeeID = CommonUser.CurrentUser.EmployeeId;
            cNeededItem tempItem = mNeededItems[0] as cNeededItem;
            long destID = Convert.ToInt64(tempItem.InvGroupId);

            TransferHeader aHeader = TransferHeader.Create(mPersMgr, currentStoreNum, aCompanyCode, aEmployeeID, aInvGroup.InvGroupId, destID);

            aHeader.TransferNum = GetNewTransferNum();

            mTransferHeader.Add(aHeader);
            mHeader = aHeader;
        }


        private void CreateTransferHeader2()
        {
            if (mTransferHeader == null) mTransferHeader = new EntityList<TransferHeader>();

            string currentStoreNum = ProgramSettings.Default.CurrentStoreNum;
            long aCompanyCode = cCompany.CompanyCode ?? 0;
            long aEmployeeID = cEmployee.EmployeeId ?? 0;

            TransferHeader aHeader = TransferHeader.Create(mPersMgr, currentStoreNum, aCompanyCode, aEmployeeID, invGroupIdSource ?? 0, destinationStoreID);

        }

        /// <summary>
        /// Create TransferNum format: StoreNum + (1000 + count of transfers for the store), raised above the highest existing number
        /// </summary>
        /// <returns></returns>
        private string GetNewTransferNum()
        {
            string aNewTransferNum = "";

            try
            {

                EntityList<CompanyLocation> CompLoc = new EntityList<CompanyLocation>();
                RdbQuery bldr = new RdbQuery(typeof(CompanyLocation));
                bldr.AddClause(CompanyLocation.CompanyCodeEntityColumn, EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
                bldr.AddClause(CompanyLocation.LocationIdEntityColumn, EntityQueryOp.EQ, ProgramSettings.Default.CurrentStoreNum);

                CompLoc.ReplaceRange(mPersMgr.GetEntities<CompanyLocation>(bldr));

                if (CompLoc.Count > 0)
                {
                    EntityList<TransferHeader> TheaderList = new EntityList<TransferHeader>();
                    RdbQuery bldrT = new RdbQuery(typeof(TransferHeader));
                    bldrT.AddClause(TransferHeader.TransferNumEntityColumn, EntityQueryOp.StartsWith, CompLoc[0].StoreNum.Trim());

                    TheaderList.ReplaceRange(mPersMgr.GetEntities<TransferHeader>(bldrT, QueryStrategy.CacheOnly));

                    aNewTransferNum = aNewTransferNum + CompLoc[0].StoreNum.Trim();

                    long CurrNum = TheaderList.Count + 1000;
                    aNewTransferNum = aNewTransferNum + CurrNum.ToString();
                    long highnum = CurrNum;

                    foreach (TransferHeader ae in TheaderList)
                    {
                        string currstr = ae.TransferNum.Substring(CompLoc[0].StoreNum.Trim().Length);
                        long currnum = cConvert.ToInt64(currstr);

                        if (currnum >= highnum)
                        {
                            highnum = currnum + 1;
                        }
                    }
                    if (highnum > CurrNum)
                    {
                        aNewTransferNum = CompLoc[0].StoreNum.Trim();
                        aNewTransferNum = aNewTransferNum + highnum.ToString();
                    }
                }
            }
            catch { }

            return aNewTransferNum;
        }

        private string GetNewTransferNum2()
        {
            string aNewTransferNum = "";
            try
            {
            }
            catch (Exception aEx)
            {
                cDebug.log_ExMessage(aEx, "xWeb_TO GetNewTransferNum2"); }

            return aNewTransferNum;
        }


        /// <summary>
        /// Writes a detail only for a positive QtyTrans and then lowers the row's Quantity by that
        /// amount. For example, a Quantity of 5 with QtyTrans of 3 leaves 2, which
        /// CheckRemainingQty and FilterSOTransfer act on.
        /// </summary>
        private void CreateTransferDetail(cWebTransfer aItem)
        {
            if (mTransferDetail == null)
            {
                ConfigureBindingSources();
            }
            else { }

            long aCompanyCode = CommonUser.CurrentUser.CompanyCode.Value;
            long aTransfQty = 0;
            aTransfQty = aItem.QtyTrans;
            if (aTransfQty > 0)
            {

                TransferDetail aTransfDetail = TransferDetail.Create(mPersMgr, aCompanyCode, aItem.ItemNum, aTransfQty);
                aTransfDetail.TransferId = mHeader.TransferId;
                mTransferDetail.Add(aTransfDetail);
                aItem.Quantity = aItem.Quantity - aTransfQty;
            }
        }
        
        #endregion

        #region *** Cancel changes ***
        /// <summary>
        /// Rolls back to the checkpoint begun in Load, which discards every header and detail
        /// created by earlier Accepts in this dialog.
        /// </summary>
        private void mCancelButton_Click(object sender, EventArgs e)
        {
            mPersMgr.RollbackCheckpoint();
            aResult = false;
            this.Close();
        }
        #endregion

        /// <summary>
        /// Disposes the designer container, which owns the binding sources created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The item grid is created hidden, so the pivot grid, which shows on-hand quantity per
        /// location and item, is the visible table. The lookup shows DisplayName and returns
        /// InvGroupId.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraPivotGrid.PivotGridStyleFormatCondition pivotGridStyleFormatCondition1 = new DevExpress.XtraPivotGrid.PivotGridStyleFormatCondition();
            this.fieldLocationOHQty = new DevExpress.XtraPivotGrid.PivotGridField();
            this.mInvGroupBS = new System.Windows.Forms.BindingSource(this.components);
            this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.mSOTransferBS = new System.Windows.Forms.BindingSource(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQtyTemp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQtyTrans = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mInvStoreQtyBS = new System.Windows.Forms.BindingSource(this.components);
            this.mAcceptButton = new DevExpress.XtraEditors.SimpleButton();
            this.mCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.mNoticeLabel = new DevExpress.XtraEditors.LabelControl();
            this.mInvQtyBS = new System.Windows.Forms.BindingSource(this.components);
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.fieldInvName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldItemNumber = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldDescription = new DevExpress.XtraPivotGrid.PivotGridField();
            ((System.ComponentModel.ISupportInitialize)(this.mInvGroupBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSOTransferBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvStoreQtyBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvQtyBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // fieldLocationOHQty
            // 
            this.fieldLocationOHQty.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldLocationOHQty.AreaIndex = 0;
            this.fieldLocationOHQty.FieldName = "LocationOHQty";
            this.fieldLocationOHQty.Name = "fieldLocationOHQty";
            // 
            // mInvGroupBS
            // 
            this.mInvGroupBS.DataSource = typeof(Model.InvGroup);
            // 
            // lookUpEdit1
            // 
            this.lookUpEdit1.Location = new System.Drawing.Point(13, 76);
            this.lookUpEdit1.Name = "lookUpEdit1";
            this.lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "DisplayName", 67, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lookUpEdit1.Properties.DataSource = this.mInvGroupBS;
            this.lookUpEdit1.Properties.DisplayMember = "DisplayName";
            this.lookUpEdit1.Properties.NullText = "Select Inventory Location....";
            this.lookUpEdit1.Properties.ValueMember = "InvGroupId";
            this.lookUpEdit1.Size = new System.Drawing.Size(194, 20);
            this.lookUpEdit1.TabIndex = 0;
            this.lookUpEdit1.EditValueChanged += new System.EventHandler(this.lookUpEdit1_EditValueChanged);
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.DataSource = this.mSOTransferBS;
            this.gridControl1.Location = new System.Drawing.Point(12, 234);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(195, 320);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.Visible = false;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCategory,
            this.colQtyTemp,
            this.colQuantity,
            this.colDescription,
            this.colSku,
            this.colQtyTrans});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colCategory
            // 
            this.colCategory.Caption = "Category";
            this.colCategory.FieldName = "Category";
            this.colCategory.Name = "colCategory";
            this.colCategory.OptionsColumn.AllowEdit = false;
            this.colCategory.Visible = true;
            this.colCategory.VisibleIndex = 2;
            // 
            // colQtyTemp
            // 
            this.colQtyTemp.Caption = "Qty on hand";
            this.colQtyTemp.FieldName = "QtyTemp";
            this.colQtyTemp.Name = "colQtyTemp";
            this.colQtyTemp.OptionsColumn.AllowEdit = false;
            this.colQtyTemp.Visible = true;
            this.colQtyTemp.VisibleIndex = 4;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "Quantity";
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.AllowEdit = false;
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 3;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            // 
            // colSku
            // 
            this.colSku.Caption = "Item Num";
            this.colSku.FieldName = "Sku";
            this.colSku.Name = "colSku";
            this.colSku.OptionsColumn.AllowEdit = false;
            this.colSku.Visible = true;
            this.colSku.VisibleIndex = 0;
            // 
            // colQtyTrans
            // 
            this.colQtyTrans.Caption = "Qty to Trans";
            this.colQtyTrans.FieldName = "QtyTrans";
            this.colQtyTrans.Name = "colQtyTrans";
            this.colQtyTrans.Visible = true;
            this.colQtyTrans.VisibleIndex = 5;
            // 
            // mInvStoreQtyBS
            // 
            this.mInvStoreQtyBS.DataSource = typeof(Model.InvStoreQuantity);
            // 
            // mAcceptButton
            // 
            this.mAcceptButton.Location = new System.Drawing.Point(132, 130);
            this.mAcceptButton.Name = "mAcceptButton";
            this.mAcceptButton.Size = new System.Drawing.Size(75, 23);
            this.mAcceptButton.TabIndex = 2;
            this.mAcceptButton.Text = "Accept";
            this.mAcceptButton.Click += new System.EventHandler(this.mAcceptButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.Location = new System.Drawing.Point(132, 160);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(75, 23);
            this.mCancelButton.TabIndex = 3;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 56);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(80, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Select Inventory";
            // 
            // mNoticeLabel
            // 
            this.mNoticeLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.mNoticeLabel.Location = new System.Drawing.Point(12, 189);
            this.mNoticeLabel.Name = "mNoticeLabel";
            this.mNoticeLabel.Size = new System.Drawing.Size(161, 39);
            this.mNoticeLabel.TabIndex = 5;
            this.mNoticeLabel.Text = "Items Remaining.\r\nSelect another Inventory location\r\nto create another transfer.";
            this.mNoticeLabel.Visible = false;
            // 
            // mInvQtyBS
            // 
            this.mInvQtyBS.DataSource = typeof(Model.InvStoreQuantity);
            // 
            // pivotGridControl1
            // 
            this.pivotGridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pivotGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pivotGridControl1.DataSource = this.mInvQtyBS;
            this.pivotGridControl1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.fieldInvName,
            this.fieldItemNumber,
            this.fieldLocationOHQty,
            this.fieldDescription});
            pivotGridStyleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Greater;
            pivotGridStyleFormatCondition1.Field = this.fieldLocationOHQty;
            pivotGridStyleFormatCondition1.FieldName = "fieldLocationOHQty";
            pivotGridStyleFormatCondition1.Value1 = 0;
            this.pivotGridControl1.FormatConditions.AddRange(new DevExpress.XtraPivotGrid.PivotGridStyleFormatCondition[] {
            pivotGridStyleFormatCondition1});
            this.pivotGridControl1.Location = new System.Drawing.Point(213, 12);
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.Size = new System.Drawing.Size(530, 542);
            this.pivotGridControl1.TabIndex = 6;
            // 
            // fieldInvName
            // 
            this.fieldInvName.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldInvName.AreaIndex = 0;
            this.fieldInvName.FieldName = "InvName";
            this.fieldInvName.Name = "fieldInvName";
            // 
            // fieldItemNumber
            // 
            this.fieldItemNumber.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldItemNumber.AreaIndex = 0;
            this.fieldItemNumber.FieldName = "ItemNumber";
            this.fieldItemNumber.Name = "fieldItemNumber";
            // 
            // fieldDescription
            // 
            this.fieldDescription.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldDescription.AreaIndex = 1;
            this.fieldDescription.FieldName = "Description";
            this.fieldDescription.Name = "fieldDescription";
            // 
            // xWeb_TO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 566);
            this.ControlBox = false;
            this.Controls.Add(this.pivotGridControl1);
            this.Controls.Add(this.mNoticeLabel);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mAcceptButton);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.lookUpEdit1);
            this.Name = "xWeb_TO";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xSO_TO";
            this.Load += new System.EventHandler(this.xSO_TO_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mInvGroupBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSOTransferBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvStoreQtyBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvQtyBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
