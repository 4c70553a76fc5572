using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;

using Model;
using Model.DBConfig;
using Model.Validation;

using WebOrderModule.Helper_Classes;
using WebOrderModule.Settings;

namespace WebOrderModule
{
    public partial class xMainForm : XtraForm
    {
        #region Login and Validation

        // The credentials of the sign-in, kept to log the async managers (and the main manager after a
        // reconnect) in again as the same user.
        private string mLoginUserName = "";
        private string mLoginPassword = "";
        private const string mLoginDomain = "0";
        private DateTime mLastReconnectTry = DateTime.MinValue;

        /// <summary>
        /// Puts the program name and version in the title, and reads the entity set saved at the last
        /// close (the offline cache) into aMemArray, which InitializePersistanceManager restores next.
        /// </summary>
        private void RunValidationApp()
        {
            Version aVersion = Assembly.GetExecutingAssembly().GetName().Version;
            this.Text = ProgramSettings.Default.ProgramName + " " + aVersion.ToString(3);

            // The demo version never writes to the database, so there is no data server to check.
            validateAgainstDataServer = !ProgramSettings.Default.isDemoVersion;

            try
            {
                PersistenceManager aCachePM = new PersistenceManager(false);
                if (UiHelper.RestoreEntitySetFromLocalFile(aCachePM, UiHelper.GetEntitySetFileName("")))
                {
                    using (MemoryStream aStream = new MemoryStream())
                    {
                        aCachePM.SaveEntitySet(aStream, true);
                        aMemArray = aStream.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                cDebug.log_ExMessage(ex, "RunValidationApp");
            }
        }

        /// <summary>
        /// The data folder holds the offline cache written at close; it is created when missing.
        /// </summary>
        private void CheckFile()
        {
            try
            {
                if (!Directory.Exists(cFolder.DataFolder)) Directory.CreateDirectory(cFolder.DataFolder);
            }
            catch (Exception ex)
            {
                cDebug.log_ExMessage(ex, "CheckFile");
            }
        }

        /// <summary>
        /// Asks for user name and password until they are right; Cancel ends the program. Online the
        /// main manager logs in; offline the user is checked against the restored cache.
        /// </summary>
        private void ShowLogin()
        {
            PrepareLogin();

            string aUserName = "";
            Employee aUser = null;
            while (aUser == null)
            {
                string aPassword;
                if (!xLoginForm.ShowForm(ref aUserName, out aPassword, mConnected))
                {
                    mExitProgram = true;
                    return;
                }

                try
                {
                    aUser = mConnected ? LoginOnline(aUserName, aPassword) : LoginOffline(aUserName, aPassword);
                    if (aUser == null) XtraMessageBox.Show("Wrong user name or password.");
                }
                catch (PersistenceSecurityException)
                {
                    XtraMessageBox.Show("Wrong user name or password.");
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show("Login failed: " + ex.Message);
                }

                if (aUser != null) SetLoggedIn(aUser, aUserName, aPassword);
            }

            SplashScreen.xLoginWait.ShowForm();
        }

        /// <summary>
        /// Online or offline as the start's connection left it; offline the cache saved at the last
        /// close is restored into the main manager.
        /// </summary>
        private void PrepareLogin()
        {
            mConnected = mFirstConnection && mPersMgr.IsConnected;
            mConnectionStatus = mConnected ? "Connected" : "Disconnected";
            ProgramSettings.Default.Connected = mConnected;
            UiHelper.WorkingOffline = !mConnected;

            // Offline the program works on the cache saved at the last close.
            if (!mConnected && aMemArray != null)
            {
                try
                {
                    mPersMgr.RestoreEntitySet(new MemoryStream(aMemArray), RestoreStrategy.Normal, true);
                }
                catch (Exception ex)
                {
                    cDebug.log_ExMessage(ex, "ShowLogin: restore cache");
                }
            }
        }

        /// <summary>
        /// The signed-in user becomes the session's: the flags Load reads, the credentials the async
        /// managers log in with, the store name.
        /// </summary>
        private void SetLoggedIn(Employee aUser, string pUserName, string pPassword)
        {
            mLoginUserName = pUserName;
            mLoginPassword = pPassword;
            CommonUser.CurrentUser = aUser;
            mCompanyCode = aUser.CompanyCode ?? 0;
            mIsValidLogin = true;
            mLoginStatus = true;

            mGetLocationIds();
            CompanyLocation aWkst = cCompany.CurrentWkst(mPersMgr);
            mStoreName = aWkst.IsNullEntity ? aUser.CompanyInfo.CompanyName : aWkst.Name;
        }

        private Employee LoginOnline(string pUserName, string pPassword)
        {
            LoginClientCore.Instance.Login(mPersMgr, pUserName, pPassword, mLoginDomain);

            RdbQuery aQry = new RdbQuery(typeof(Employee));
            aQry.AddClause(EmployeeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, LoginClientCore.CompanyCode);
            return FindEmployee(mPersMgr.GetEntities<Employee>(aQry, QueryStrategy.Normal), pUserName);
        }

        /// <summary>
        /// The same check as the data server's: an active employee with this user name (any case)
        /// whose Password is the lower-case hex SHA-256 of the UTF-8 password.
        /// </summary>
        private Employee LoginOffline(string pUserName, string pPassword)
        {
            Employee aUser = FindEmployee(mPersMgr.GetEntities<Employee>(QueryStrategy.CacheOnly), pUserName);
            if (aUser == null || aUser.Inactive == true) return null;
            return aUser.Password == LoginClientCore.Hash(pPassword) ? aUser : null;
        }

        private static Employee FindEmployee(IEnumerable<Employee> pEmployees, string pUserName)
        {
            foreach (Employee aEmp in pEmployees)
            {
                if (string.Equals((aEmp.UserName ?? "").Trim(), pUserName, StringComparison.OrdinalIgnoreCase)) return aEmp;
            }
            return null;
        }

        /// <summary>
        /// The user must hold at least one right through a security group (role); the rights held go
        /// into aRights. Otherwise nothing is loaded and the program closes.
        /// </summary>
        private void ValidSecurityGroup()
        {
            LoadSecurity();

            aRights.Clear();
            foreach (SecurityRights aRight in mPersMgr.GetEntities<SecurityRights>(QueryStrategy.CacheOnly))
            {
                if (cEmployee.UserHasSecurityRight(aRight.Name)) aRights.Add(aRight.Name);
            }
            if (aRights.Count > 0) return;

            XtraMessageBox.Show("User " + CommonUser.CurrentUser.UserName + " is in no security group with rights in this program.");
            mLoginStatus = false;
            BeginInvoke(new MethodInvoker(CloseProgram));
        }

        /// <summary>
        /// The user's company must be known and, online, the data server's model version must be the
        /// program's (the model update at start raises it).
        /// </summary>
        private void ValidateDataServerInfo()
        {
            mConnectedToDatabase = mConnected;

            RdbQuery aQry = new RdbQuery(typeof(CompanyInfo));
            aQry.AddClause(CompanyInfoDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, mCompanyCode);
            mCompanyInfo = mPersMgr.GetEntity<CompanyInfo>(aQry);
            isValidated = !mCompanyInfo.IsNullEntity;

            if (isValidated && validateAgainstDataServer && mConnected)
            {
                DB_Version aVersion = mPersMgr.GetEntity<DB_Version>(new RdbQuery(typeof(DB_Version)), QueryStrategy.Normal);
                isValidated = aVersion.VersionNum.GetValueOrDefault() >= cUpdateModel.ModelVersion;
            }

            mDataSourceKeyStatus = isValidated ? DataSourceKeyStatus.Valid : DataSourceKeyStatus.Invalid;
            if (!isValidated)
                cDebug.log_General("Data server not validated for company " + mCompanyCode + ". " + modelUpdateResult);
        }

        /// <summary>
        /// Handed to the saves that skip when the main manager's login is gone: the user is sent to
        /// the Logout tab to sign in again.
        /// </summary>
        private void LogMeOutOnNotLoggedIn()
        {
            barLargeButtonItem1_ItemClick_1(this, null);
        }

        #endregion

        #region Async Query Launch

        /// <summary>
        /// Starts one chain per async manager (each completion launches the next query of its chain in
        /// ResetAsyncQueryStagger). The managers are made once, as copies of the main one.
        /// </summary>
        private void SetAndLaunchTimedAsyncQuery()
        {
            if (asyncPersMgr01 == null)
            {
                asyncPersMgr01 = NewAsyncPersMgr();
                asyncPersMgr02 = NewAsyncPersMgr();
                asyncPersMgr03 = NewAsyncPersMgr();
                asyncPersMgr04 = NewAsyncPersMgr();
                asyncPersMgr05 = NewAsyncPersMgr();
                asyncPersMgr06 = NewAsyncPersMgr();
                asyncPersMgr07 = NewAsyncPersMgr();
                asyncPersMgr08 = NewAsyncPersMgr();
                asyncPersMgr09 = NewAsyncPersMgr();
            }

            mAsyncActive = true;
            mRestartAsync = false;
            mAsyncFirstRun = false;
            // After an outage the first queries reach back to the time the connection was lost.
            if (asyncUseLastTime)
            {
                asyncUseLastTime = false;
                mAsyncUseLastTime = 9;
            }

            RunAsyncInvQtyQuery();              // 01 InvStoreQuantity
            RunAsyncCompanyLocationQuery();     // 02 CompanyLocation <-> InvQtyAudit
            RunAsyncEmployeeQuery();            // 03 Employee <-> InvSN
            RunAsyncTransferQuery();            // 04 Transfer <-> Purchase
            RunAsyncBarcodeQuery();             // 05 Barcodes <-> Categories
            RunAsyncInvChangesQuery();          // 06 Inventory -> Vendor
            RunAsyncCustomerQuery();            // 07 Customer <-> Departments
            RunAsyncInvKitItemQuery();          // 08 InvKitItems -> PackagesGroup -> PackagesItem
            RunAsyncWebOrderHeaderQuery();      // 09 WebOrderHeader
        }

        private PersistenceManager NewAsyncPersMgr()
        {
            PersistenceManager aPM = new PersistenceManager(mPersMgr);
            aPM.GetEntitiesCompleted += asyncPersMgr_GetEntitiesCompleted;
            return aPM;
        }

        private void asyncPersMgr_GetEntitiesCompleted(object sender, GetEntitiesCompletedEventArgs e)
        {
            // A failed query ends its chain; the connection logic restarts the chains.
            if (e.Error != null)
            {
                e.TimerInterval = 0;
                HandleAsyncException(e.Error, e.UserState as string);
                return;
            }
            UpdateForm(e);
            ResetAsyncQueryStagger(e);
        }

        /// <summary>
        /// Connects and logs the manager in as the signed-in user; nothing to do when it already is.
        /// </summary>
        private void PersistenceManagerLogin(PersistenceManager pPersMgr)
        {
            if (pPersMgr.IsConnected && pPersMgr.IsLoggedIn) return;
            if (!pPersMgr.IsConnected) pPersMgr.Connect();
            if (!pPersMgr.IsLoggedIn) LoginClientCore.Instance.Login(pPersMgr, mLoginUserName, mLoginPassword, mLoginDomain);
        }

        private void ImportEntitiesToMainPM(PersistenceManager pSource, EntityList<Entity> pEntities)
        {
            mPersMgr.ImportEntities(pEntities, MergeStrategy.OverwriteChangedWithCacheAndCancel);
            pSource.RemoveEntities(pEntities);
        }

        /// <summary>
        /// "Retrieve New Orders" (xWebOrderUC) raises WsiGetOrdersTrigger: the order query of the
        /// active web store runs now, without waiting for the Api2Cart five-minute spacing.
        /// </summary>
        private void CheckWsiGetOrdersTrigger()
        {
            if (!WsiGetOrdersTrigger) return;
            WsiGetOrdersTrigger = false;
            if (!mConnected) return;

            _a2cOrderQueryLastRun = DateTime.MinValue;
            RunAsyncWsiQuery();
        }

        #endregion

        #region Connection Status

        private void ChangeLEDStatus_trigger(bool pConnected)
        {
            _changeLedStatus = pConnected;
            _changeLedTrigger = true;
        }

        private void ChangeLEDStatus(bool pConnected)
        {
            mLED_Green.Visibility = pConnected ? BarItemVisibility.Always : BarItemVisibility.Never;
            mLED_Red.Visibility = pConnected ? BarItemVisibility.Never : BarItemVisibility.Always;
        }

        /// <summary>
        /// The program goes offline: queries answer from the cache, the LED turns red and the async
        /// chains are flagged to restart when the connection is back.
        /// </summary>
        private void ChangeConnectionLost()
        {
            TraceFns.WriteLineIf(true, "Connection lost");
            mConnectionStatus = "Disconnected";
            mConnected = false;
            mConnectionChanged = true;
            ProgramSettings.Default.Connected = false;
            UiHelper.WorkingOffline = true;

            mPersMgr.Disconnect();
            mRestartAsync = true;
            mAsyncActive = false;
            asyncLastTime = DateTime.Now;
            asyncUseLastTime = true;

            ChangeLEDStatus_trigger(false);
        }

        /// <summary>
        /// The ping answers again: reconnect and log in again (at most every 10 seconds while the data
        /// server stays away), then go online and restart the async chains.
        /// </summary>
        private void ChangeConnectionFound()
        {
            if (DateTime.Now.Subtract(mLastReconnectTry).TotalSeconds < 10) return;
            mLastReconnectTry = DateTime.Now;

            try
            {
                mPersMgr.Connect();
                LoginClientCore.Instance.Login(mPersMgr, mLoginUserName, mLoginPassword, mLoginDomain);
            }
            catch (Exception ex)
            {
                mPersMgr.Disconnect();
                TraceFns.WriteLineIf(true, "Reconnect failed: " + ex.Message);
                return;
            }

            TraceFns.WriteLineIf(true, "Connection found");
            mConnectionStatus = "Connected";
            mConnected = true;
            mConnectionChanged = true;
            ProgramSettings.Default.Connected = true;
            UiHelper.WorkingOffline = false;
            AuthSettings.Default.LastConnectionTime = DateTime.Now;

            ChangeLEDStatus_trigger(true);
            ChangeButtonStatus();

            if (mLoginStatus && (mRestartAsync || !mAsyncActive)) SetAndLaunchTimedAsyncQuery();
        }

        /// <summary>
        /// An async query failed while online: the connection counts as lost.
        /// </summary>
        private void NetworkLost()
        {
            if (mConnectionStatus == "Connected") ChangeConnectionLost();
        }

        #endregion
    }
}
