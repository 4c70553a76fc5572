/*
 * Drives xMainForm through a whole session without showing it. Started runs Load's steps up to the
 * login dialog, SignIn does what ShowLogin does around that dialog, and Loaded finishes Load;
 * Online chains all three. The tests then call timer ticks, button handlers and connection
 * callbacks through Reflect and read the form's private flags. The ping host, async period and
 * connected flag are captured at construction and restored in Dispose. Tests that start background
 * queries cancel them in finally through StopQueries.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using WebOrderModule.Settings;
using Xunit;

namespace WebOrderModule.Tests {
    /// <summary>The main form's session: start, sign-in, logout, exit and offline start, background sync, connection loss.</summary>
    public class MainFormTests : IDisposable {
        /// <summary>
        /// Field initialisers capture the saved settings before any test changes them.
        /// </summary>
        readonly string pingHost = ProgramSettings.Default.PingHost;
        readonly int asyncPeriod = AsyncSettings.Default.AsyncPeriod;
        readonly bool connected = ProgramSettings.Default.Connected;

        public void Dispose() {
            ProgramSettings.Default.PingHost = pingHost;
            AsyncSettings.Default.AsyncPeriod = asyncPeriod;
            ProgramSettings.Default.Connected = connected;
        }

        /// <summary>
        /// The form writes this file when it closes and reads it when it starts without the
        /// database.
        /// </summary>
        static string CacheFile { get { return cFolder.DataFolder + @"\Cache_EComm.bin"; } }

        /// <summary>The main form after xMainForm_Load's steps before the login dialog (its Load handler detached,
        /// so nothing shows it). A data source extension makes the start go to another database.</summary>
        static xMainForm Started(string dataSourceExtension = null) {
            // Each start rebuilds the test database and clears the current user, so no earlier
            // sign-in carries over.
            TestDb.Make();
            ProgramSettings.Default.PingHost = "127.0.0.1";
            CommonUser.CurrentUser = null;
            var form = new xMainForm();
            // A delegate made from the same method and target compares equal to the one attached
            // at construction, so removing it detaches the real Load handler.
            form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form,
                typeof(xMainForm).GetMethod("xMainForm_Load", BindingFlags.Instance | BindingFlags.NonPublic));
            if (dataSourceExtension != null) {
                Reflect.Set(form, "useDataSourceExtension", true);
                Reflect.Set(form, "datasourceExtension", dataSourceExtension);
            }
            Reflect.Call(form, "RunValidationApp");
            Reflect.Call(form, "InitializePersistanceManager");
            Reflect.Call(form, "ConfigureBindingSources");
            Reflect.Set(form, "aRights", new ArrayList());
            Reflect.Call(form, "CheckFile");
            return form;
        }

        /// <summary>What ShowLogin does around its modal dialog: online or offline (then on the restored cache),
        /// the sign-in check it calls, and the flags Load reads.</summary>
        static Employee SignIn(xMainForm form, string user, string password) {
            Reflect.Call(form, "PrepareLogin");
            // mConnected, set during start, picks either the online check against the server or
            // the offline check against the cached employees.
            var employee = (Employee)Reflect.Call(form, Reflect.Get<bool>(form, "mConnected") ? "LoginOnline" : "LoginOffline", user, password);
            // On a wrong password the offline check returns null and nothing is set; the online
            // check throws instead, as the first test expects.
            if (employee != null) Reflect.Call(form, "SetLoggedIn", employee, user, password);
            return employee;
        }

        /// <summary>The rest of Load after a valid sign-in: rights, initial data, then the cache-only strategy.</summary>
        static void Loaded(xMainForm form) {
            Reflect.Call(form, "ValidSecurityGroup");
            Reflect.Call(form, "LoadInitialData");
            // From here on, reads in the session come only from the cache, which the background
            // queries keep up to date.
            xMainForm.mPersMgr.DefaultQueryStrategy = QueryStrategy.CacheOnly;
        }

        static xMainForm Online() {
            var form = Started();
            SignIn(form, "admin", "admin");
            Loaded(form);
            return form;
        }

        static void Tick(xMainForm form) { Reflect.Click(form, "timer1_Tick"); }

        /// <summary>Cancels every background query of the form (its tokens), so no chain outlives the test.</summary>
        static void StopQueries(xMainForm form) {
            // Every private string field whose name ends in Token is treated as a query token and
            // cancelled.
            foreach (var f in typeof(xMainForm).GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string) && f.Name.EndsWith("Token")))
                xMainForm.mPersMgr.CancelAsync(f.GetValue(form));
        }

        [Fact]
        public void StartConnectsAndSignsInOnlyWithTheRightPassword() {
            var form = Started();
            Assert.True(xMainForm.mPersMgr.IsConnected);
            Assert.False(xMainForm.mPersMgr.IsLoggedIn);   // the model update's session is closed

            // A wrong password throws and leaves neither a current user nor a login.
            Assert.Throws<PersistenceSecurityException>(() => SignIn(form, "admin", "wrong"));
            Assert.Null(CommonUser.CurrentUser);
            Assert.False(xMainForm.mPersMgr.IsLoggedIn);

            // The user name is matched regardless of case: ADMIN signs in as admin.
            Assert.Equal("admin", SignIn(form, "ADMIN", "admin").UserName);
            Assert.True(xMainForm.mPersMgr.IsLoggedIn);
            Loaded(form);
            Assert.True(Reflect.Get<bool>(form, "mLoginStatus"));
            Assert.Contains("WebOrder - General - Assign Orders To Stores", Reflect.Get<ArrayList>(form, "aRights").Cast<string>());
            Assert.True(Reflect.Get<bool>(form, "isValidated"));
            // The loaded headers must be all of company 1's.
            Assert.Equal(TestDb.Sql("select count(*) from weborderheader where companycode = 1"),
                Reflect.Get<EntityList<WebOrderHeader>>(form, "mWebOrderHeader").Count.ToString());
        }

        [Fact]
        public void LogoutTabSignsInAgainAndTimerReopensTheMenu() {
            var form = Online();
            // The Logout button selects the switch-user page and disables the menu buttons until
            // someone signs in again.
            Reflect.Call(form, "barLargeButtonItem1_ItemClick_1", form, null);
            var page = Reflect.Get<XtraTabPage>(form, "mSwitchUserPage");
            Assert.Same(page, Reflect.Get<XtraTabControl>(form, "xtraTabControl1").SelectedTabPage);
            Assert.False(Reflect.Get<BarItem>(form, "barWebOrderButton").Enabled);
            Assert.False(Reflect.Get<BarItem>(form, "barSwitchUser").Enabled);

            CommonUser.CurrentUser = null;
            var uc = Reflect.Get<xSwitchUserUC>(page, "mSwitchUser");
            Reflect.Get<TextEdit>(uc, "mUserName_TE").Text = "admin";
            Reflect.Get<TextEdit>(uc, "mPassword_TE").Text = "admin";
            Reflect.Click(uc, "mLoginButton_Click");
            Assert.Equal("admin", CommonUser.CurrentUser.UserName);

            // The tick picks up the sign-in made on the switch-user page: it clears
            // SwitchUserClosed, enables the menu and returns to the blank page.
            Tick(form);
            Assert.False(TempSettings.Default.SwitchUserClosed);
            Assert.True(Reflect.Get<BarItem>(form, "barWebOrderButton").Enabled);
            Assert.True(Reflect.Get<BarItem>(form, "barSwitchUser").Enabled);
            Assert.Same(Reflect.Get<XtraTabPage>(form, "mBlankTabPage"), Reflect.Get<XtraTabControl>(form, "xtraTabControl1").SelectedTabPage);
            Assert.False(form.IsDisposed);

            // Cancel on the Logout tab ends the program.
            Reflect.Call(form, "barLargeButtonItem1_ItemClick_1", form, null);
            Reflect.Click(uc, "mCancelButton_Click");
            // Reading Handle creates the window, so the close the next tick performs disposes a
            // real form.
            var unused = form.Handle;
            Tick(form);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ExitWritesTheCacheAndAStartWithoutTheDatabaseWorksFromIt() {
            // Deleting the cache first proves that the file found later was written by Exit.
            File.Delete(CacheFile);
            var form = Online();
            int orders = Reflect.Get<EntityList<WebOrderHeader>>(form, "mWebOrderHeader").Count;
            var unused = form.Handle;   // as when shown: Close raises FormClosing, which writes the cache
            Reflect.Click(form, "barExitButton_ItemClick");
            Assert.True(form.IsDisposed);
            Assert.True(File.Exists(CacheFile));

            // The start falls back to the cache, so employees and company info are present without
            // a connection.
            var offline = Started("Offline");   // its data source names a database that does not exist
            Assert.False(xMainForm.mPersMgr.IsConnected);
            Assert.Contains("admin", Reflect.Get<EntityList<Employee>>(offline, "vEmployee").Select(e => e.UserName));
            Assert.NotEmpty(Reflect.Get<EntityList<CompanyInfo>>(offline, "vCompanyInfo"));

            // Offline, a wrong password gives null rather than throwing.
            Assert.Null(SignIn(offline, "admin", "wrong"));
            Assert.Null(CommonUser.CurrentUser);
            Assert.Equal("admin", SignIn(offline, "admin", "admin").UserName);
            // An offline sign-in records the program as not connected.
            Assert.False(ProgramSettings.Default.Connected);
            Loaded(offline);
            Assert.True(Reflect.Get<bool>(offline, "mLoginStatus"));
            Assert.True(Reflect.Get<bool>(offline, "isValidated"));
            // The same number of orders as online, all of them from the cache.
            Assert.Equal(orders, Reflect.Get<EntityList<WebOrderHeader>>(offline, "mWebOrderHeader").Count);
        }

        [Fact]
        public void BackgroundQueriesBringAnotherProgramsChangeIntoTheMainManager() {
            // A 100 ms period brings the timed queries round quickly enough for the wait below.
            AsyncSettings.Default.AsyncPeriod = 100;
            var form = Online();
            try {
                Reflect.Call(form, "SetAndLaunchTimedAsyncQuery");
                // The ticks make the text unique, so an earlier run's description cannot end the
                // wait.
                string text = "Synced " + DateTime.Now.Ticks;
                // The change is made by SQL, outside the form's manager, as another program would
                // make it.
                TestDb.Sql("update inventory set description = '" + text + "' where itemnum = 1002");
                var q = new RdbQuery(typeof(Inventory));
                q.AddClause(InventoryDataRow.ItemNumEntityColumn, EntityQueryOp.EQ, 1002L);
                // CacheOnly reads just the manager's cache, so the wait ends only once a
                // background query has brought the new description in.
                Reflect.WaitFor(() => xMainForm.mPersMgr.GetEntity<Inventory>(q, QueryStrategy.CacheOnly).Description == text);
            } finally {
                StopQueries(form);
            }
        }

        [Fact]
        public void LostConnectionGoesOfflineAndFoundConnectionSignsInAgain() {
            var form = Online();
            var green = Reflect.Get<BarItem>(form, "mLED_Green");
            var red = Reflect.Get<BarItem>(form, "mLED_Red");
            try {
                // The loss is recorded first, and the next tick acts on it.
                Reflect.Call(form, "ChangeConnectionLost");
                Tick(form);
                Assert.False(Reflect.Get<bool>(form, "mConnected"));
                Assert.False(ProgramSettings.Default.Connected);
                Assert.False(xMainForm.mPersMgr.IsConnected);
                Assert.Equal(BarItemVisibility.Always, red.Visibility);
                Assert.Equal(BarItemVisibility.Never, green.Visibility);

                // While the data server stays away the program stays offline.
                var main = xMainForm.mPersMgr;
                // A manager on the Offline data source, which names no database, makes the
                // reconnect attempt fail.
                xMainForm.mPersMgr = new PersistenceManager(false, "Offline");
                Reflect.Call(form, "ChangeConnectionFound");
                Assert.False(Reflect.Get<bool>(form, "mConnected"));
                Assert.False(xMainForm.mPersMgr.IsConnected);

                // The real manager is put back but logged out, so a successful reconnect must sign
                // in again as well.
                xMainForm.mPersMgr = main;
                main.Logout();
                Reflect.Set(form, "mLastReconnectTry", DateTime.MinValue);   // the next try comes 10 s later
                Reflect.Call(form, "ChangeConnectionFound");
                Tick(form);
                Assert.True(Reflect.Get<bool>(form, "mConnected"));
                Assert.True(ProgramSettings.Default.Connected);
                Assert.True(xMainForm.mPersMgr.IsConnected && xMainForm.mPersMgr.IsLoggedIn);
                // The background queries are running again after the reconnect.
                Assert.True(Reflect.Get<bool>(form, "mAsyncActive"));
                Assert.Equal(BarItemVisibility.Always, green.Visibility);
                Assert.Equal(BarItemVisibility.Never, red.Visibility);
            } finally {
                StopQueries(form);
            }
        }
    }
}
