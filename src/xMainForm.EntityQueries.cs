/*
 * Polls the database for rows changed since a cutoff, one entity type per method, through
 * IdeaBlade asynchronous queries. Each RunAsync method bumps its own counter and builds a token
 * from a fixed prefix and that count. It then asks its matching Build method for an RdbQuery, runs
 * PersistenceManagerLogin on one of the asyncPersMgr managers, and queues GetEntitiesAsync with a
 * query strategy, the token and mAsyncPeriod. Several runners share one manager; transfers and
 * purchase orders, for example, both use asyncPersMgr04. Each builder filters by company or store
 * number and by a modify date strictly later than a cutoff. When a runner throws, it cancels the
 * token through mPersMgr, sets mRestartAsync, clears mAsyncActive and does not rethrow.
 */
#region
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using IdeaBlade.Persistence.Rdb;
using WebOrderModule.Properties;
using WebOrderModule.Settings;
using AppHelper;
#endregion

namespace WebOrderModule {
    public partial class xMainForm : XtraForm {
        #region Methods

        #region 2015/02 - SN getting Condition
        /// <summary>
        /// Queues the serial-number fetch (Model.InvSN) on asyncPersMgr03, which no other runner in
        /// this file uses. The query runs after the method returns and is tagged with
        /// mAsyncInvSnToken.
        /// </summary>
        private void RunAsyncInvSnQuery() {
            try {
                // The counter is bumped before the token is built, so the first call yields
                // "asyncInvSN1" and the second "asyncInvSN2". The token field is overwritten each
                // time, so only the newest token is held for the catch block to cancel.
                mAsyncInvSnCount += 1;
                mAsyncInvSnToken = "asyncInvSN" + mAsyncInvSnCount;

                var invSnQry = BuildInvSnQuery();
                // Login runs on the same manager that carries the query, immediately before it, so
                // its setup is in place when GetEntitiesAsync is called. If it throws, the query
                // is never queued and control goes to the catch.
                PersistenceManagerLogin(asyncPersMgr03);
                // mQueryStrategy and mAsyncPeriod are shared form fields passed unchanged by
                // nearly every runner here; only the customer runner uses a different strategy.
                asyncPersMgr03.GetEntitiesAsync<Model.InvSN>(invSnQry, mQueryStrategy, mAsyncInvSnToken, mAsyncPeriod);
                invSnQry = null;
            } catch {
                // The trace line is written only when the DebugAsync setting is on. With it off, a
                // failure leaves no log entry and is visible only through the two flags set below.
                // The exception object itself is discarded.
                TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "AsyncQuery problem at " + DateTime.Now.ToShortTimeString());
                mPersMgr.CancelAsync(mAsyncInvSnToken);
                // These two assignments signal the failure: mRestartAsync becomes true and
                // mAsyncActive becomes false. Nothing is rethrown, so the caller carries on as if
                // the call had returned normally.
                mRestartAsync = true;
                mAsyncActive = false;
            }
        }
        #endregion

        #region 2014/10/10 -- Get RunAsyncTransferQuery
        /// <summary>
        /// Queues the transfer header fetch on asyncPersMgr04, the manager the purchase order
        /// runner also uses. This catch block writes no trace line, so a failure here shows only in
        /// the flags.
        /// </summary>
        private void RunAsyncTransferQuery() {
            try {
                mAsyncTransferCount += 1;
                mAsyncTransferToken = "asyncTransfer" + mAsyncTransferCount;

                // The transfer query spans to TransferDetail, so each fetched header arrives with
                // its detail rows.
                var transfersQry = BuildTransferQuery();
                PersistenceManagerLogin(asyncPersMgr04);
                asyncPersMgr04.GetEntitiesAsync<Model.TransferHeader>(transfersQry, mQueryStrategy, mAsyncTransferToken, mAsyncPeriod);
                transfersQry = null;
            } catch {
                mPersMgr.CancelAsync(mAsyncTransferToken);
                mRestartAsync = true;
                mAsyncActive = false;
            }
        }
        #endregion 2014/10/10

        #region 2014/10/09 -- Get PO
        /// <summary>
        /// Queues the purchase order fetch on asyncPersMgr04. Its query selects by store numbers
        /// rather than company code and brings the PODetail rows along through a span.
        /// </summary>
        private void RunAsyncPurchaseQuery() {
            try {
                mAsyncPurchaseCount += 1;
                mAsyncPurchaseToken = "asyncPurchase" + mAsyncPurchaseCount;

                var purchasesQry = BuildPurchaseQuery();

                PersistenceManagerLogin(asyncPersMgr04);
                asyncPersMgr04.GetEntitiesAsync<Model.POHeader>(purchasesQry, mQueryStrategy,
                                                mAsyncPurchaseToken, mAsyncPeriod);
                purchasesQry = null;
            } catch(Exception ex) {
                // This is the only runner that keeps the caught exception and traces its message.
                // It still traces only when DebugAsync is on.
                TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "AsyncPurchase problem: " + ex.Message);
                mPersMgr.CancelAsync(mAsyncPurchaseToken);
                mRestartAsync = true;
                mAsyncActive = false;
            }
        }
        #endregion 2014/10/09

        #region 2015/04 - Get Barcodes
       
        /// <summary>
        /// 2015/04
        /// Barcodes Async Query
        /// </summary>
        private void RunAsyncBarcodeQuery() {
            try {
                // asyncPersMgr05 carries both barcode and category queries, each with its own
                // counter and prefix. For example, after two barcode runs and one category run,
                // the live tokens are "asyncBarcode2" and "asyncCatg1".
                mAsyncBarcodeCount += 1;
                mAsyncBarcodeToken = "asyncBarcode" + mAsyncBarcodeCount;

                // The barcode builder takes its cutoff from GetCutoffTime alone and adds no
                // ordering.
                var barcodesQry = BuildBarcodeChangesQuery();
                PersistenceManagerLogin(asyncPersMgr05);
                asyncPersMgr05.GetEntitiesAsync<Model.Barcodes>(barcodesQry, mQueryStrategy,
                                                mAsyncBarcodeToken, mAsyncPeriod);
                barcodesQry = null;
            } catch {
                TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "AsyncQuery problem at " + DateTime.Now.ToShortTimeString());
                mPersMgr.CancelAsync(mAsyncBarcodeToken);
                mRestartAsync = true;
                mAsyncActive = false;
            }
        }
        #endregion

        #region 2014/09/11 -- Get Category
      
        
        /// <summary>
        /// 2015/04
        /// Category Async Query
        /// </summary>
        private void RunAsyncCategoryQuery() {
            try {
                mAsyncCategoryCount += 1;
                mAsyncCategoryToken = "asyncCatg" + mAsyncCategoryCount;

                // BuildCategoryQuery casts CommonUser.CurrentUser to Model.EmployeeDataRow to read
                // the company code. A current user that is null or of another type makes it throw
                // inside this try, which leads to the catch path.
                var categoriesQry = BuildCategoryQuery();
                PersistenceManagerLogin(asyncPersMgr05);
                asyncPersMgr05.GetEntitiesAsync<Model.Categories>(categoriesQry, mQueryStrategy,
                                                mAsyncCategoryToken, mAsyncPeriod);

                categoriesQry = null;
            } catch {
                TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "AsyncQuery problem at " + DateTime.Now.ToShortTimeString());
                mPersMgr.CancelAsync(mAsyncCategoryToken);
                mRestartAsync = true;
                mAsyncActive = false;
            }
        }
        #endregion

        #region 2014/10/10-- Get Inventory
        /// <summary>
        /// 2015/04
        /// Inventory Async Query
        /// </summary>
        private void RunAsyncInvChangesQuery() {
            try {
                // Inventory changes go through asyncPersMgr06, which the vendor runner shares
                // under its own "asyncVend" tokens.
                mAsyncInvCount += 1;
                mAsyncInvToken = "asyncInv" + mAsyncInvCount;

                // The inventory builder filters on the form field mCompanyCode, while the vendor
                // builder reads the company code from the current user. Each uses its value as
                // given.
                var inventoryQry = BuildInventoryChangesQuery();
                PersistenceManagerLogin(asyncPersMgr06);
                asyncPersMgr06.GetEntitiesAsync<Model.Inventory>(inventoryQry, mQueryStrategy,
                                                mAsyncInvToken, mAsyncPeriod);
                inventoryQry = null;
            } catch {
                TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "AsyncQuery problem at " + DateTime.Now.ToShortTimeString());
                mPersMgr.CancelAsync(mAsyncInvToken);
                mRestartAsync = true;
                mAsyncActive = false;
            }
        }
        #endregion 2014/10/10

        #region 2014/10/09 -- Get Vendor   
        
        /// <summary>
        /// 2015/04
        /// Vendor Async Query
        /// </summary>
        private void RunAsyncVendorQuery() {
            try {
                // Vendor runs share asyncPersMgr06 with inventory runs. The separate counters keep
                // their tokens distinct, for example "asyncVend4" next to "asyncInv7".
                mAsyncVendorCount += 1;
                mAsyncVendorToken = "asyncVend" + mAsyncVendorCount;

                var vendorsQry = BuildVendorQuery();

                PersistenceManagerLogin(asyncPersMgr06);
                asyncPersMgr06.GetEntitiesAsync<Model.Vendor>(vendorsQry, mQueryStrategy,
                                                mAsyncVendorToken, mAsyncPeriod);
                vendorsQry = null;
            } catch {
                TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "AsyncQuery problem at " + DateTime.Now.ToShortTimeString());
                mPersMgr.CancelAsync(mAsyncVendorToken);
                mRestartAsync = true;
                mAsyncActive = false;
            }
        }
        #endregion 2014/10/09

        #region 2014/10/09 -- Get Customers
        /// <summary>
        /// 2015/04
        /// Customer Async Query
        /// </summary>
        private void RunAsyncCustomerQuery() {
            try {
                // Customer runs share asyncPersMgr07 with department runs.
                mAsyncCustomerCount += 1;
                mAsyncCustomerToken = "asyncCust" + mAsyncCustomerCount;

                var customersQry = BuildCustomerQuery();
                PersistenceManagerLogin(asyncPersMgr07);
                // This is the one query in the file run with mQueryStrategy2; every other runner
                // that calls GetEntitiesAsync passes mQueryStrategy.
                asyncPersMgr07.GetEntitiesAsync<Model.Customer>(customersQry, mQueryStrategy2,
                                                mAsyncCustomerToken, mAsyncPeriod);
                customersQry = null;
            } catch {
                TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "AsyncQuery problem at " + DateTime.Now.ToShortTimeString());
                mPersMgr.CancelAsync(mAsyncCustomerToken);
                mRestartAsync = true;
                mAsyncActive = false;
            }
        }
        #endregion 

        #region 2014/10/11 -- Department
        /// <summary>
        /// 2015/04
        /// Department Async Query
        /// </summary>
        private void RunAsyncDepartmentQuery() {
            try {
                // Department runs use asyncPersMgr07 alongside customers, each under its own
                // "asyncDept" counter and token.
                mAsyncDepartmentCount += 1;
                mAsyncDepartmentToken = "asyncDept" + mAsyncDepartmentCount;

                var departmentsQry = BuildDepartmentQuery();
                PersistenceManagerLogin(asyncPersMgr07);
                asyncPersMgr07.GetEntitiesAsync<Model.Departments>(departmentsQry, mQueryStrategy,
                                                mAsyncDepartmentToken, mAsyncPeriod);
                departmentsQry = null;
            } catch {
                TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "AsyncQuery problem at " + DateTime.Now.ToShortTimeString());
                mPersMgr.CancelAsync(mAsyncDepartmentToken);
                mRestartAsync = true;
                mAsyncActive = false;
            }
        }
        #endregion 2014/10/11

        #region 2014/10/09 -- Get Inventory KIT
        /// <summary>
        /// 2015/04
        /// Inventory KIT Async Query
        /// </summary>
        private void RunAsyncInvKitItemQuery() {
            try {
                // asyncPersMgr08 carries three runners: kit items, package groups and package
                // items. Each keeps a separate counter and token prefix.
                mAsyncInvKitItemCount += 1;
                mAsyncInvKitItemToken = "asyncInvKitItem" + mAsyncInvKitItemCount;

                // The kit item builder, like most builders below, uses the stored
                // mAsyncInvKitItemCutoff once it differs from mAsyncCutoffDefault.
                var kitItemsQry = BuildInvKitItemQuery();
                PersistenceManagerLogin(asyncPersMgr08);
                asyncPersMgr08.GetEntitiesAsync<Model.InvKitItems>(kitItemsQry, mQueryStrategy,
                                                mAsyncInvKitItemToken, mAsyncPeriod);
                kitItemsQry = null;
            } catch {
                TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "AsyncQuery problem at " + DateTime.Now.ToShortTimeString());
                mPersMgr.CancelAsync(mAsyncInvKitItemToken);
                mRestartAsync = true;
                mAsyncActive = false;
            }
        }
        #endregion 2014/10/09

        #region 2015/04 -- Get Packages Group
        /// <summary>
        /// 2015/04
        /// Packages Group Async Query
        /// </summary>
        private void RunAsyncPackageGroupQuery() {
            try {
                // Package group runs are the second of the three users of asyncPersMgr08; their
                // tokens read "asyncPackageGroup" followed by the count.
                mAsyncPackageGroupCount += 1;
                mAsyncPackageGroupToken = "asyncPackageGroup" + mAsyncPackageGroupCount;

                var packageGroupsQry = BuildPackageGroupQuery();
                PersistenceManagerLogin(asyncPersMgr08);
                asyncPersMgr08.GetEntitiesAsync<Model.PackagesGroup>(packageGroupsQry, mQueryStrategy,
                                                mAsyncPackageGroupToken, mAsyncPeriod);
                packageGroupsQry = null;
            } catch {
                TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "AsyncQuery problem at " + DateTime.Now.ToShortTimeString());
                mPersMgr.CancelAsync(mAsyncPackageGroupToken);
                mRestartAsync = true;
                mAsyncActive = false;
            }
        }
        #endregion

        #region 2015/04 -- Get Packages Item
        /// <summary>
        /// 2015/04
        /// Packages ITEM Async Query
        /// </summary>
        private void RunAsyncPackageItemQuery() {
            try {
                // Package item runs are the third user of asyncPersMgr08; their tokens read
                // "asyncPackageItem" followed by the count.
                mAsyncPackageItemCount += 1;
                mAsyncPackageItemToken = "asyncPackageItem" + mAsyncPackageItemCount;

                var packageItemQry = BuildPackageItemQuery();
                PersistenceManagerLogin(asyncPersMgr08);
                asyncPersMgr08.GetEntitiesAsync<Model.PackagesItem>(packageItemQry, mQueryStrategy,
                                                mAsyncPackageItemToken, mAsyncPeriod);
                packageItemQry = null;
            } catch {
                TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "AsyncQuery problem at " + DateTime.Now.ToShortTimeString());
                mPersMgr.CancelAsync(mAsyncPackageItemToken);
                mRestartAsync = true;
                mAsyncActive = false;
            }
        }
        #endregion

        #region WebOrder Header and Details -- 2015/04
        /// <summary>
        /// 2015/04
        /// WebOrder Header Async Query
        /// </summary>
        private void RunAsyncWebOrderHeaderQuery() {
            try {
                // Web order header runs use asyncPersMgr09, which the next runner also uses.
                mAsyncWebOrderHeaderCount += 1;
                mAsyncWebOrderHeaderToken = "asyncWebOrderHeader" + mAsyncWebOrderHeaderCount;

                var WebOrderHeaderQry = BuildWebOrderHeaderQuery();
                PersistenceManagerLogin(asyncPersMgr09);
                asyncPersMgr09.GetEntitiesAsync<Model.WebOrderHeader>(WebOrderHeaderQry, mQueryStrategy,
                                                mAsyncWebOrderHeaderToken, mAsyncPeriod);
                WebOrderHeaderQry = null;
            } catch {
                TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "AsyncQuery problem at " + DateTime.Now.ToShortTimeString());
                mPersMgr.CancelAsync(mAsyncWebOrderHeaderToken);
                mRestartAsync = true;
                mAsyncActive = false;
            }
        }

        /// <summary>
        /// Queues the query from BuildInvWebFieldQuery on asyncPersMgr09, the manager the web order
        /// header runner uses. It has its own counter and an "asyncInvWebField" token prefix.
        /// </summary>
        private void RunAsyncInvWebFieldQuery() {
            try {
                mAsyncInvWebFieldCount += 1;
                mAsyncInvWebFieldToken = "asyncInvWebField" + mAsyncInvWebFieldCount;

                var WebOrderHeaderQry = BuildInvWebFieldQuery();
                PersistenceManagerLogin(asyncPersMgr09);
                asyncPersMgr09.GetEntitiesAsync<Model.WebOrderHeader>(WebOrderHeaderQry, mQueryStrategy,
                                                mAsyncInvWebFieldToken, mAsyncPeriod);
                WebOrderHeaderQry = null;
            }
            catch {
                TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "AsyncQuery problem at " + DateTime.Now.ToShortTimeString());
                mPersMgr.CancelAsync(mAsyncInvWebFieldToken);
                mRestartAsync = true;
                mAsyncActive = false;
            }
        }
        #endregion

        #region New SubCategory Async 2015/07
        /// <summary>
        /// 2015/07
        ///     Sub Category Async Check
        /// </summary>
        private void RunAsyncSubCategoryQuery() {
            try {
                // The sub-category counter and token advance on each call, so the third call sets
                // mAsyncSubCatToken to "asyncSubCat3". That token is the one the catch block hands
                // to CancelAsync.
                mAsyncSubCatCount += 1;
                mAsyncSubCatToken = "asyncSubCat" + mAsyncSubCatCount;

                var SubCatqry = BuildSubCategoryQuery();
                mPersMgr.GetEntitiesAsync<Model.SubCategory>(SubCatqry, mQueryStrategy,
                                                mAsyncCategoryToken, mAsyncPeriod);
                SubCatqry = null;
            }
            catch {
                TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "AsyncQuery problem at " + DateTime.Now.ToShortTimeString());

                mPersMgr.CancelAsync(mAsyncSubCatToken);

                mRestartAsync = true;
                mAsyncActive = false;
            }
        }

        #endregion New SubCategory Async 2015/07

        /// <summary>
        /// Builds a query for Model.InvStoreQuantity rows of mCompanyCode modified after the
        /// cutoff, newest first.
        /// </summary>
        private RdbQuery BuildInvQtyQuery() {

            DateTime lastCutoff = GetCutoffTime();

            // Here a stored cutoff replaces GetCutoffTime only when it is later than
            // mAsyncCutoffDefault, not merely different from it. A stored value earlier than the
            // default therefore leaves the GetCutoffTime window in force.
            if (mAsyncInvQtyCutoff > mAsyncCutoffDefault)
                lastCutoff = mAsyncInvQtyCutoff;

            RdbQuery qry = new RdbQuery(typeof(Model.InvStoreQuantity));
            
            qry.AddClause("CompanyCode", EntityQueryOp.EQ, mCompanyCode);
            // GT is a strict comparison, so a row whose modify date equals the cutoff exactly is
            // not returned.
            qry.AddClause(Model.InvStoreQuantityDataRow.ModifyDateEntityColumn, EntityQueryOp.GT,
                                lastCutoff);
            // Descending order puts the most recently modified row first in the result.
            qry.AddOrderBy(Model.InvStoreQuantityDataRow.ModifyDateEntityColumn, ListSortDirection.Descending);

            return qry;
        }

        #region CompanyLocationQuery
     
        /// <summary>
        /// Builds a query for company location rows of the current user's company changed after the
        /// cutoff, newest first.
        /// </summary>
        private RdbQuery BuildCompanyLocationQuery() {
            DateTime lastCutoff = GetCutoffTime();

            // The override test is inequality. While mAsyncCompanyLocationCutoff still equals
            // mAsyncCutoffDefault the window starts at GetCutoffTime(); any other value, earlier
            // or later, replaces it.
            if (mAsyncCompanyLocationCutoff != mAsyncCutoffDefault)
                lastCutoff = mAsyncCompanyLocationCutoff;

            RdbQuery qry = new RdbQuery(typeof (Model.CompanyLocation));

            // The company code comes from the current user, cast to Model.EmployeeDataRow; a null
            // user or a user of another type makes this line throw.
            qry.AddClause("CompanyCode", EntityQueryOp.EQ, ((Model.EmployeeDataRow)CommonUser.CurrentUser).CompanyCode);
            qry.AddClause(Model.CompanyLocationDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, lastCutoff);
            qry.AddOrderBy(Model.CompanyLocationDataRow.ModifyDateEntityColumn, ListSortDirection.Descending);

            return qry;
        }
        #endregion


        #region InvQtyAuditQuery

        /// <summary>
        /// Builds a query for quantity audit rows of the current user's company changed after the
        /// cutoff, newest first.
        /// </summary>
        private RdbQuery BuildInvQtyAuditQuery() {
            DateTime lastCutoff = GetCutoffTime();

            // mAsyncInvQtyAuditCutoff takes over the window once it holds any value other than
            // mAsyncCutoffDefault.
            if (mAsyncInvQtyAuditCutoff != mAsyncCutoffDefault)
                lastCutoff = mAsyncInvQtyAuditCutoff;

            RdbQuery qry = new RdbQuery(typeof(Model.InvQtyAudit));

            qry.AddClause("CompanyCode", EntityQueryOp.EQ, ((Model.EmployeeDataRow)CommonUser.CurrentUser).CompanyCode);
            qry.AddClause(Model.InvQtyAuditDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, lastCutoff);
            qry.AddOrderBy(Model.InvQtyAuditDataRow.ModifyDateEntityColumn, System.ComponentModel.ListSortDirection.Descending);

            return qry;
        }
        #endregion

        #region 2014/10/09 -- Get Employee
        /// <summary>
        /// Builds a query for employee rows of mCompanyCode changed after the cutoff, newest first.
        /// </summary>
        private RdbQuery BuildEmployeeChangesQuery() {
            DateTime lastCutoff = GetCutoffTime();

            // As in the other inequality-based builders, a stored mAsyncEmployeeCutoff equal to
            // the default leaves GetCutoffTime() as the start of the window.
            if (mAsyncEmployeeCutoff != mAsyncCutoffDefault)
                lastCutoff = mAsyncEmployeeCutoff;

            RdbQuery qry = new RdbQuery(typeof (Model.Employee));

            qry.AddClause("CompanyCode", EntityQueryOp.EQ, mCompanyCode);
            qry.AddClause(Model.EmployeeDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, lastCutoff);
            qry.AddOrderBy(Model.EmployeeDataRow.ModifyDateEntityColumn, ListSortDirection.Descending);

            return qry;
        }
        #endregion 2014/10/09

        #region 2015/02 - SN getting Condition
        /// <summary>
        /// Builds a query for serial-number rows of mCompanyCode changed after GetCutoffTime(). It
        /// has no per-entity override and no ordering, so every call uses the same kind of window.
        /// </summary>
        private RdbQuery BuildInvSnQuery() {
            DateTime lastCutoff = GetCutoffTime();

            RdbQuery qry = new RdbQuery(typeof(Model.InvSN));

            qry.AddClause("CompanyCode", EntityQueryOp.EQ, mCompanyCode);
            qry.AddClause(Model.InvSNDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, lastCutoff);

            return qry;
        }
        #endregion

        #region TransferBuildQuery -- 2014/10/09
        private RdbQuery BuildTransferQuery() {
            // The default start is DateTime.Today, midnight of the current local date, rather than
            // GetCutoffTime(). At 15:00 with the stored cutoff still at its default, the query
            // returns transfers changed since 00:00 that day.
            DateTime lastCutoff = DateTime.Today;

            // Any stored mAsyncTransferCutoff that differs from the default replaces the midnight
            // start.
            if (mAsyncTransferCutoff != mAsyncCutoffDefault)
                lastCutoff = mAsyncTransferCutoff;

            RdbQuery qry = new RdbQuery(typeof(Model.TransferHeader));

            qry.AddClause("CompanyCode", EntityQueryOp.EQ, mCompanyCode);
            qry.AddClause(Model.TransferHeaderDataRow.ModifyDateEntityColumn, EntityQueryOp.GT,
                          lastCutoff);
            // The span makes the fetch bring each header's TransferDetail rows along with the
            // header.
            qry.AddSpan(Model.EntityRelations.TransferHeader_TransferDetail);

            qry.AddOrderBy(Model.TransferHeaderDataRow.ModifyDateEntityColumn, ListSortDirection.Descending);

            return qry;
        }

        #endregion TransferBuildQuery -- 2014/10/09

        #region PurchaseOrderBuildQuery -- 2014/10/09
        private RdbQuery BuildPurchaseQuery() {
            DateTime lastCutoff = GetCutoffTime();

            // A stored mAsyncPurchaseCutoff different from the default replaces the GetCutoffTime
            // window.
            if (mAsyncPurchaseCutoff != mAsyncCutoffDefault)
                lastCutoff = mAsyncPurchaseCutoff;

            RdbQuery qry = new RdbQuery(typeof(Model.POHeader));
            
            // Headers are selected by LocationId against the store number list from settings, with
            // no company code clause. Only headers whose LocationId appears in that list are
            // returned.
            qry.AddClause("LocationId", EntityQueryOp.In, ProgramSettings.Default.mCompanyStoreNums);
            qry.AddClause(Model.POHeaderDataRow.ModifyDateEntityColumn, EntityQueryOp.GT,
                          lastCutoff);
            // The PODetail span loads each purchase order's detail rows together with its header.
            qry.AddSpan(Model.EntityRelations.POHeader_PODetail);
            qry.AddOrderBy(Model.POHeaderDataRow.ModifyDateEntityColumn, ListSortDirection.Descending);

            return qry;
        }

        #endregion PurchaseOrderBuildQuery -- 2014/10/09

        #region 2015/04
        /// <summary>
        /// 2015/04
        /// Barcodes Query
        /// </summary>
        private RdbQuery BuildBarcodeChangesQuery() {
            // Each call starts from a fresh GetCutoffTime value, since barcodes have no stored
            // per-entity cutoff here.
            DateTime lastCutoff = GetCutoffTime();

            var qry = new RdbQuery(typeof(Model.Barcodes));

            qry.AddClause("CompanyCode", EntityQueryOp.EQ, mCompanyCode);
            // Only barcodes modified strictly after the cutoff match.
            qry.AddClause(Model.BarcodesDataRow.ModifyDateEntityColumn, EntityQueryOp.GT,
                        lastCutoff);

            return qry;
        }
        #endregion 2015/04

        #region 2014/09/11 -- CategoryBuildQuery
        private RdbQuery BuildCategoryQuery() {
            DateTime lastCutoff = GetCutoffTime();

            // mAsyncCategoryCutoff takes over as soon as it holds anything other than
            // mAsyncCutoffDefault.
            if (mAsyncCategoryCutoff != mAsyncCutoffDefault)
                lastCutoff = mAsyncCategoryCutoff;

            var qry = new RdbQuery(typeof(Model.Categories));

            // The company code is read from the current user, cast to Model.EmployeeDataRow, as
            // the vendor, customer, department, kit and package builders also do.
            qry.AddClause("CompanyCode", EntityQueryOp.EQ, ((Model.EmployeeDataRow)CommonUser.CurrentUser).CompanyCode);
            qry.AddClause(Model.CategoriesDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, lastCutoff);
            qry.AddOrderBy(Model.CategoriesDataRow.ModifyDateEntityColumn, ListSortDirection.Descending);

            return qry;
        }
        #endregion CategoryBuildQuery -- 2014/09/11
       

        #region InventoryBuildQuery 1 -- 2014/10/10
        private RdbQuery BuildInventoryChangesQuery() {
            DateTime lastCutoff = GetCutoffTime();

            // mAsyncInvCutoff replaces the GetCutoffTime window once it moves off the default
            // value.
            if (mAsyncInvCutoff != mAsyncCutoffDefault)
                lastCutoff = mAsyncInvCutoff;

            RdbQuery qry = new RdbQuery(typeof (Model.Inventory));

            // Inventory is filtered by the mCompanyCode field rather than by the current user's
            // company code.
            qry.AddClause("CompanyCode", EntityQueryOp.EQ, mCompanyCode);
            qry.AddClause(Model.InventoryDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, lastCutoff);
            qry.AddOrderBy(Model.InventoryDataRow.ModifyDateEntityColumn, ListSortDirection.Descending);

            return qry;
        }
        #endregion InventoryBuildQuery 1 -- 2014/10/10

        #region VendorBuildQuery -- 2014/09/12
        private RdbQuery BuildVendorQuery() {
            DateTime lastCutoff = GetCutoffTime();

            // mAsyncVendorCutoff takes over when it differs from mAsyncCutoffDefault. For example,
            // a stored 09:30 cutoff limits results to vendors modified after 09:30.
            if (mAsyncVendorCutoff != mAsyncCutoffDefault)
                lastCutoff = mAsyncVendorCutoff;

            RdbQuery qry = new RdbQuery(typeof (Model.Vendor));

            qry.AddClause("CompanyCode", EntityQueryOp.EQ, ((Model.EmployeeDataRow)CommonUser.CurrentUser).CompanyCode);
            qry.AddClause(Model.VendorDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, lastCutoff);
            qry.AddOrderBy(Model.VendorDataRow.ModifyDateEntityColumn, ListSortDirection.Descending);

            return qry;
        }
        #endregion VendorBuildQuery -- 2014/09/12

        #region CustomerBuildQuery -- 2014/09/13
        private RdbQuery BuildCustomerQuery() {
            DateTime lastCutoff = GetCutoffTime();

            // mAsyncCustomerCutoff replaces GetCutoffTime() whenever it is not equal to
            // mAsyncCutoffDefault.
            if (mAsyncCustomerCutoff != mAsyncCutoffDefault)
                lastCutoff = mAsyncCustomerCutoff;

            RdbQuery qry = new RdbQuery(typeof (Model.Customer));

            qry.AddClause("CompanyCode", EntityQueryOp.EQ, ((Model.EmployeeDataRow)CommonUser.CurrentUser).CompanyCode);
            qry.AddClause(Model.CustomerDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, lastCutoff);
            // Customers are returned newest modification first.
            qry.AddOrderBy(Model.CustomerDataRow.ModifyDateEntityColumn, ListSortDirection.Descending);

            return qry;
        }
        #endregion CustomerBuildQuery -- 2014/09/13

        #region DepartmentBuildQuery -- 2014/10/11
        private RdbQuery BuildDepartmentQuery() {
            DateTime lastCutoff = GetCutoffTime();

            // mAsyncDepartmentCutoff replaces the window start when it differs from the default.
            if (mAsyncDepartmentCutoff != mAsyncCutoffDefault)
                lastCutoff = mAsyncDepartmentCutoff;

            RdbQuery qry = new RdbQuery(typeof(Model.Departments));

            qry.AddClause("CompanyCode", EntityQueryOp.EQ, ((Model.EmployeeDataRow)CommonUser.CurrentUser).CompanyCode);
            qry.AddClause(Model.DepartmentsDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, lastCutoff);
            qry.AddOrderBy(Model.DepartmentsDataRow.ModifyDateEntityColumn, ListSortDirection.Descending);

            return qry;
        }
        #endregion DepartmentBuildQuery -- 2014/10/11

        #region Inventory KIT ITEM BuildQuery -- 2014/10/11
        private RdbQuery BuildInvKitItemQuery() {
            DateTime lastCutoff = GetCutoffTime();

            // mAsyncInvKitItemCutoff replaces the window start when it differs from the default.
            if (mAsyncInvKitItemCutoff != mAsyncCutoffDefault)
                lastCutoff = mAsyncInvKitItemCutoff;

            RdbQuery qry = new RdbQuery(typeof(Model.InvKitItems));

            qry.AddClause("CompanyCode", EntityQueryOp.EQ, ((Model.EmployeeDataRow)CommonUser.CurrentUser).CompanyCode);
            qry.AddClause(Model.InvKitItemsDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, lastCutoff);
            qry.AddOrderBy(Model.InvKitItemsDataRow.ModifyDateEntityColumn, ListSortDirection.Descending);

            return qry;
        }
        #endregion Inventory KIT ITEM BuildQuery -- 2014/10/11
        #region Packages GROUP BuildQuery -- 2014/10/11
        private RdbQuery BuildPackageGroupQuery() {
            DateTime lastCutoff = GetCutoffTime();

            // mAsyncPackageGroupCutoff replaces the window start when it differs from the default.
            if (mAsyncPackageGroupCutoff != mAsyncCutoffDefault)
                lastCutoff = mAsyncPackageGroupCutoff;

            RdbQuery qry = new RdbQuery(typeof(Model.PackagesGroup));

            qry.AddClause("CompanyCode", EntityQueryOp.EQ, ((Model.EmployeeDataRow)CommonUser.CurrentUser).CompanyCode);
            // Only package groups modified strictly after the cutoff match, ordered newest first
            // by the next clause.
            qry.AddClause(Model.PackagesGroupDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, lastCutoff);
            qry.AddOrderBy(Model.PackagesGroupDataRow.ModifyDateEntityColumn, ListSortDirection.Descending);

            return qry;
        }
        #endregion Packages GROUP BuildQuery -- 2014/10/11

        #region Packages ITEM BuildQuery -- 2014/10/11
        private RdbQuery BuildPackageItemQuery() {
            DateTime lastCutoff = GetCutoffTime();

            // mAsyncPackageItemCutoff replaces the window start when it differs from the default.
            if (mAsyncPackageItemCutoff != mAsyncCutoffDefault)
                lastCutoff = mAsyncPackageItemCutoff;

            RdbQuery qry = new RdbQuery(typeof(Model.PackagesItem));

            qry.AddClause("CompanyCode", EntityQueryOp.EQ, ((Model.EmployeeDataRow)CommonUser.CurrentUser).CompanyCode);
            // Only package items modified strictly after the cutoff match.
            qry.AddClause(Model.PackagesItemDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, lastCutoff);
            qry.AddOrderBy(Model.PackagesItemDataRow.ModifyDateEntityColumn, ListSortDirection.Descending);

            return qry;
        }
        #endregion Packages ITEM BuildQuery -- 2014/10/11
        #endregion
    }

}
