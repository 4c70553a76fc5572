/*
 * Event handlers for the main form's bar buttons, a self-restarting order timer, a ping-based
 * connection monitor and the login menu toggle. Most screen buttons follow one pattern: the tab
 * page is built and added to xtraTabControl1 on the first click only, then reloaded and selected
 * on every click, and each page shares the static mPersMgr. The timer tears itself down on each
 * tick and calls timerApiOrder_Start to go again, running web queries at most once every five
 * minutes. Ping results move mConnectionStatus between "Connected" and "Disconnected". Exiting
 * from a working page first returns to the blank page; a second exit saves and closes.
 */
#define _Responsive

// ReSharper disable RedundantUsingDirective

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using Model;
using Model.Helper_Classes;
using SplashScreen;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using WebOrderModule.ZaldeNix;
using WebOrderModule.Footer;
using WebOrderModule.Helper_Classes;
using WebOrderModule.Settings;
using WebOrderModule.Technician;
using WebOrderModule.Web_Service;
using System.Threading;

namespace WebOrderModule {
    // ReSharper disable RedundantUsingDirective

    public partial class xMainForm : XtraForm {
        #region "Timer and NewWebItems Methods"
        /// <summary>
        /// The timer is stopped, unhooked and its field cleared before any work, so this instance
        /// can't fire again while the query runs; timerApiOrder_Start at the end is what schedules
        /// the next tick.
        /// </summary>
        private void timerApiOrder_Tick(object sender, EventArgs e) {
            timerApiOrder.Stop();
            timerApiOrder.Tick -= timerApiOrder_Tick;
            timerApiOrder = null;
            // is one for new orders coming in
            TimeSpan elapsedTime = System.DateTime.Now.Subtract(_webApiLastRunTime);
            // Both flags must be true; if either is false the tick does nothing but restart the
            // timer, and the last-run time stays unchanged.
            if (WsiRunAsync && WsiPauseAsync) {
                if (elapsedTime.TotalMinutes >= 5.0) {
                    TraceFns.WriteLineIf(true, @"WSI sending new order query");
                    // The stamp is reset before the query starts, so the next five-minute window
                    // counts from the start of this run.
                    _webApiLastRunTime = System.DateTime.Now;
                    RunAsyncWsiQuery();
                    // sending Web Qty updates
                    SendWebQtyUpdate();
                }
            }
            timerApiOrder_Start();
        }

        /// <summary>
        /// Does nothing while mInvWebFields is empty. AllMatch empties the list and hides the
        /// button; SomeMatch drops only the matched items and leaves the button showing; any other
        /// result leaves everything as it was.
        /// </summary>
        private void barNewWebItems_ItemClick(object sender, ItemClickEventArgs e) {
            if(mInvWebFields.Count > 0) {
                eMatchWebItems aResult = xMatchWebItems.ShowForm(mPersMgr, mInvWebFields);
                if(aResult == eMatchWebItems.AllMatch) {
                    // clear the entitylist
                    mInvWebFields.Clear();
                    barNewWebItems.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                } else if(aResult == eMatchWebItems.SomeMatch) {
                    // The loop runs over a copy because removing from mInvWebFields while
                    // enumerating it directly would break the enumeration.
                    EntityList<InvWebField> aExtraItems = new EntityList<InvWebField>();
                    aExtraItems.ReplaceRange(mInvWebFields);
                    foreach (InvWebField aItem in aExtraItems) {
                        // An item counts as matched once ItemNum has a value; items without one
                        // stay in mInvWebFields for the next click.
                        if(aItem.ItemNum.HasValue) {
                            try {
                                // A failed removal is ignored, and the item simply stays in the
                                // list.
                                mInvWebFields.Remove(aItem);
                            } catch {
                                // do nothing
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Invoke Methods Area
        private void barWebInvSetup_ItemClick(object sender, ItemClickEventArgs e) {
            // Picks the setup dialog by the configured API name; any name other than the two
            // listed opens nothing, the same as "---None".
            switch (cProgramSetting.WebApiName) {
                case "Api2Cart":
                    xWebInvSetup2.ShowForm(mPersMgr);
                    break;
                case "AspDotNetStorefront":
                    xWebInvSetup.ShowForm(mPersMgr);
                    break;
                case "---None":
                    // do nothing
                    break;
            }
        }

        private void buttonWebItems_ItemClick(object sender, ItemClickEventArgs e) {
            if(mWebItemPage == null) {
                ((Control)labelLoading).Visible = true;
                Refresh();
                mWebItemPage = new cWebItemsUCTabPage(mPersMgr);
                xtraTabControl1.TabPages.Add(mWebItemPage);
            }
            // LoadData runs on every click, not only the first, so returning to the tab reloads
            // its data.
            mWebItemPage.LoadData();
            xtraTabControl1.SelectedTabPage = mWebItemPage;
            ((Control)xtraTabControl1).Visible = true;
            ((Control)labelLoading).Visible = false;
        }

        // ReSharper disable once InconsistentNaming
        private void barLargeButtonItem1_ItemClick(object sender, ItemClickEventArgs e) {
            if (mInvPage == null) {
                ((Control)labelLoading).Visible = true;
                Refresh();
                mInvPage = new cInvTabPage(mPersMgr);
                xtraTabControl1.TabPages.Add(mInvPage);
            }
            mInvPage.LoadData();
            xtraTabControl1.SelectedTabPage = mInvPage;
            ((Control)xtraTabControl1).Visible = true;
            ((Control)labelLoading).Visible = false;
        }
        #endregion

        #region Exit Area
        private void barExitButton_ItemClick(object sender, ItemClickEventArgs e) {
            // Layouts are saved only for pages that have been created; a page never opened is null
            // and skipped.
            if(mWebPage != null) mWebPage.SaveCurrentLayout();
            if(mWebItemPage != null) mWebItemPage.SaveCurrentLayout();
            // If a working page is showing, exit just goes back to the blank page and hides the
            // tabs; only from the blank or switch-user page does it close the program.
            if(xtraTabControl1.SelectedTabPage != mBlankTabPage & xtraTabControl1.SelectedTabPage != mSwitchUserPage) {
                xtraTabControl1.SelectedTabPage = mBlankTabPage;
                ((Control)xtraTabControl1).Visible = false;
            } else {
                CloseProgram();
            }
        }
        #endregion

        #region InvCategory and Vendor Area
        // ReSharper disable once InconsistentNaming
        private void barCategoryButton_ItemClick(object sender, ItemClickEventArgs e) {
            if (mCatgPage == null) {
                ((Control)labelLoading).Visible = true;
                Refresh();                
                mCatgPage = new cCategoryTabPage(mPersMgr);
                xtraTabControl1.TabPages.Add(mCatgPage);
            }
            mCatgPage.LoadData();
            xtraTabControl1.SelectedTabPage = mCatgPage;
            ((Control)xtraTabControl1).Visible = true;
            ((Control)labelLoading).Visible = false;
        }

        private void barVendorButton_ItemClick(object sender, ItemClickEventArgs e) {
            if (mVendPage == null) {
                ((Control)labelLoading).Visible = true;
                Refresh();
                mVendPage = new cVendorTabPage(mPersMgr);
                xtraTabControl1.TabPages.Add(mVendPage);
            }
            mVendPage.LoadData();
            xtraTabControl1.SelectedTabPage = mVendPage;
            ((Control)xtraTabControl1).Visible = true;
            ((Control)labelLoading).Visible = false;
        }

        private void popSecurityGroupEdit_ItemClick(object sender, ItemClickEventArgs e) {
            xSecurityGroupForm.ShowForm(mPersMgr);
        }
        #endregion

        #region "Web/Inventory Order Screen Tab Area"
        // ReSharper disable once InconsistentNaming
        private void barWebOrderButton_ItemClick(object sender, ItemClickEventArgs e) {
            if (mWebPage == null) {
                ((Control)labelLoading).Visible = true;
                Refresh();
                mWebPage = new cWebOrderTabPage(mPersMgr);
                xtraTabControl1.TabPages.Add(mWebPage);
            }
            mWebPage.LoadData();
            xtraTabControl1.SelectedTabPage = mWebPage;
            ((Control)xtraTabControl1).Visible = true;
            ((Control)labelLoading).Visible = false;
        }

        // ReSharper disable once InconsistentNaming
        private void barLargeButtonItem1_ItemClick_1(object sender, ItemClickEventArgs e) {
            // Same lazy-create pattern as the other tabs, followed by locking the menu until a
            // user logs in.
            if (mSwitchUserPage == null) {
                ((Control)labelLoading).Visible = true;
                Refresh();
                mSwitchUserPage = new cSwitchUserTabPage(mPersMgr);
                xtraTabControl1.TabPages.Add(mSwitchUserPage);
            }
            mSwitchUserPage.LoadData();
            xtraTabControl1.SelectedTabPage = mSwitchUserPage;
            ((Control)xtraTabControl1).Visible = true;
            ((Control)labelLoading).Visible = false;

            // have to remove password from all menu items
            StartingSetupofBarMenu(false);
            barSwitchUser.Enabled = false;
            // Focus is set last, after the page is selected and visible, so the username field can
            // take it.
            mSwitchUserPage.FocusUsername();
        }
        #endregion

        #region "Reports Menu Button"
        private void barReports_ItemClick(object sender, ItemClickEventArgs e) {
            if (mReportPivotPage == null) {
                ((Control)labelLoading).Visible = true;
                Refresh();
                mReportPivotPage = new cReportPivotPage(mPersMgr);
                xtraTabControl1.TabPages.Add(mReportPivotPage);
            }
            mReportPivotPage.LoadData();
            xtraTabControl1.SelectedTabPage = mReportPivotPage;
            ((Control)xtraTabControl1).Visible = true;
            ((Control)labelLoading).Visible = false;
        }
        #endregion

        #region "Login Functions" 
        /// <summary>
        /// Loads the CompanyLocation rows for mCompanyCode and keeps the first row for each
        /// LocationId, filling two parallel lists. Example: rows (L1,S1), (L1,S2), (L2,S3) give ids
        /// [L1, L2] and store names [S1, S3]. The ids are written to program settings and saved;
        /// mStoreNames is rebuilt from empty on each call.
        /// </summary>
        private void mGetLocationIds() {
            ArrayList aLocIds = new ArrayList();
            mStoreNames = new ArrayList();
            EntityList<CompanyLocation> aList = new EntityList<CompanyLocation>();
            RdbQuery aQry = new RdbQuery(typeof(CompanyLocation));
            aQry.AddClause("CompanyCode", EntityQueryOp.EQ, mCompanyCode);
            aList.ReplaceRange(mPersMgr.GetEntities<CompanyLocation>(aQry));
            foreach (CompanyLocation aItem in aList) {
                if(!aLocIds.Contains(aItem.LocationId)) {
                    aLocIds.Add(aItem.LocationId);
                    mStoreNames.Add(aItem.StoreNum);
                }
            }
            global::WebOrderModule.Settings.ProgramSettings.Default.mCompanyStoreNums = aLocIds;
            global::WebOrderModule.Settings.ProgramSettings.Default.Save();
        }

        /// <summary>
        /// Same effect as StartingSetupofBarMenu(mLoginStatus).
        /// </summary>
        private void ChangeButtonStatus() {
            if (mLoginStatus) {
                StartingSetupofBarMenu(true);
            } else {
                StartingSetupofBarMenu(false);
            }
        }

        /// <summary>
        /// Toggles exactly these six buttons; other items such as reports and switch user keep
        /// their state.
        /// </summary>
        private void StartingSetupofBarMenu(bool status) {
            barWebOrderButton.Enabled = status;
            barInventoryButton.Enabled = status;
            barCategoryButton.Enabled = status;
            barVendorButton.Enabled = status;
            barSetupButton.Enabled = status;
            barNewWebItems.Enabled = status;
        }

        private void StoreEncryptOffline() {
        }
        #endregion

        #region "Connection Check"
        /// <summary>
        /// The Ping object, its completed handler and the target address are set up on the first
        /// call only, so a later change to cCompany.PingIpAddress is not picked up. Each call sends
        /// one ping with a 2000 ms timeout.
        /// </summary>
        private void TestInternetAsync() {
            if(aPingFirst) {
                aPingFirst = false;
                aPing = new Ping();
                aPing.PingCompleted += new PingCompletedEventHandler(aPing_PingCompleted);
                aPingAddress = cCompany.PingIpAddress;
                TraceFns.WriteLineIf(DebugSettings.Default.Connection, "Ping Ip Address set to: " + aPingAddress);
            }
            // An exception from the send, such as Ping's InvalidOperationException when a previous
            // ping is still pending, is swallowed and that check is skipped.
            try {
                aPing.SendAsync(aPingAddress, 2000, 500);
            } catch {
                // do nothing
            }
        }

        /// <summary>
        /// A cancelled or failed ping drops a connected state at once. A reply that isn't Success
        /// needs two in a row: TimedOut then TimedOut marks the connection lost, but TimedOut,
        /// Success, TimedOut does not, because Success clears the flag. While disconnected, only a
        /// Success changes anything.
        /// </summary>
        private void aPing_PingCompleted(object sender, PingCompletedEventArgs e) {
            try {
                try {
                    if(e.Cancelled) {
                        if(mConnectionStatus == "Connected") {
                            TraceFns.WriteLineIf(true, "Ping Error. Cancelled");
                            ChangeConnectionLost();
                        }
                    } else if(e.Error != null) {
                        if(mConnectionStatus == "Connected") {
                            TraceFns.WriteLineIf(true, "Ping Error. Error: " + e.Error.Message);
                            ChangeConnectionLost();
                        }
                    } else if(e.Reply.Status == IPStatus.Success) {
                        aPingSecondFailure = false;
                        if(mConnectionStatus == "Disconnected") {
                            ChangeConnectionFound();
                        }
                    } else {
                        if(mConnectionStatus == "Connected") {
                            if(aPingSecondFailure) {
                                TraceFns.WriteLineIf(true, "Ping Error. Second Failure");
                                ChangeConnectionLost();
                            } else aPingSecondFailure = true;
                        }
                    }
                } catch {
                    // do nothing
                }
            } finally {
                // Runs whatever the result; the cancel's InvalidOperationException is ignored, and
                // aPingDone is set so the finished state can be seen.
                try { aPing.SendAsyncCancel(); } catch (InvalidOperationException) { }
                aPingDone = true;
            }
        }
        #endregion

        #region "Zip Codes and Addresses Methods"
        /// <summary>
        /// Creates the entity through mPersMgr and also appends it to mZipCodes so that list stays
        /// in step with new records.
        /// </summary>
        private ZipCodes CreateNewZipCode(string pCity, string pState, string pZip) {
            ZipCodes aZip = ZipCodes.Create(mPersMgr, pCity, pState, pZip);
            mZipCodes.Add(aZip);
            return aZip;
        }
        /// <summary>
        /// Same as CreateNewZipCode, for addresses kept in mAddress.
        /// </summary>
        private Addresses CreateNewAddress(string pAddress1, string pAddress2, long pZipId) {
            Addresses aAddress = Addresses.Create(mPersMgr, pAddress1, pAddress2, pZipId);
            mAddress.Add(aAddress);
            return aAddress;
        }
        #endregion

        #region Admin "Programs"
        /// <summary>
        /// Static so other classes can reach the form's shared persistence manager without a form
        /// reference.
        /// </summary>
        public static PersistenceManager getPersMgr {
            get {
                return mPersMgr;
            }
        }
        /// <summary>
        /// Any exception from ForceIdFixup is swallowed, so callers get no signal that the fixup
        /// failed.
        /// </summary>
        public static void getPersMgr_ForceIdFixUp() {
            try {
                getPersMgr.ForceIdFixup();
            } catch {
                // do nothing
            }
        }
        /// <summary>
        /// Changes are saved with cConcurrency.Last before Close; Close then raises FormClosing,
        /// which runs the entity-set cache save.
        /// </summary>
        private void CloseProgram() {
            cPersistenceHelper.SaveAllChanges_General(mPersMgr, cConcurrency.Last);
            StoreEncryptOffline();
            Close();
        }

        private void barPriceLevelSetup_ItemClick(object sender, ItemClickEventArgs e) {
            bool aCancel = xWebPriceLevelMass.ShowForm();
            if(aCancel) {
                ArrayList aMassValues = Settings.CustomSettings.Default.WebPriceLevels;
            }
        }

        private void scModelUpdate_ItemClick(object sender, ItemClickEventArgs e) {
            // Acts only while the web order tab is the selected page; from any other tab the click
            // does nothing.
            if (xtraTabControl1.SelectedTabPage == mWebPage) {
                mWebPage.AdminShip_Begin();
            }
        }

        private void xMainForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Runs on every close path, including the window's close box, not only through
            // CloseProgram.
            SaveCacheToEntitySetForm frm = new SaveCacheToEntitySetForm(mPersMgr);
            frm.SaveEntitySet();
        }
        #endregion

        private void barTerminalSetup_ItemClick(object sender, ItemClickEventArgs e) {
            xTermSetup.ShowForm();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components is disposed only when called from Dispose(), not from a finalizer, and
            // only if the designer created it.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
#pragma warning restore 1591
