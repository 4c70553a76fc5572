/*
 * Sets up the main window of the web order module. The constructor adjusts a few stored settings.
 * The Load handler maximizes the form, prepares the persistence managers and working lists, and
 * prunes old debug log backups. It then shows the login and, unless the program is exiting, sets
 * up the LEDs, bar menu and timers; initial data and the background query cycles start only after
 * a successful login. InitializePersistanceManager restores a saved entity cache into a second
 * manager to fill the lookup lists, pings a host before connecting the main manager, and runs a
 * model update under a temporary login. These steps and the timer code share instance fields, and
 * the static manager, customer list and error list are shared by every form instance.
 */
using System;
using System.IO;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using FileHelpers;

using Model;
using Model.Entities;
using Model.Validation;
using Model.DBConfig;
using Model.WsiService;

using Params;

using AppHelper;
using WebOrderModule.Settings;
using WebOrderModule.WSI;
using WebOrderModule.Helper_Classes;
using SplashScreen;
using Newtonsoft.Json.Linq;
using WebOrderModule.Api2Cart;
using DevExpress.XtraPrinting;

namespace WebOrderModule
{
    public partial class xMainForm : XtraForm 
    {
        public BackgroundWorker bgSendQtyUpdate_Api2Cart;
        /// <summary>
        /// timerApiOrder_Start is called near the end of the Load handler, right after timer1
        /// starts, whether or not the database connected.
        /// </summary>
        System.Windows.Forms.Timer timerApiOrder;
        BackgroundWorker bgApi2Cart;

        #region PersistenceManager Declaration
        
        /// <summary>
        /// Static, so every form instance shares one main manager; InitializePersistanceManager
        /// replaces it on each run, passing the data source extension only when
        /// useDataSourceExtension is set.
        /// </summary>
        public static PersistenceManager mPersMgr;
        /// <summary>
        /// Holds only the entity set restored from aMemArray; the lookup lists are filled from its
        /// cache, apart from tender types, which go through a Normal query strategy.
        /// </summary>
        PersistenceManager aPersMgr;

        // Background operations require their own asyncPersMgrs to ensure thread-safety
        private PersistenceManager asyncPersMgr01;
        private PersistenceManager asyncPersMgr02;
        private PersistenceManager asyncPersMgr03;
        private PersistenceManager asyncPersMgr04;
        private PersistenceManager asyncPersMgr05;
        private PersistenceManager asyncPersMgr06;
        private PersistenceManager asyncPersMgr07;
        private PersistenceManager asyncPersMgr08;
        private PersistenceManager asyncPersMgr09;

        #endregion

        #region DataSource Fields

        CompanyInfo mCompanyInfo;
        EntityList<Role> mRoles;
        EntityList<WebOrderHeader> mWebOrderHeader;
        EntityList<WebOrderHeader> mWebOrderHeaderTemp;
        EntityList<WebOrderDetail> mWebOrderDetail;
        EntityList<InvStoreQuantity> mInvUpdateList;
        List<long> mInvUpdateIdList;
        EntityList<InvWebField> mInvWebFields;
        EntityList<InvWebField> mInvWebTemp;
        EntityList<InvWebField> mInvWebBuffer;
        EntityList<Addresses> mAddress;
        EntityList<ZipCodes> mZipCodes;
       
        /// <summary>
        /// Static, and ConfigureBindingSources creates it only when null, so customers gathered by
        /// one form instance stay visible to another.
        /// </summary>
        static List<cWebCustomer> mWebCustomer;

        /// <summary>
        /// The v lists are created only when null and then refilled by ReplaceRange, so a list
        /// keeps its identity while its contents are swapped.
        /// </summary>
        EntityList<Model.CompanyInfo> vCompanyInfo;
        EntityList<Model.InvGroup> vInvGroup;
        EntityList<Model.CompanyLocation> vWkst;
        EntityList<Model.Addresses> vAddress;
        EntityList<Model.SecurityRights> vSecRights;

        EntityList<Model.Tenders> vTenders;
        EntityList<Model.TenderType> vTenderType;

        EntityList<Model.Employee> vEmployee;

        EntityList<Model.DB_Upgrade> vDBUpgrade;
              
        #endregion

        #region Billing DataSource Declaration

        long vAddressId = 0;
                
        #endregion

        #region Product DataSource Declaration

        cInvTabPage mInvPage;

        #endregion

        #region Category DataSource Declaration

        cCategoryTabPage mCatgPage;

        #endregion

        #region Department DataSource Declaration

        cDepartmentTabPage mDeptPage;

        #endregion

        #region Vendor DataSource Declaration

        cVendorTabPage mVendPage;

        #endregion
       
        #region Pos Declaration

        cWebOrderTabPage mWebPage;

        #endregion

        #region Switch User Declaration

        cSwitchUserTabPage mSwitchUserPage;

        #endregion

        #region ReportPivot DataSource Declaration

        cReportPivotPage mReportPivotPage;

        #endregion

        #region Web Items Declaration

        cWebItemsUCTabPage mWebItemPage;

        #endregion

        #region Common Declaration

        DataSourceKeyStatus mDataSourceKeyStatus;

        #endregion

        #region Async Setup Declaration

        private DateTime asyncLastTime;

        private bool mConnectedToPersistenceServer = false;
        private bool mConnectedToDatabase = false;
        /// <summary>
        /// In the Load handler this decides whether the async cycle and the web service worker
        /// start, and it is passed to the LED and bar menu setup.
        /// </summary>
        private bool mConnected = false;
        /// <summary>
        /// Set back to true, together with mRestartAsync, when the first connection attempt fails.
        /// </summary>
        private bool mAsyncFirstRun = true;
        private bool mAsyncActive = true;
        private int AsyncrunTrigger = 1;
        /// <summary>
        /// Both strategies fetch as background operations; this one lets fetched values overwrite
        /// unsaved local changes, while mQueryStrategy2 keeps local edits when merging.
        /// </summary>
        private QueryStrategy mQueryStrategy = new QueryStrategy(FetchStrategy.BackgroundOperation, MergeStrategy.OverwriteChanges);
        private QueryStrategy mQueryStrategy2 = new QueryStrategy(FetchStrategy.BackgroundOperation, MergeStrategy.PreserveChanges);
        private DateTime mLastQueryTs = new DateTime(1990, 1, 1);
        private DateTime mAsyncCutoffDefault = new DateTime(2009, 1, 1);
        /// <summary>
        /// Placeholders are the query number, the time and what was fetched; mQueryLabelFormat2
        /// carries only the time.
        /// </summary>
        private const string mQueryLabelFormat = "Last query was #{0} at {1}; fetched {2}.";
        private const string mQueryLabelFormat2 = "Last query was at {0}.";

        // For Queries

        private long mAsyncQueryCount = 0;
        /// <summary>
        /// Each entity group below keeps the same pattern: a running count from zero, a token that
        /// starts empty and, for most groups, a cutoff date.
        /// </summary>
        private string mAsyncQueryToken = "";
        
        // For Company

        private long mAsyncCompanyCount = 0;
        private string mAsyncCompanyToken = "";
        
        // For Store

        private long mAsyncCompanyLocationCount = 0;
        private string mAsyncCompanyLocationToken = "";
        /// <summary>
        /// The cutoffs start at the same date as mAsyncCutoffDefault, but each is a separate value,
        /// so changing that field does not move them.
        /// </summary>
        private DateTime mAsyncCompanyLocationCutoff = new DateTime(2009, 1, 1);

        // For Employees

        private long mAsyncEmployeeCount = 0;
        private string mAsyncEmployeeToken = "";
        private DateTime mAsyncEmployeeCutoff = new DateTime(2009, 1, 1);

        // For Transfers

        private long mAsyncTransferCount = 0;
        private string mAsyncTransferToken = "";
        private DateTime mAsyncTransferCutoff = new DateTime(2009, 1, 1);

        // For Inventory

        private long mAsyncInvCount = 0;
        private string mAsyncInvToken = "";
        private DateTime mAsyncInvCutoff = new DateTime(2009, 1, 1);

        // For Customers

        private long mAsyncCustomerCount = 0;
        private string mAsyncCustomerToken = "";
        private DateTime mAsyncCustomerCutoff = new DateTime(2009, 1, 1);

        // For Barcodes

        private long mAsyncBarcodeCount = 0;
        private string mAsyncBarcodeToken = "";

        // For InvQty

        private long mAsyncInvQtyCount = 0;
        private string mAsyncInvQtyToken = "";
        private DateTime mAsyncInvQtyCutoff = new DateTime(2009, 1, 1);
       
        // For InvQtyAudit

        private long mAsyncInvQtyAuditCount = 0;
        private string mAsyncInvQtyAuditToken = "";
        private DateTime mAsyncInvQtyAuditCutoff = new DateTime(2009, 1, 1);

        // For InvSn

        private long mAsyncInvSnCount = 0;
        private string mAsyncInvSnToken = "";

        // For Purchase Orders

        private long mAsyncPurchaseCount = 0;
        private string mAsyncPurchaseToken = "";
        private DateTime mAsyncPurchaseCutoff = new DateTime(2009, 1, 1);

        // For Vendors

        private long mAsyncVendorCount = 0;
        private string mAsyncVendorToken = "";
        private DateTime mAsyncVendorCutoff = new DateTime(2009, 1, 1);

        // For Categories

        private long mAsyncCategoryCount = 0;
        private string mAsyncCategoryToken = "";
        private DateTime mAsyncCategoryCutoff = new DateTime(2009, 1, 1);

        // For Departments

        private long mAsyncDepartmentCount = 0;
        private string mAsyncDepartmentToken = "";
        private DateTime mAsyncDepartmentCutoff = new DateTime(2009, 1, 1);

        // For SubCategories

        private long mAsyncSubCatCount = 0;
        private string mAsyncSubCatToken = "";

        // For KitItems

        private long mAsyncInvKitItemCount = 0;
        private string mAsyncInvKitItemToken = "";
        private DateTime mAsyncInvKitItemCutoff = new DateTime(2009, 1, 1);

        // For Pack Groups

        private long mAsyncPackageGroupCount = 0;
        private string mAsyncPackageGroupToken = "";
        private DateTime mAsyncPackageGroupCutoff = new DateTime(2009, 1, 1);

        // For Pack Items

        private long mAsyncPackageItemCount = 0;
        private string mAsyncPackageItemToken = "";
        private DateTime mAsyncPackageItemCutoff = new DateTime(2009, 1, 1);

        // For Web Orders

        private long mAsyncWebOrderHeaderCount = 0;
        private string mAsyncWebOrderHeaderToken = "";
        private DateTime mAsyncWebOrderHeaderCutoff = new DateTime(2009, 1, 1);
        private int mAsyncWebOrderHeaderShipCount = 20;
        
        // For Inv Web Field

        private long mAsyncInvWebFieldCount = 0;
        private string mAsyncInvWebFieldToken = "";
        private DateTime mAsyncInvWebFieldCutoff = new DateTime(2009, 1, 1);

        // For Web Order Refresh

        private long mAsyncWebOrderCount = 0;
        private string mAsyncWebOrderToken = "";

        #endregion

        #region Timer and BackgroudWorker Setup
        
        /// <summary>
        /// Five minutes, built as 0 hours, 5 minutes and 0 seconds.
        /// </summary>
        TimeSpan aTimeSpan = new TimeSpan(0, 5, 0);

        bool asyncUseLastTime = false;
        int mAsyncUseLastTime = 0;
        /// <summary>
        /// Read once when the form is built, so a later change to the async period setting does not
        /// reach this field by itself.
        /// </summary>
        int mAsyncPeriod = AsyncSettings.Default.AsyncPeriod;

        #endregion

        #region WSI Setup

        /// <summary>
        /// Created as a field initializer, before the constructor body runs, so the service object
        /// exists even if the login later fails.
        /// </summary>
        AspDotNetStorefrontImportWebService wsiSvc = new AspDotNetStorefrontImportWebService();
        long WsiCountdown = 0;
        bool WsiRunAsync = false;
        /// <summary>
        /// The worker flags start with WsiRunAsync false and WsiPauseAsync true.
        /// </summary>
        bool WsiPauseAsync = true;
        bool WsiGetOrders = false;
        bool WsiGetProductNew = false;
        public static long? webItemId;
        long WsiProductUpdateCount = 0;
        /// <summary>
        /// Given its value of true in the constructor, not here.
        /// </summary>
        bool WsiUpdateQtyAll;
        bool wsiAuthError = false;
        string modelUpdateResult;
        #endregion
        
        #region Login and Validation Setup

        private bool validateAgainstDataServer = false;
        /// <summary>
        /// datasourceExtension is passed to the main manager only when useDataSourceExtension is
        /// true.
        /// </summary>
        private bool useDataSourceExtension = false;
        private bool isValidated = false;
        private string datasourceExtension = "";
        
        #endregion

        #region Parameters and lists

        /// <summary>
        /// The serialized entity set that InitializePersistanceManager restores into aPersMgr. If
        /// it is null, the MemoryStream constructor throws and the whole lookup list fill is
        /// skipped by that method's catch.
        /// </summary>
        byte[] aMemArray;
        
        /// <summary>
        /// True only when both the ping and Connect succeed in InitializePersistanceManager.
        /// </summary>
        bool mFirstConnection = false;
        bool mRestartAsync = false;
        /// <summary>
        /// The Load handler reads mLoginStatus and mIsValidLogin only after ShowLogin returns: the
        /// first gates the data load and async start, the second the security group check.
        /// </summary>
        bool mLoginStatus = false;
        bool mIsValidLogin = false;
        long mCompanyCode;
        bool mConnectionChanged = false;

        cBusinfoHash aBusInfoHash;
        cBusinfoHash aCompanyHash;
        cCompareBusinfo aCompareBusinfo = new cCompareBusinfo();
        bool businfoEncrypted = false;

        ArrayList aRights;

        ArrayList mStoreNames;
        string mStoreName;

        #endregion

        #region cWebStore Hashtable
        
        ArrayList mNewWebItems = new ArrayList();
        ArrayList mNewWebItemsIds = new ArrayList();

        ArrayList mWebManufacturer = new ArrayList();
        ArrayList mWebManufacturerIds = new ArrayList();

        ArrayList mWebShippingMethod = new ArrayList();
        ArrayList mWebShippingMethodIds = new ArrayList();

        ArrayList mWebCategory = new ArrayList();
        ArrayList mWebCategoryIds = new ArrayList();

        ArrayList mWebSection = new ArrayList();
        ArrayList mWebSectionIds = new ArrayList();

        ArrayList mWebCustLevel = new ArrayList();
        ArrayList mWebCustLevelIds = new ArrayList();
                        
        #endregion

        #region Ping
        // For connection

        Ping aPing;
        string aPingAddress;
        /// <summary>
        /// Stays false until the end of the Load handler's setup, where it is set to true.
        /// </summary>
        bool aPingStart = false;
        bool aPingDone = true;
        bool aPingFirst = true;
        bool aPingSecondFailure = false;
        string mConnectionStatus = "";

        #endregion

        /// <summary>
        /// Static and recreated by the constructor, so building a new form instance clears errors
        /// gathered by an earlier one.
        /// </summary>
        public static List<a2cError> a2cErrorList;
        /// <summary>
        /// Checked right after ShowLogin; when true, the Load handler skips all remaining setup and
        /// closes the program.
        /// </summary>
        bool mExitProgram = false;
        
        DateTime _a2cOrderQueryLastRun;
        DateTime _a2cLastRunTime;
        DateTime _webApiLastRunTime;

        #region Designer Components

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.BindingSource mRoleBS;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage mBlankTabPage;
        private DevExpress.XtraTab.XtraTabPage pageLoading;
        private DevExpress.XtraBars.BarLargeButtonItem barInventoryButton;
        private DevExpress.XtraBars.BarLargeButtonItem barExitButton;
        private DevExpress.XtraBars.BarLargeButtonItem barCategoryButton;
        private DevExpress.XtraBars.BarLargeButtonItem barVendorButton;
        private DevExpress.XtraBars.BarLargeButtonItem barSetupButton;
        private DevExpress.XtraBars.PopupMenu popSetupMenu;
        private DevExpress.XtraBars.BarLargeButtonItem popSecurityGroupEdit;
        private DevExpress.XtraBars.BarLargeButtonItem barWebOrderButton;
        /// <summary>
        /// Hidden at the end of the data load, and only on the successful login path.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelLoading;
        private DevExpress.XtraBars.BarLargeButtonItem popPrinterSetup;
        private DevExpress.XtraBars.BarLargeButtonItem mWsiSetup;
        private DevExpress.XtraEditors.LabelControl mQueryLabel;
        private DevExpress.XtraBars.BarStaticItem mLED_Green;
        /// <summary>
        /// Made always visible at the end of the Load handler.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem mTimeLabel;
        private DevExpress.XtraBars.BarStaticItem mLED_Red;
        /// <summary>
        /// Started in the Load handler on every non-exit path, connected or not.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.BindingSource mWebOrderHeaderBS;
        private DevExpress.XtraBars.BarLargeButtonItem barNewWebItems;
        private DevExpress.XtraBars.BarLargeButtonItem barWebInvSetup;
        private System.Windows.Forms.BindingSource mInvWebFieldBS;
        private DevExpress.XtraBars.BarLargeButtonItem barSwitchUser;
        private DevExpress.XtraEditors.LabelControl labelWsiSetupWarning;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarLargeButtonItem barReports;
        private DevExpress.XtraBars.BarLargeButtonItem buttonWebItems;
        private DevExpress.XtraBars.BarLargeButtonItem barPriceLevelSetup;
        private DevExpress.XtraBars.BarButtonItem scModelUpdate;
        private DevExpress.XtraBars.BarButtonItem barTerminalSetup;

        #endregion

        #region Main Program

        /// <summary>
        /// InitializeComponent runs first so the designer controls exist before the title and
        /// settings are applied.
        /// </summary>
        public xMainForm()
        {
            InitializeComponent();

            // set title
            this.Text = ProgramSettings.Default.ProgramName;

            // set up for processing
            WsiUpdateQtyAll = true;
            a2cErrorList = new List<a2cError>();

            // Forces the stored value to 600 whatever was saved before, so a saved 30 becomes 600;
            // the setting is changed in memory here and not saved.
            if (WsiSettings.Default.AsyncTimerMin != 600)
                WsiSettings.Default.AsyncTimerMin = 600;

            // One-time carry-over. On the first run with the flag set, the quantity update choice
            // is copied from EnableUpdateQtyQuery and the flag is cleared, so later runs keep
            // whatever a2cUpdateQty holds.
            if (WsiSettings.Default.a2cUpdateQtyFirstAdd)
            {
                WsiSettings.Default.a2cUpdateQtyFirstAdd = false;
                WsiSettings.Default.a2cUpdateQty = WsiSettings.Default.EnableUpdateQtyQuery;
            }

            // A static list on cQtyUpdate, replaced with an empty one each time a form is
            // constructed.
            cQtyUpdate.createdInvStoreQty = new EntityList<InvStoreQuantity>();
        }

        #region Form

        private void xMainForm_Load(object sender, EventArgs e)
        {
            // set maximum; no choice
            this.WindowState = FormWindowState.Maximized;

            //make sure name and version number are correct
            RunValidationApp();
            // InitializePersistanceManager reads useDataSourceExtension, datasourceExtension and
            // aMemArray, so anything that sets them has to run before this line.
            InitializePersistanceManager();
            // Creates the working lists and binds three of them before the login or any data load
            // touches them.
            ConfigureBindingSources();
            
            aRights = new ArrayList();
            CheckFile();

            // clean up old logs
            try
            {
                // Any exception stops the cleanup for both patterns and is swallowed, so a locked
                // file only leaves the remaining backups for the next start.
                string aPath = Application.StartupPath;
                // Matches only files directly in the startup folder, not in subfolders.
                string[] aDebuglogBakFiles = Directory.GetFiles(aPath, "Debuglog.bak*.xml", SearchOption.TopDirectoryOnly);
                int aDelDays = 7;
                foreach (string aBakFile in aDebuglogBakFiles)
                {
                    FileInfo aFileInfo = new FileInfo(aBakFile);

                    DateTime aEnd = DateTime.Now;
                    DateTime aStart = aFileInfo.LastWriteTime;
                    // Example: a backup last written 3 days ago gets a delete time 4 days ahead,
                    // Compare is positive and the file is kept; one written 8 days ago is deleted.
                    DateTime aDelTime = aStart.AddDays(aDelDays);
                    if (DateTime.Compare(aDelTime, aEnd) > 0)
                    {
                        continue;
                    }
                    aFileInfo.Delete();
                }

                string[] aDebuglog_1BakFiles = Directory.GetFiles(aPath, "Debuglog_1.bak*.xml", SearchOption.TopDirectoryOnly);
                foreach (string aBakFile in aDebuglog_1BakFiles)
                {
                    FileInfo aFileInfo = new FileInfo(aBakFile);

                    DateTime aEnd = DateTime.Now;
                    DateTime aStart = aFileInfo.LastWriteTime;
                    // The second backup series is kept for one day instead of seven.
                    DateTime aDelTime = aStart.AddDays(1);
                    if (DateTime.Compare(aDelTime, aEnd) > 0)
                    {
                        continue;
                    }
                    aFileInfo.Delete();
                }
            }
            catch
            {
            }

            // The flags checked below are read only after ShowLogin returns.
            ShowLogin();

            // if mExitProgram == true, do not continue with program
            if (!mExitProgram)
            {
                if (mIsValidLogin)
                {
                    // check for permission
                    ValidSecurityGroup();
                }

                // Initial data and the async cycle depend on a successful login; without it, only
                // the LED, bar menu and timers below are set up.
                if (mLoginStatus)
                {
                    IdeaBlade.Util.TraceFns.WriteLine("Test Entry");
                    LoadInitialData();

                    // Without a connection, the async cycle and web service worker are not
                    // started, but the timers below still run.
                    if (mConnected)
                    {
                        //begin async cycle
                        SetAndLaunchTimedAsyncQuery();

                        // setup background worker
                        WsiSetupAsyncHandler();
                        // The manufacturers request is sent after the handler is set up and before
                        // the worker is run.
                        WsiSendGetManufacturersQuery();

                        // run background worker
                        RunAsyncWsiQuery();
                    }

                    //set the persistence query strategy, now that we have loaded all the data.
                    //from now on, the application will use cache to load data; it will only execute a database query if the cache is null,
                    //if he is explicitely asked for database fetch in the query.
                    mPersMgr.DefaultQueryStrategy = QueryStrategy.CacheOnly;
                    labelLoading.Visible = false;
                }

                // Runs whether or not the login succeeded, so the LED and menu reflect mConnected
                // in both cases.
                ChangeLEDStatus_trigger(mConnected);
                StartingSetupofBarMenu(mConnected);

                timer1.Start();

                timerApiOrder_Start();

                aPingStart = true;
                mTimeLabel.Visibility = BarItemVisibility.Always;

                // The wait screen is closed only on the non-exit path.
                SplashScreen.xLoginWait.CloseForm();
            }
            else
                CloseProgram();
        }

        private void InitializePersistanceManager()
        {
            if (useDataSourceExtension)
                mPersMgr = new PersistenceManager(false, datasourceExtension);
            else
                mPersMgr = new PersistenceManager(false);

            // Everything in this try is a best-effort fill of the lookup lists; any failure is
            // caught, and the method goes on to the connection attempt.
            try
            {
                aPersMgr = new PersistenceManager(false);

                MemoryStream aSaveStream = new MemoryStream(aMemArray);
                aPersMgr.RestoreEntitySet(aSaveStream, RestoreStrategy.Normal, true);

                if (vCompanyInfo == null)
                    vCompanyInfo = new EntityList<CompanyInfo>();
                if (vInvGroup == null)
                    vInvGroup = new EntityList<InvGroup>();
                if (vWkst == null)
                    vWkst = new EntityList<CompanyLocation>();
                if (vAddress == null)
                    vAddress = new EntityList<Addresses>();
                if (vDBUpgrade == null)
                    vDBUpgrade = new EntityList<DB_Upgrade>();
                if (vEmployee == null)
                    vEmployee = new EntityList<Employee>();
                if (vSecRights == null)
                    vSecRights = new EntityList<SecurityRights>();
                if (vTenders == null)
                    vTenders = new EntityList<Tenders>();
                if (vTenderType == null)
                    vTenderType = new EntityList<TenderType>();

                // CacheOnly reads only what the restore put into aPersMgr, without a database
                // query, and ReplaceRange swaps the contents so a second call does not duplicate
                // entries.
                vCompanyInfo.ReplaceRange(aPersMgr.GetEntities<CompanyInfo>(QueryStrategy.CacheOnly));
                vInvGroup.ReplaceRange(aPersMgr.GetEntities<InvGroup>(QueryStrategy.CacheOnly));
                vWkst.ReplaceRange(aPersMgr.GetEntities<CompanyLocation>(QueryStrategy.CacheOnly));
                vAddress.ReplaceRange(aPersMgr.GetEntities<Addresses>(QueryStrategy.CacheOnly));
                
               
                vDBUpgrade.ReplaceRange(aPersMgr.GetEntities<DB_Upgrade>(QueryStrategy.CacheOnly));
                
                vEmployee.ReplaceRange(aPersMgr.GetEntities<Employee>(QueryStrategy.CacheOnly));
                
                
                vSecRights.ReplaceRange(aPersMgr.GetEntities<SecurityRights>(QueryStrategy.CacheOnly));
                
                
                vTenders.ReplaceRange(aPersMgr.GetEntities<Tenders>(QueryStrategy.CacheOnly));
                
                
                
                
                // Unlike the lists above, tender types come through a helper with
                // QueryStrategy.Normal rather than cache only.
                vTenderType.ReplaceRange(cPersistenceHelper.GetTenderType_Default(aPersMgr, QueryStrategy.Normal));
            }
            catch (Exception aEx)
            {
                string aMsg = aEx.Message;
            }

            Ping aPing = new Ping();

            try
            {
                // Waits up to 2000 ms; a reply other than Success is turned into an exception, so
                // it reaches the same catch as a failed Connect.
                PingReply reply1 = aPing.Send(ProgramSettings.Default.PingHost, 2000);
                if (reply1.Status != IPStatus.Success)
                {
                    throw (new Exception("no internet connection"));
                }

                mPersMgr.Connect();
                mFirstConnection = true;

                // Recorded only after Connect returns without throwing.
                AuthSettings.Default.LastConnectionTime = DateTime.Now;
            }
            catch (Exception)
            {
                // On failure, the flags ask the async code to restart and to treat its next run as
                // a first run.
                mFirstConnection = false;
                mRestartAsync = true;
                mAsyncFirstRun = true;
            }

            modelUpdateResult = "";
            try
            {
                // Skipped entirely when not connected, which leaves modelUpdateResult empty.
                if (mPersMgr.IsConnected)
                {
                    // Three accounts are tried in turn. Each later login is attempted only if the
                    // one before it throws, and a failure of the last one reaches the outer catch.
                    try
                    {
                        LoginClientCore.Instance.Login(mPersMgr, "dummy", "DUMMY_PASSWORD", "0");
                    }
                    catch
                    {
                        try
                        {
                            LoginClientCore.Instance.Login(mPersMgr, "validation", "VALIDATION_PASSWORD", "0");
                        }
                        catch
                        {
                            LoginClientCore.Instance.Login(mPersMgr, "maintenance", "MAINTENANCE_PASSWORD", "2");
                        }
                    }

                    // The model update runs under whichever login succeeded, and its text result
                    // is appended to modelUpdateResult.
                    modelUpdateResult += cUpdateModel.Update(mPersMgr);
                    
                    mPersMgr.Logout();
                }
            }
            catch (Exception e)
            {
                // The exception message is appended to any result already gathered, and the
                // combined text is written to the general debug log.
                modelUpdateResult += "Exception caught:" + Environment.NewLine + e.Message;
                cDebug.log_General(modelUpdateResult);
            }
        }

        /// <summary>
        /// Each list is created only when null, so calling this again keeps the existing lists and
        /// their bindings. Roles, web order headers and web fields feed binding sources; the rest
        /// are working lists.
        /// </summary>
        private void ConfigureBindingSources()
        {
            if (mRoles == null)
                mRoles = new EntityList<Role>();
            mRoleBS.DataSource = mRoles;
            
            if (mWebOrderHeader == null)
                mWebOrderHeader = new EntityList<WebOrderHeader>();
            mWebOrderHeaderBS.DataSource = mWebOrderHeader;

            if (mWebOrderHeaderTemp == null)
                mWebOrderHeaderTemp = new EntityList<WebOrderHeader>();

            if (mWebOrderDetail == null)
                mWebOrderDetail = new EntityList<WebOrderDetail>();

            if (mInvUpdateList == null)
                mInvUpdateList = new EntityList<InvStoreQuantity>();

            if (mInvUpdateIdList == null)
                mInvUpdateIdList = new List<long>();

            if (mInvWebFields == null)
                mInvWebFields = new EntityList<InvWebField>();
            mInvWebFieldBS.DataSource = mInvWebFields;

            if (mInvWebTemp == null)
                mInvWebTemp = new EntityList<InvWebField>();

            if (mInvWebBuffer == null)
                mInvWebBuffer = new EntityList<InvWebField>();

            if (mWebCustomer == null)
                mWebCustomer = new List<cWebCustomer>();

            if (mAddress == null)
                mAddress = new EntityList<Addresses>();

            if (mZipCodes == null)
                mZipCodes = new EntityList<ZipCodes>();

        }

        private void LoadInitialData()
        {
            DateTime _startT = DateTime.Now;

            // Runs before any of the Load calls below.
            ValidateDataServerInfo();

            LoadInventory();
            LoadAddresses();
            LoadCompany();
            LoadPOs();
            LoadWebOrders();

            // Passes the start time taken at the top together with the label, covering the whole
            // load sequence.
            cDebug.log_General("LoadInitialData", _startT);
        }

        #endregion



        #endregion
    }
}
