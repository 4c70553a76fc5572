/*
 * Settings dialog for choosing which web store service the program uses and editing that service's
 * options. Api2Cart site credentials are persisted entities edited in a grid. The Api2Cart flags
 * and timer, and the AspDotNetStorefront address, login, flags, timer and security protocol, live
 * in WsiSettings. On load the dialog fills the service combo, loads both tabs and then begins a
 * persistence checkpoint. Cancel rolls back to that checkpoint. Save writes the chosen service's
 * settings, records the service name and saves all entity changes. The new-order check box and the
 * timer spin edit each appear on both tabs, and handlers mirror them so both tabs show one value.
 */
namespace WebOrderModule
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using IdeaBlade.Persistence;
    using IdeaBlade.Persistence.Rdb;
    using Model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using WebOrderModule.Api2Cart;
    using WebOrderModule.Helper_Classes;
    using WebOrderModule.Settings;
    using WebOrderModule.Technician;

    /// <summary>
    /// The tab headers are hidden at load, so the service combo is the only way to switch pages.
    /// </summary>
    public class xWebApiSetup : XtraForm
    {
        /// <summary>
        /// The caller owns this manager. The dialog begins a checkpoint on it at load, then either
        /// rolls back to it or saves through it.
        /// </summary>
        private PersistenceManager mPersMgr;
        /// <summary>
        /// A fresh list is built by each Api2Cart_Load. It backs mApiCredBS and therefore the grid,
        /// and rows added through Add go into it.
        /// </summary>
        private EntityList<Api2CartCred> mApiCred;
        private List<a2cSiteType> mSiteType;
        private SimpleButton mCancelButton;
        private SimpleButton mSaveButton;
        private ComboBoxEdit comboWebService;
        private LabelControl labelControl1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabNone;
        private DevExpress.XtraTab.XtraTabPage tabApi2Cart;
        private DevExpress.XtraTab.XtraTabPage tabAspDotNetStorefront;
        private CheckEdit checkQuantityUpdate;
        private CheckEdit checkProductUpdate;
        private CheckEdit checkEnableOrderUpdateQuery;
        private CheckEdit checkEnableNewOrderQuery;
        private LabelControl labelControl2;
        private SpinEdit mAsyncTimer_SE;
        private LabelControl labelHashedPassword;
        private LabelControl labelUsername;
        private LabelControl labelWebAddress;
        private TextEdit mHashedPassword_TE;
        private TextEdit mUsername_TE;
        private TextEdit mWsiAddress_TE;
        private SimpleButton buttonApi2CartAdd;
        private GridControl mApiCredGC;
        private DevExpress.XtraGrid.Views.Grid.GridView mApiCredGV;
        private GridColumn colName;
        private GridColumn colApiKey;
        private GridColumn colStoreKey;
        private GridColumn colCartType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private GridColumn colInactive;
        private BindingSource mApiCredBS;
        private BindingSource mSiteTypeBS;
        private GridColumn colLastTimeStamp;
        /// <summary>
        /// Add stays enabled only while there are fewer rows than this. Rows already in the store
        /// are all loaded even when there are more, in which case Add is simply disabled.
        /// </summary>
        private int Api2Cart_SiteLimit = 10;
        private SimpleButton buttonApi2CartTest;
        private SimpleButton buttonA2cGetShippingMethods;
        private CheckEdit checkA2CUpdateOrder;
        private CheckEdit checkA2CShippedOnly;
        private CheckEdit checkA2CAutoProcess;
        private CheckEdit checkA2CAutoAssign;
        private CheckEdit checkEnableNewOrderQuery2;
        private LabelControl labelControl3;
        private SpinEdit mAsyncTimer_SE2;
        private SimpleButton buttonApi2CartErrorList;
        private LabelControl labelControl4;
        private ComboBoxEdit comboSecurityProtocol;
        private CheckEdit checkA2CUpdateQty;
        private CheckEdit checkA2cPullFormWebsiteOnly;
        private GridColumn colId;
        private IContainer components = null;

        /// <summary>
        /// mPersMgr is assigned after InitializeComponent. It is first used when the Load event
        /// runs Api2Cart_Load.
        /// </summary>
        public xWebApiSetup(PersistenceManager pPersMgr)
        {
            this.InitializeComponent();
            this.Text = "RealTimePOS";
            this.mPersMgr = pPersMgr;
        }

        private void AspDotNetStorefront_Load()
        {
            this.mWsiAddress_TE.Text = WsiSettings.Default.WebAddress;
            this.mUsername_TE.Text = WsiSettings.Default.Username;
            this.mHashedPassword_TE.Text = WsiSettings.Default.HashedPassword;
            long asyncTimer = WsiSettings.Default.AsyncTimer;
            // AsyncTimer holds minutes × 600. The division by 10 is integer division before the
            // conversion to decimal, so 3005 becomes 300 and then 5 minutes.
            decimal minutes = asyncTimer / 10L;
            minutes /= 60;
            this.mAsyncTimer_SE.Text = minutes.ToString();
            this.checkEnableNewOrderQuery.Checked = WsiSettings.Default.EnableNewOrderQuery;
            this.checkEnableOrderUpdateQuery.Checked = WsiSettings.Default.EnableOrderUpdateQuery;
            this.checkProductUpdate.Checked = WsiSettings.Default.EnableProductUpdateQuery;
            this.checkQuantityUpdate.Checked = WsiSettings.Default.EnableUpdateQtyQuery;
            // The three choices are added on each call, and this method runs once per Load. The
            // combo keeps its text editor enabled, so a saved value outside the list is still
            // shown.
            this.comboSecurityProtocol.Properties.Items.Add("TLS 1.0");
            this.comboSecurityProtocol.Properties.Items.Add("TLS 1.1");
            this.comboSecurityProtocol.Properties.Items.Add("TLS 1.2");
            this.comboSecurityProtocol.Text = WsiSettings.Default.aspdnsSecurity;
        }

        private void AspDotNetStorefront_Save()
        {
            WsiSettings.Default.WebAddress = this.mWsiAddress_TE.Text;
            WsiSettings.Default.Username = this.mUsername_TE.Text;
            // StorePassword returns the box text exactly as typed, and that text is what gets
            // saved.
            WsiSettings.Default.HashedPassword = this.StorePassword();
            // This reverses the load conversion: 5 minutes × 60 × 10 gives 3000. Convert.ToInt64
            // rounds any fractional result.
            decimal tenths = cConvert.ToDecimal(this.mAsyncTimer_SE.Text) * 60M;
            tenths *= 10M;
            long asyncTimer = Convert.ToInt64(tenths);
            // Values not above AsyncTimerMin are raised to it. For example, if the minimum were
            // 3000 and 0.5 minutes gave 300, 3000 would be stored.
            if (asyncTimer > WsiSettings.Default.AsyncTimerMin)
            {
                WsiSettings.Default.AsyncTimer = asyncTimer;
            }
            else
            {
                WsiSettings.Default.AsyncTimer = WsiSettings.Default.AsyncTimerMin;
            }
            WsiSettings.Default.EnableNewOrderQuery = this.checkEnableNewOrderQuery.Checked;
            WsiSettings.Default.EnableOrderUpdateQuery = this.checkEnableOrderUpdateQuery.Checked;
            WsiSettings.Default.EnableProductUpdateQuery = this.checkProductUpdate.Checked;
            WsiSettings.Default.EnableUpdateQtyQuery = this.checkQuantityUpdate.Checked;
            WsiSettings.Default.aspdnsSecurity = this.comboSecurityProtocol.Text;
            WsiSettings.Default.Save();
        }

        private void Api2Cart_Add()
        {
            int siteNumber = this.mApiCred.Count + 1;
            // The new site's name uses count + 1, so with 3 rows it becomes "New Site 4". The row
            // exists only in the manager's cache until the Save button persists it.
            Api2CartCred item = Api2CartCred.Create(this.mPersMgr, 0L);
            item.Name = $"New Site {siteNumber}";
            this.mApiCred.Add(item);
            this.buttonApi2CartAdd.Enabled = this.mApiCred.Count < this.Api2Cart_SiteLimit;
        }

        private void Api2Cart_Load()
        {
            long asyncTimer = WsiSettings.Default.AsyncTimer;
            decimal minutes = asyncTimer / 10L;
            minutes /= 60M;
            this.mAsyncTimer_SE2.Text = minutes.ToString();
            // The list is rebuilt and rebound on every call, so the grid shows the query result.
            this.mApiCred = new EntityList<Api2CartCred>();
            this.mApiCredBS.DataSource = this.mApiCred;
            RdbQuery query = new RdbQuery(typeof(Api2CartCred));
            // The query has no filter, so every stored Api2CartCred entity is loaded, inactive
            // ones included.
            this.mApiCred.ReplaceRange(this.mPersMgr.GetEntities<Api2CartCred>(query, QueryStrategy.Normal));
            foreach (Api2CartCred cred in this.mApiCred)
            {
                // A null ApiKey makes Trim throw, and the empty catch skips that row. The trimming
                // runs before xWebApiSetup_Load begins its checkpoint.
                try
                {
                    string apiKey = cred.ApiKey;
                    string trimmedKey = apiKey.Trim();
                    if (apiKey != trimmedKey)
                    {
                        cred.ApiKey = trimmedKey;
                    }
                }
                catch
                {
                }
            }
            // This list supplies the CartType lookup editor, which stores CartId and shows
            // SiteType.
            this.mSiteType = a2cSiteType.BuildList();
            this.mSiteTypeBS.DataSource = this.mSiteType;
            // Add is disabled once the count reaches Api2Cart_SiteLimit (10). Api2Cart_Add repeats
            // this check after each Add.
            this.buttonApi2CartAdd.Enabled = this.mApiCred.Count < this.Api2Cart_SiteLimit;
            // This writes the AspDotNetStorefront tab's check box. Its EditValueChanged handler
            // then copies the value to checkEnableNewOrderQuery2 on this tab.
            this.checkEnableNewOrderQuery.Checked = WsiSettings.Default.EnableNewOrderQuery;
            this.checkA2CUpdateOrder.Checked = WsiSettings.Default.a2cUpdateOrder;
            this.checkA2CAutoAssign.Checked = WsiSettings.Default.a2cAutoAssign;
            this.checkA2CAutoProcess.Checked = WsiSettings.Default.a2cAutoProcess;
            this.checkA2CShippedOnly.Checked = WsiSettings.Default.a2cShippedOnly;
            this.checkA2CUpdateQty.Checked = WsiSettings.Default.a2cUpdateQty;
            this.checkA2cPullFormWebsiteOnly.Checked = WsiSettings.Default.a2cPullFromWebsiteOnly;
        }

        private void Api2Cart_Save()
        {
            // mAsyncTimer_SE2 is read here, but it mirrors mAsyncTimer_SE, so both save paths
            // compute the same AsyncTimer.
            decimal tenths = cConvert.ToDecimal(this.mAsyncTimer_SE2.Text) * 60M;
            tenths *= 10M;
            long asyncTimer = Convert.ToInt64(tenths);
            if (asyncTimer > WsiSettings.Default.AsyncTimerMin)
            {
                WsiSettings.Default.AsyncTimer = asyncTimer;
            }
            else
            {
                WsiSettings.Default.AsyncTimer = WsiSettings.Default.AsyncTimerMin;
            }
            WsiSettings.Default.EnableNewOrderQuery = this.checkEnableNewOrderQuery.Checked;
            WsiSettings.Default.a2cUpdateOrder = this.checkA2CUpdateOrder.Checked;
            WsiSettings.Default.a2cAutoAssign = this.checkA2CAutoAssign.Checked;
            WsiSettings.Default.a2cAutoProcess = this.checkA2CAutoProcess.Checked;
            WsiSettings.Default.a2cShippedOnly = this.checkA2CShippedOnly.Checked;
            WsiSettings.Default.a2cUpdateQty = this.checkA2CUpdateQty.Checked;
            WsiSettings.Default.a2cPullFromWebsiteOnly = this.checkA2cPullFormWebsiteOnly.Checked;
            WsiSettings.Default.Save();
        }

        private void buttonA2cGetShippingMethods_Click(object sender, EventArgs e)
        {
            // The count shown is whatever a2cInterface.getShippingMethods returns for this
            // manager.
            int count = a2cInterface.getShippingMethods(this.mPersMgr);
            XtraMessageBox.Show($"Shipping Methods Retrieved: {count}");
        }

        private void buttonApi2CartAdd_Click(object sender, EventArgs e)
        {
            this.Api2Cart_Add();
        }

        private void buttonApi2CartErrorList_Click(object sender, EventArgs e)
        {
            xApi2CartErrorList.ShowForm();
        }

        private void buttonApi2CartTest_Click(object sender, EventArgs e)
        {
            // Success depends only on whether cart_info returned at least one carrier entry.
            List<Api2Cart.Json.Carrier_Info> source = a2cInterface.cart_info(this.mPersMgr);
            List<string> carrierNames = (from s in source select s.name).ToList<string>();
            string carrierText = "Supported Web Site Carriers:";
            foreach (string carrier in carrierNames)
            {
                carrierText = carrierText + Environment.NewLine + carrier;
            }
            if (source.Count > 0)
            {
                XtraMessageBox.Show("Test Successful");
            }
            else
            {
                XtraMessageBox.Show("Test Failed");
            }
        }

        private void checkEnableNewOrderQuery_EditValueChanged(object sender, EventArgs e)
        {
            // The guard ends the round trip. Setting the other box fires its handler, which finds
            // the values equal and does nothing.
            if (this.checkEnableNewOrderQuery2.Checked != this.checkEnableNewOrderQuery.Checked)
            {
                this.checkEnableNewOrderQuery2.Checked = this.checkEnableNewOrderQuery.Checked;
            }
        }

        private void checkEnableNewOrderQuery2_EditValueChanged(object sender, EventArgs e)
        {
            if (this.checkEnableNewOrderQuery2.Checked != this.checkEnableNewOrderQuery.Checked)
            {
                this.checkEnableNewOrderQuery.Checked = this.checkEnableNewOrderQuery2.Checked;
            }
        }

        private void comboWebService_TextChanged(object sender, EventArgs e)
        {
            // Any other text, "---None" included, falls through to the blank tabNone page.
            switch (this.comboWebService.Text)
            {
                case "Api2Cart":
                    this.xtraTabControl1.SelectedTabPage = this.tabApi2Cart;
                    return;

                case "AspDotNetStorefront":
                    this.xtraTabControl1.SelectedTabPage = this.tabAspDotNetStorefront;
                    return;
            }
            this.xtraTabControl1.SelectedTabPage = this.tabNone;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The handlers are attached here, so setting comboWebService.Text later in
        /// xWebApiSetup_Load already switches the tab.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.mSaveButton = new DevExpress.XtraEditors.SimpleButton();
            this.comboWebService = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabNone = new DevExpress.XtraTab.XtraTabPage();
            this.tabApi2Cart = new DevExpress.XtraTab.XtraTabPage();
            this.checkA2cPullFormWebsiteOnly = new DevExpress.XtraEditors.CheckEdit();
            this.checkA2CUpdateQty = new DevExpress.XtraEditors.CheckEdit();
            this.buttonApi2CartErrorList = new DevExpress.XtraEditors.SimpleButton();
            this.checkEnableNewOrderQuery2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.mAsyncTimer_SE2 = new DevExpress.XtraEditors.SpinEdit();
            this.checkA2CShippedOnly = new DevExpress.XtraEditors.CheckEdit();
            this.checkA2CAutoProcess = new DevExpress.XtraEditors.CheckEdit();
            this.checkA2CAutoAssign = new DevExpress.XtraEditors.CheckEdit();
            this.checkA2CUpdateOrder = new DevExpress.XtraEditors.CheckEdit();
            this.buttonA2cGetShippingMethods = new DevExpress.XtraEditors.SimpleButton();
            this.buttonApi2CartTest = new DevExpress.XtraEditors.SimpleButton();
            this.buttonApi2CartAdd = new DevExpress.XtraEditors.SimpleButton();
            this.mApiCredGC = new DevExpress.XtraGrid.GridControl();
            this.mApiCredBS = new System.Windows.Forms.BindingSource(this.components);
            this.mApiCredGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApiKey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStoreKey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCartType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.mSiteTypeBS = new System.Windows.Forms.BindingSource(this.components);
            this.colInactive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastTimeStamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabAspDotNetStorefront = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.comboSecurityProtocol = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkQuantityUpdate = new DevExpress.XtraEditors.CheckEdit();
            this.checkProductUpdate = new DevExpress.XtraEditors.CheckEdit();
            this.checkEnableOrderUpdateQuery = new DevExpress.XtraEditors.CheckEdit();
            this.checkEnableNewOrderQuery = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.mAsyncTimer_SE = new DevExpress.XtraEditors.SpinEdit();
            this.labelHashedPassword = new DevExpress.XtraEditors.LabelControl();
            this.labelUsername = new DevExpress.XtraEditors.LabelControl();
            this.labelWebAddress = new DevExpress.XtraEditors.LabelControl();
            this.mHashedPassword_TE = new DevExpress.XtraEditors.TextEdit();
            this.mUsername_TE = new DevExpress.XtraEditors.TextEdit();
            this.mWsiAddress_TE = new DevExpress.XtraEditors.TextEdit();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.comboWebService.Properties.BeginInit();
            this.xtraTabControl1.BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabApi2Cart.SuspendLayout();
            this.checkA2cPullFormWebsiteOnly.Properties.BeginInit();
            this.checkA2CUpdateQty.Properties.BeginInit();
            this.checkEnableNewOrderQuery2.Properties.BeginInit();
            this.mAsyncTimer_SE2.Properties.BeginInit();
            this.checkA2CShippedOnly.Properties.BeginInit();
            this.checkA2CAutoProcess.Properties.BeginInit();
            this.checkA2CAutoAssign.Properties.BeginInit();
            this.checkA2CUpdateOrder.Properties.BeginInit();
            this.mApiCredGC.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mApiCredBS)).BeginInit();
            this.mApiCredGV.BeginInit();
            this.repositoryItemLookUpEdit1.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSiteTypeBS)).BeginInit();
            this.tabAspDotNetStorefront.SuspendLayout();
            this.comboSecurityProtocol.Properties.BeginInit();
            this.checkQuantityUpdate.Properties.BeginInit();
            this.checkProductUpdate.Properties.BeginInit();
            this.checkEnableOrderUpdateQuery.Properties.BeginInit();
            this.checkEnableNewOrderQuery.Properties.BeginInit();
            this.mAsyncTimer_SE.Properties.BeginInit();
            this.mHashedPassword_TE.Properties.BeginInit();
            this.mUsername_TE.Properties.BeginInit();
            this.mWsiAddress_TE.Properties.BeginInit();
            base.SuspendLayout();
            this.mCancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.mCancelButton.Location = new Point(0x2c8, 0x2a);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new Size(0x4b, 0x17);
            this.mCancelButton.TabIndex = 6;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.Click += new EventHandler(this.mCancelButton_Click);
            this.mSaveButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.mSaveButton.Location = new Point(0x2c8, 12);
            this.mSaveButton.Name = "mSaveButton";
            this.mSaveButton.Size = new Size(0x4b, 0x17);
            this.mSaveButton.TabIndex = 5;
            this.mSaveButton.Text = "Save";
            this.mSaveButton.Click += new EventHandler(this.mSaveButton_Click);
            this.comboWebService.Location = new Point(0x4c, 15);
            this.comboWebService.Name = "comboWebService";
            this.comboWebService.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboWebService.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboWebService.Size = new Size(0xd6, 20);
            this.comboWebService.TabIndex = 7;
            this.comboWebService.TextChanged += new EventHandler(this.comboWebService_TextChanged);
            this.labelControl1.Location = new Point(10, 0x12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(60, 13);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "Web Service";
            this.xtraTabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.xtraTabControl1.Location = new Point(12, 0x29);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabNone;
            this.xtraTabControl1.Size = new Size(0x2b6, 0x1a0);
            this.xtraTabControl1.TabIndex = 9;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.tabNone, this.tabApi2Cart, this.tabAspDotNetStorefront });
            this.tabNone.Name = "tabNone";
            this.tabNone.Size = new Size(0x2b0, 0x184);
            this.tabNone.Text = "None";
            this.tabApi2Cart.Controls.Add(this.checkA2cPullFormWebsiteOnly);
            this.tabApi2Cart.Controls.Add(this.checkA2CUpdateQty);
            this.tabApi2Cart.Controls.Add(this.buttonApi2CartErrorList);
            this.tabApi2Cart.Controls.Add(this.checkEnableNewOrderQuery2);
            this.tabApi2Cart.Controls.Add(this.labelControl3);
            this.tabApi2Cart.Controls.Add(this.mAsyncTimer_SE2);
            this.tabApi2Cart.Controls.Add(this.checkA2CShippedOnly);
            this.tabApi2Cart.Controls.Add(this.checkA2CAutoProcess);
            this.tabApi2Cart.Controls.Add(this.checkA2CAutoAssign);
            this.tabApi2Cart.Controls.Add(this.checkA2CUpdateOrder);
            this.tabApi2Cart.Controls.Add(this.buttonA2cGetShippingMethods);
            this.tabApi2Cart.Controls.Add(this.buttonApi2CartTest);
            this.tabApi2Cart.Controls.Add(this.buttonApi2CartAdd);
            this.tabApi2Cart.Controls.Add(this.mApiCredGC);
            this.tabApi2Cart.Name = "tabApi2Cart";
            this.tabApi2Cart.Size = new Size(0x2b0, 0x184);
            this.tabApi2Cart.Text = "Api2Cart";
            this.checkA2cPullFormWebsiteOnly.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkA2cPullFormWebsiteOnly.Location = new Point(0x139, 290);
            this.checkA2cPullFormWebsiteOnly.Name = "checkA2cPullFormWebsiteOnly";
            this.checkA2cPullFormWebsiteOnly.Properties.Caption = "Pull From Website Only";
            this.checkA2cPullFormWebsiteOnly.Size = new Size(0xab, 0x13);
            this.checkA2cPullFormWebsiteOnly.TabIndex = 0x22;
            this.checkA2CUpdateQty.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkA2CUpdateQty.Location = new Point(0x139, 0x109);
            this.checkA2CUpdateQty.Name = "checkA2CUpdateQty";
            this.checkA2CUpdateQty.Properties.Caption = "Push Quantity Updates to Site";
            this.checkA2CUpdateQty.Size = new Size(0xab, 0x13);
            this.checkA2CUpdateQty.TabIndex = 0x21;
            this.buttonApi2CartErrorList.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonApi2CartErrorList.Location = new Point(0x13b, 3);
            this.buttonApi2CartErrorList.Name = "buttonApi2CartErrorList";
            this.buttonApi2CartErrorList.Size = new Size(0x4b, 0x17);
            this.buttonApi2CartErrorList.TabIndex = 0x20;
            this.buttonApi2CartErrorList.Text = "Error List";
            this.buttonApi2CartErrorList.Click += new EventHandler(this.buttonApi2CartErrorList_Click);
            this.checkEnableNewOrderQuery2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkEnableNewOrderQuery2.Location = new Point(1, 0x109);
            this.checkEnableNewOrderQuery2.Name = "checkEnableNewOrderQuery2";
            this.checkEnableNewOrderQuery2.Properties.Caption = "Check for new orders every";
            this.checkEnableNewOrderQuery2.Size = new Size(0x9c, 0x13);
            this.checkEnableNewOrderQuery2.TabIndex = 0x1f;
            this.checkEnableNewOrderQuery2.EditValueChanged += new EventHandler(this.checkEnableNewOrderQuery2_EditValueChanged);
            this.labelControl3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelControl3.Location = new Point(0x10d, 0x10c);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(0x19, 13);
            this.labelControl3.TabIndex = 30;
            this.labelControl3.Text = "mins.";
            this.mAsyncTimer_SE2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.mAsyncTimer_SE2.EditValue = 5M;
            this.mAsyncTimer_SE2.Location = new Point(0xa3, 0x109);
            this.mAsyncTimer_SE2.Name = "mAsyncTimer_SE2";
            this.mAsyncTimer_SE2.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.mAsyncTimer_SE2.Properties.Mask.EditMask = "f";
            this.mAsyncTimer_SE2.Properties.MaxValue = 1000M;
            this.mAsyncTimer_SE2.Properties.MinValue = 5M;
            this.mAsyncTimer_SE2.Size = new Size(100, 20);
            this.mAsyncTimer_SE2.TabIndex = 0x1d;
            this.mAsyncTimer_SE2.EditValueChanged += new EventHandler(this.mAsyncTimer_SE2_EditValueChanged);
            this.checkA2CShippedOnly.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkA2CShippedOnly.Location = new Point(1, 0x16e);
            this.checkA2CShippedOnly.Name = "checkA2CShippedOnly";
            this.checkA2CShippedOnly.Properties.Caption = "Retrieve Shipped Orders Only";
            this.checkA2CShippedOnly.Size = new Size(0xea, 0x13);
            this.checkA2CShippedOnly.TabIndex = 0x1c;
            this.checkA2CAutoProcess.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkA2CAutoProcess.Location = new Point(1, 0x155);
            this.checkA2CAutoProcess.Name = "checkA2CAutoProcess";
            this.checkA2CAutoProcess.Properties.Caption = "Auto Process Qtys Once Shipped";
            this.checkA2CAutoProcess.Size = new Size(0xea, 0x13);
            this.checkA2CAutoProcess.TabIndex = 0x1b;
            this.checkA2CAutoAssign.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkA2CAutoAssign.Location = new Point(1, 0x13c);
            this.checkA2CAutoAssign.Name = "checkA2CAutoAssign";
            this.checkA2CAutoAssign.Properties.Caption = "Auto Assign Orders To Store";
            this.checkA2CAutoAssign.Size = new Size(0xea, 0x13);
            this.checkA2CAutoAssign.TabIndex = 0x1a;
            this.checkA2CUpdateOrder.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkA2CUpdateOrder.Location = new Point(1, 0x123);
            this.checkA2CUpdateOrder.Name = "checkA2CUpdateOrder";
            this.checkA2CUpdateOrder.Properties.Caption = "Push Order Updates to Site";
            this.checkA2CUpdateOrder.Size = new Size(0xea, 0x13);
            this.checkA2CUpdateOrder.TabIndex = 0x19;
            this.buttonA2cGetShippingMethods.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonA2cGetShippingMethods.Location = new Point(0xa5, 3);
            this.buttonA2cGetShippingMethods.Name = "buttonA2cGetShippingMethods";
            this.buttonA2cGetShippingMethods.Size = new Size(0x90, 0x17);
            this.buttonA2cGetShippingMethods.TabIndex = 5;
            this.buttonA2cGetShippingMethods.Text = "Retrieve Shipping Methods";
            this.buttonA2cGetShippingMethods.Click += new EventHandler(this.buttonA2cGetShippingMethods_Click);
            this.buttonApi2CartTest.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonApi2CartTest.Location = new Point(0x54, 3);
            this.buttonApi2CartTest.Name = "buttonApi2CartTest";
            this.buttonApi2CartTest.Size = new Size(0x4b, 0x17);
            this.buttonApi2CartTest.TabIndex = 4;
            this.buttonApi2CartTest.Text = "Test";
            this.buttonApi2CartTest.Click += new EventHandler(this.buttonApi2CartTest_Click);
            this.buttonApi2CartAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonApi2CartAdd.Location = new Point(3, 3);
            this.buttonApi2CartAdd.Name = "buttonApi2CartAdd";
            this.buttonApi2CartAdd.Size = new Size(0x4b, 0x17);
            this.buttonApi2CartAdd.TabIndex = 3;
            this.buttonApi2CartAdd.Text = "Add";
            this.buttonApi2CartAdd.Click += new EventHandler(this.buttonApi2CartAdd_Click);
            this.mApiCredGC.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mApiCredGC.DataSource = this.mApiCredBS;
            this.mApiCredGC.Location = new Point(3, 0x20);
            this.mApiCredGC.MainView = this.mApiCredGV;
            this.mApiCredGC.Name = "mApiCredGC";
            this.mApiCredGC.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemLookUpEdit1 });
            this.mApiCredGC.ShowOnlyPredefinedDetails = true;
            this.mApiCredGC.Size = new Size(0x2aa, 0xe3);
            this.mApiCredGC.TabIndex = 2;
            this.mApiCredGC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.mApiCredGV });
            this.mApiCredBS.DataSource = typeof(Api2CartCred);
            this.mApiCredGV.Columns.AddRange(new GridColumn[] { this.colName, this.colApiKey, this.colStoreKey, this.colCartType, this.colInactive, this.colLastTimeStamp, this.colId });
            this.mApiCredGV.GridControl = this.mApiCredGC;
            this.mApiCredGV.Name = "mApiCredGV";
            this.mApiCredGV.OptionsView.ShowDetailButtons = false;
            this.mApiCredGV.OptionsView.ShowGroupPanel = false;
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 110;
            this.colApiKey.FieldName = "ApiKey";
            this.colApiKey.Name = "colApiKey";
            this.colApiKey.Visible = true;
            this.colApiKey.VisibleIndex = 2;
            this.colApiKey.Width = 0xa3;
            this.colStoreKey.FieldName = "StoreKey";
            this.colStoreKey.Name = "colStoreKey";
            this.colStoreKey.Visible = true;
            this.colStoreKey.VisibleIndex = 3;
            this.colStoreKey.Width = 0x93;
            this.colCartType.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colCartType.FieldName = "CartType";
            this.colCartType.Name = "colCartType";
            this.colCartType.Visible = true;
            this.colCartType.VisibleIndex = 1;
            this.colCartType.Width = 0x60;
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SiteType", "Cart Type") });
            this.repositoryItemLookUpEdit1.DataSource = this.mSiteTypeBS;
            this.repositoryItemLookUpEdit1.DisplayMember = "SiteType";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "[No Cart Selected]";
            this.repositoryItemLookUpEdit1.ValueMember = "CartId";
            this.colInactive.FieldName = "Inactive";
            this.colInactive.Name = "colInactive";
            this.colInactive.Visible = true;
            this.colInactive.VisibleIndex = 5;
            this.colInactive.Width = 0x44;
            this.colLastTimeStamp.FieldName = "LastTimeStamp";
            this.colLastTimeStamp.Name = "colLastTimeStamp";
            this.colLastTimeStamp.Visible = true;
            this.colLastTimeStamp.VisibleIndex = 4;
            this.colLastTimeStamp.Width = 80;
            this.tabAspDotNetStorefront.Controls.Add(this.labelControl4);
            this.tabAspDotNetStorefront.Controls.Add(this.comboSecurityProtocol);
            this.tabAspDotNetStorefront.Controls.Add(this.checkQuantityUpdate);
            this.tabAspDotNetStorefront.Controls.Add(this.checkProductUpdate);
            this.tabAspDotNetStorefront.Controls.Add(this.checkEnableOrderUpdateQuery);
            this.tabAspDotNetStorefront.Controls.Add(this.checkEnableNewOrderQuery);
            this.tabAspDotNetStorefront.Controls.Add(this.labelControl2);
            this.tabAspDotNetStorefront.Controls.Add(this.mAsyncTimer_SE);
            this.tabAspDotNetStorefront.Controls.Add(this.labelHashedPassword);
            this.tabAspDotNetStorefront.Controls.Add(this.labelUsername);
            this.tabAspDotNetStorefront.Controls.Add(this.labelWebAddress);
            this.tabAspDotNetStorefront.Controls.Add(this.mHashedPassword_TE);
            this.tabAspDotNetStorefront.Controls.Add(this.mUsername_TE);
            this.tabAspDotNetStorefront.Controls.Add(this.mWsiAddress_TE);
            this.tabAspDotNetStorefront.Name = "tabAspDotNetStorefront";
            this.tabAspDotNetStorefront.Size = new Size(0x2b0, 0x184);
            this.tabAspDotNetStorefront.Text = "AspDotNetStorefront";
            this.labelControl4.Location = new Point(0x14e, 6);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(0x55, 13);
            this.labelControl4.TabIndex = 0x1c;
            this.labelControl4.Text = "Security Protocol:";
            this.comboSecurityProtocol.Location = new Point(0x1a9, 3);
            this.comboSecurityProtocol.Name = "comboSecurityProtocol";
            this.comboSecurityProtocol.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboSecurityProtocol.Size = new Size(100, 20);
            this.comboSecurityProtocol.TabIndex = 0x1b;
            this.checkQuantityUpdate.Location = new Point(0x18, 0x9d);
            this.checkQuantityUpdate.Name = "checkQuantityUpdate";
            this.checkQuantityUpdate.Properties.Caption = "Push Quantity Updates to Site";
            this.checkQuantityUpdate.Size = new Size(0xab, 0x13);
            this.checkQuantityUpdate.TabIndex = 0x1a;
            this.checkProductUpdate.Location = new Point(0x18, 0x84);
            this.checkProductUpdate.Name = "checkProductUpdate";
            this.checkProductUpdate.Properties.Caption = "Push Product Updates to Site";
            this.checkProductUpdate.Size = new Size(0xab, 0x13);
            this.checkProductUpdate.TabIndex = 0x19;
            this.checkEnableOrderUpdateQuery.Location = new Point(0x18, 0x6b);
            this.checkEnableOrderUpdateQuery.Name = "checkEnableOrderUpdateQuery";
            this.checkEnableOrderUpdateQuery.Properties.Caption = "Push Order Updates to Site";
            this.checkEnableOrderUpdateQuery.Size = new Size(0xab, 0x13);
            this.checkEnableOrderUpdateQuery.TabIndex = 0x18;
            this.checkEnableNewOrderQuery.Location = new Point(0x18, 0x51);
            this.checkEnableNewOrderQuery.Name = "checkEnableNewOrderQuery";
            this.checkEnableNewOrderQuery.Properties.Caption = "Check for new orders every";
            this.checkEnableNewOrderQuery.Size = new Size(0x9c, 0x13);
            this.checkEnableNewOrderQuery.TabIndex = 0x17;
            this.checkEnableNewOrderQuery.EditValueChanged += new EventHandler(this.checkEnableNewOrderQuery_EditValueChanged);
            this.labelControl2.Location = new Point(0x124, 0x54);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(0x19, 13);
            this.labelControl2.TabIndex = 0x16;
            this.labelControl2.Text = "mins.";
            this.mAsyncTimer_SE.EditValue = 5M;
            this.mAsyncTimer_SE.Location = new Point(0xba, 0x51);
            this.mAsyncTimer_SE.Name = "mAsyncTimer_SE";
            this.mAsyncTimer_SE.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.mAsyncTimer_SE.Properties.Mask.EditMask = "f";
            this.mAsyncTimer_SE.Properties.MaxValue = 1000M;
            this.mAsyncTimer_SE.Properties.MinValue = 5M;
            this.mAsyncTimer_SE.Size = new Size(100, 20);
            this.mAsyncTimer_SE.TabIndex = 0x15;
            this.mAsyncTimer_SE.EditValueChanged += new EventHandler(this.mAsyncTimer_SE_EditValueChanged);
            this.labelHashedPassword.Location = new Point(0x16, 0x3b);
            this.labelHashedPassword.Name = "labelHashedPassword";
            this.labelHashedPassword.Size = new Size(50, 13);
            this.labelHashedPassword.TabIndex = 20;
            this.labelHashedPassword.Text = "Password:";
            this.labelUsername.Location = new Point(20, 0x20);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new Size(0x34, 13);
            this.labelUsername.TabIndex = 0x13;
            this.labelUsername.Text = "Username:";
            this.labelWebAddress.Location = new Point(4, 6);
            this.labelWebAddress.Name = "labelWebAddress";
            this.labelWebAddress.Size = new Size(0x44, 13);
            this.labelWebAddress.TabIndex = 0x12;
            this.labelWebAddress.Text = "Web Address:";
            this.mHashedPassword_TE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mHashedPassword_TE.Location = new Point(0x4e, 0x38);
            this.mHashedPassword_TE.Name = "mHashedPassword_TE";
            this.mHashedPassword_TE.Properties.PasswordChar = '*';
            this.mHashedPassword_TE.Size = new Size(0xf6, 20);
            this.mHashedPassword_TE.TabIndex = 0x11;
            this.mUsername_TE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mUsername_TE.Location = new Point(0x4e, 0x1d);
            this.mUsername_TE.Name = "mUsername_TE";
            this.mUsername_TE.Size = new Size(0xf6, 20);
            this.mUsername_TE.TabIndex = 0x10;
            this.mWsiAddress_TE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mWsiAddress_TE.Location = new Point(0x4e, 3);
            this.mWsiAddress_TE.Name = "mWsiAddress_TE";
            this.mWsiAddress_TE.Size = new Size(0xf6, 20);
            this.mWsiAddress_TE.TabIndex = 15;
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            this.colId.OptionsColumn.AllowEdit = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x31f, 0x1d5);
            base.Controls.Add(this.xtraTabControl1);
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.comboWebService);
            base.Controls.Add(this.mCancelButton);
            base.Controls.Add(this.mSaveButton);
            base.Name = "xWebApiSetup";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "xWebApiSetup";
            base.Load += new EventHandler(this.xWebApiSetup_Load);
            this.comboWebService.Properties.EndInit();
            this.xtraTabControl1.EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabApi2Cart.ResumeLayout(false);
            this.tabApi2Cart.PerformLayout();
            this.checkA2cPullFormWebsiteOnly.Properties.EndInit();
            this.checkA2CUpdateQty.Properties.EndInit();
            this.checkEnableNewOrderQuery2.Properties.EndInit();
            this.mAsyncTimer_SE2.Properties.EndInit();
            this.checkA2CShippedOnly.Properties.EndInit();
            this.checkA2CAutoProcess.Properties.EndInit();
            this.checkA2CAutoAssign.Properties.EndInit();
            this.checkA2CUpdateOrder.Properties.EndInit();
            this.mApiCredGC.EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mApiCredBS)).EndInit();
            this.mApiCredGV.EndInit();
            this.repositoryItemLookUpEdit1.EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSiteTypeBS)).EndInit();
            this.tabAspDotNetStorefront.ResumeLayout(false);
            this.tabAspDotNetStorefront.PerformLayout();
            this.comboSecurityProtocol.Properties.EndInit();
            this.checkQuantityUpdate.Properties.EndInit();
            this.checkProductUpdate.Properties.EndInit();
            this.checkEnableOrderUpdateQuery.Properties.EndInit();
            this.checkEnableNewOrderQuery.Properties.EndInit();
            this.mAsyncTimer_SE.Properties.EndInit();
            this.mHashedPassword_TE.Properties.EndInit();
            this.mUsername_TE.Properties.EndInit();
            this.mWsiAddress_TE.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void mAsyncTimer_SE_EditValueChanged(object sender, EventArgs e)
        {
            // EditValue is typed object, so != compares references. The copy is skipped only when
            // both editors already hold the same value object.
            if (this.mAsyncTimer_SE2.EditValue != this.mAsyncTimer_SE.EditValue)
            {
                this.mAsyncTimer_SE2.EditValue = this.mAsyncTimer_SE.EditValue;
            }
        }

        private void mAsyncTimer_SE2_EditValueChanged(object sender, EventArgs e)
        {
            if (this.mAsyncTimer_SE.EditValue != this.mAsyncTimer_SE2.EditValue)
            {
                this.mAsyncTimer_SE.EditValue = this.mAsyncTimer_SE2.EditValue;
            }
        }

        private void mCancelButton_Click(object sender, EventArgs e)
        {
            // Rolling back to the checkpoint from xWebApiSetup_Load discards grid edits and added
            // rows. WsiSettings values are untouched because they are written only on Save.
            cPersistenceHelper.RollbackCheckpoint(this.mPersMgr);
            base.Close();
        }

        private void mSaveButton_Click(object sender, EventArgs e)
        {
            // Text that matches neither service saves no tab's settings but is still stored as
            // WebApiName below.
            string text = this.comboWebService.Text;
            switch (text)
            {
                case "Api2Cart":
                    this.Api2Cart_Save();
                    break;

                case "AspDotNetStorefront":
                    this.AspDotNetStorefront_Save();
                    break;
            }
            cProgramSetting.WebApiName = text;
            cProgramSetting.SaveSettings();
            // Entity changes such as credential rows are saved whichever service is chosen.
            cPersistenceHelper.SaveAllChanges_General(this.mPersMgr, 5);
            base.Close();
        }

        /// <summary>
        /// The dialog is modal and is disposed as soon as it closes, whether by Save, Cancel or the
        /// window frame.
        /// </summary>
        public static void ShowForm(PersistenceManager pPersMgr)
        {
            xWebApiSetup setup = new xWebApiSetup(pPersMgr);
            setup.ShowDialog();
            setup.Dispose();
        }

        private string StorePassword()
        {
            return this.mHashedPassword_TE.Text;
        }

        private void xWebApiSetup_Load(object sender, EventArgs e)
        {
            this.xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.comboWebService.Properties.Items.Add("---None");
            this.comboWebService.Properties.Items.Add("Api2Cart");
            this.comboWebService.Properties.Items.Add("AspDotNetStorefront");
            // An empty saved name defaults to AspDotNetStorefront. Setting Text fires
            // comboWebService_TextChanged, which selects the matching tab.
            if (cProgramSetting.WebApiName == "")
            {
                this.comboWebService.Text = "AspDotNetStorefront";
            }
            else
            {
                this.comboWebService.Text = cProgramSetting.WebApiName;
            }
            // Both tabs load whichever service is chosen. The checkpoint is begun last so that the
            // loaded state is what Cancel returns to.
            this.Api2Cart_Load();
            this.AspDotNetStorefront_Load();
            cPersistenceHelper.BeginCheckpoint(this.mPersMgr);
        }
    }
}
