using System;
using System.Windows.Forms;
using System.Web;
using System.Linq;
using System.IO.Compression;
using System.Timers;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using IdeaBlade.Util;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Persistence.Rdb.Platform.OTM;
using WebOrderModule.Helper_Classes;
using Model;
using WebOrderModule.Settings;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.Printing.Preview;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.Data.Filtering;
using System.Net.Mail;
using System.Collections.Generic;
using System.Runtime;

using FileHelpers;
using System.ServiceProcess;
using Newtonsoft.Json;
using DevExpress.XtraPivotGrid;

namespace WebOrderModule
{
    public partial class xMainForm : XtraForm
    {
        #region Async Methods

        /// <summary>
        /// Completion handler shared by every background query. Each branch matches the finished
        /// query by its token, moves the fetched rows into the main manager, and then starts the
        /// next query in its chain, so each chain keeps one query in flight per async manager. If a
        /// branch does not launch its successor, that chain stops for good.
        /// </summary>
        private void ResetAsyncQueryStagger(GetEntitiesCompletedEventArgs e)
        {
            TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "ResetAsyncQuery()");
            // The interval is cleared first so the same completion is not picked up again by the
            // timer while this handler runs.
            e.TimerInterval = 0;

            if (e.Cancelled)
            {
                // A cancelled query does not start its successor, so the chain it belongs to stays
                // idle until something else restarts it.
                return; // don't do or launch another query
            }

            SetQueryLabel();

            // InvQty query finished.
            if ((string)e.UserState == mAsyncInvQtyToken)
            {
                // Only the first entity is read for the new cutoff. Advancing the cutoff this way
                // assumes the query returns rows newest-first by ModifyDate.
                if (e.Entities.Count > 0)
                {
                    // record new cutoff date
                    try
                    {
                        // The cutoff only ever moves forward. A row with an older ModifyDate can
                        // never pull the cutoff back, so the same rows are not fetched again on
                        // the next cycle.
                        DateTime cut = ((InvStoreQuantity)e.Entities[0]).ModifyDate.ToDateTime();
                        if (cut > mAsyncInvQtyCutoff) mAsyncInvQtyCutoff = cut;
                    }
                    catch { }

                    // Get the changed InvStoreQty entities, (and detached entities, and Romoved entities from query cache)
                    EntityList<Entity> el = new EntityList<Entity>();
                    // This reads the whole cache of asyncPersMgr01, not just e.Entities. Any rows
                    // left there from an earlier cycle are imported again with this batch.
                    el.ReplaceRange(asyncPersMgr01.GetEntities<InvStoreQuantity>(QueryStrategy.CacheOnly));

                    // Put list of changed Qtys in the main Manager and get the associated SNs
                    // Get PKs to get the changed entities into the main manager, but only if the entities we got by
                    // PK are unchanged, so if we execute the query before running ValidateChanges the PM cache will usually
                    // be OK to use and we won't have to do the query.  Note: make sure the query ordinal matches the one in fDetail.
                    List<long> pk = new List<long>(); 

                    // When a2cPullFromWebsiteOnly is set, no ids are collected and pk stays empty.
                    // The rows are still imported below, but mInvUpdateList is only cleared and
                    // then filled from an empty id list.
                    if (!WelvoliaSettings.Default.a2cPullFromWebsiteOnly)
                    {
                        foreach (Entity ent in el)
                        {
                            // The exact type is compared, not "is", so entities of a subclass are
                            // skipped.
                            if (ent.GetType() == typeof(InvStoreQuantity))
                            {
                                mInvUpdateList.Add((InvStoreQuantity)ent);       // on the import list
                                mInvUpdateIdList.Add(((InvStoreQuantity)ent).ItemNum); // for determining the associated Entities
                                pk.Add(((InvStoreQuantity)ent).Id);                    // list of PKs to get
                            }
                        }
                    }
                    // The rows are imported first and only then removed from the async manager.
                    // Reversing the order would detach them before the copy is made. Clearing the
                    // async cache each time keeps the next CacheOnly read limited to newly fetched
                    // rows.
                    mPersMgr.ImportEntities(el, MergeStrategy.OverwriteChangedWithCacheAndCancel);
                    asyncPersMgr01.RemoveEntities(el);

                    // pull "parent" entities into fMain PM to support async access.  We only need to get the InvStoreQuantity entities, since it has
                    // no related entities) We also need the Subordinate entities, since those are missed by the UpdateInventoryData (they're related
                    // thru two tables) We can't use the FK PropertyJoin's in the main PM because they have an O/G set
                    try
                    {
                        // The list is rebuilt below from main-manager instances. After the import,
                        // the rows held above belong to the other manager and are not the ones the
                        // main manager tracks.
                        mInvUpdateList.Clear(); // the main ManagerChanged will pull relateds for this entity


                        // break the WHERE id in (...) query into blocks of 20 ----------------
                        int maxInIds = 20;
                        // Ids are taken in blocks of 20 for the IN clause. For example, 45 ids
                        // give two full blocks of 20, and the final 5 go to the query after the
                        // loop. With exactly 20 ids the loop does not run at all.
                        while (pk.Count > maxInIds)
                        {
                            // Take is followed by RemoveRange on the same count, so each id goes
                            // into exactly one block.
                            List<long> inIds = pk.Take(maxInIds).ToList();
                            pk.RemoveRange(0, maxInIds);
                            var queryInsID = new RdbQuery(typeof(InvStoreQuantity));
                            queryInsID.AddClause(InvStoreQuantityDataRow.IdEntityColumn, EntityQueryOp.In, inIds);
                            // CacheOnly works here because the import above already placed these
                            // rows in the main cache, so no trip to the database is made.
                            mInvUpdateList.AddRange(mPersMgr.GetEntities<InvStoreQuantity>(queryInsID, QueryStrategy.CacheOnly));
                        }
                        var queryInStoreId = new RdbQuery(typeof(InvStoreQuantity));
                        // The remainder query always runs, even when pk is empty after the loop.
                        queryInStoreId.AddClause(InvStoreQuantityDataRow.IdEntityColumn, EntityQueryOp.In, pk);
                        mInvUpdateList.AddRange(mPersMgr.GetEntities<InvStoreQuantity>(queryInStoreId, QueryStrategy.CacheOnly));
                    }
                    catch (Exception ex)
                    {
                        cDebug.log_ExMessage(ex, "Pull InvUpdateList");
                    }
                }

                // The InvQty chain restarts itself, so stock quantities are fetched again right
                // after each batch.
                RunAsyncInvQtyQuery();
            }

            // Company Locations query finished.
            else if ((string)e.UserState == mAsyncCompanyLocationToken)
            {
                // Unlike the other branches, this cutoff read has no try/catch. An exception while
                // converting ModifyDate leaves this handler before RunAsyncInvQtyAuditQuery, and
                // this chain stops.
                if (e.Entities.Count > 0)
                {
                    // record new cutoff date
                    DateTime cut = ((CompanyLocation)e.Entities[0]).ModifyDate.ToDateTime();
                    if (cut > mAsyncCompanyLocationCutoff) mAsyncCompanyLocationCutoff = cut;

                    // Get the changed Company Locations entities, (and detached entities, and Romoved entities from query cache)
                    EntityList<Entity> el = new EntityList<Entity>();
                    // CompanyLocation and InvQtyAudit share asyncPersMgr02. The two queries
                    // alternate, each starting the other, so only one is pending on that manager
                    // at a time.
                    el.ReplaceRange(asyncPersMgr02.GetEntities<CompanyLocation>(QueryStrategy.CacheOnly));

                    // Put the changes into the main Manager
                    mPersMgr.ImportEntities(el, MergeStrategy.OverwriteChangedWithCacheAndCancel);
                    asyncPersMgr02.RemoveEntities(el);
                }
                RunAsyncInvQtyAuditQuery();
            }

            #region other queries
            // InvQtyAudit query finished.
            else if ((string)e.UserState == mAsyncInvQtyAuditToken)
            {
                // InvQtyAudit and CompanyLocation hand off to each other on asyncPersMgr02.
                if (e.Entities.Count > 0)
                {
                    // record new cutoff date
                    DateTime cut = ((InvQtyAudit)e.Entities[0]).ModifyDate.ToDateTime();
                    if (cut > mAsyncInvQtyAuditCutoff) mAsyncInvQtyAuditCutoff = cut;

                    // Get the changed InvQtyAudit entities, (and detached entities, and Romoved entities from query cache)
                    EntityList<Entity> el = new EntityList<Entity>();
                    el.ReplaceRange(asyncPersMgr02.GetEntities<InvQtyAudit>(QueryStrategy.CacheOnly));

                    // Put the changes into the main Manager
                    mPersMgr.ImportEntities(el, MergeStrategy.OverwriteChangedWithCacheAndCancel);
                    asyncPersMgr02.RemoveEntities(el);
                }
                RunAsyncCompanyLocationQuery();
            }

            // Employee query finished.
            else if ((string)e.UserState == mAsyncEmployeeToken)
            {
                if (e.Entities.Count > 0)
                {
                    // record new cutoff date
                    try
                    {
                        DateTime cut = ((Employee)e.Entities[0]).ModifyDate.ToDateTime();
                        if (cut > mAsyncEmployeeCutoff) mAsyncEmployeeCutoff = cut;
                    }
                    catch { }

                    // Get the changed Employee entities, (and detached entities, and Romoved entities from query cache)
                    EntityList<Entity> el = new EntityList<Entity>();
                    el.ReplaceRange(asyncPersMgr03.GetEntities<Employee>(QueryStrategy.CacheOnly));

                    // Put the changes into the main Manager
                    mPersMgr.ImportEntities(el, MergeStrategy.OverwriteChangedWithCacheAndCancel);
                    asyncPersMgr03.RemoveEntities(el);
                }

                // Employee and InvSN alternate on asyncPersMgr03.
                RunAsyncInvSnQuery();
            }

            // InvSN query finished.
            else if ((string)e.UserState == mAsyncInvSnToken)
            {
                // No cutoff is recorded for InvSN, so its query is not narrowed by a stored
                // last-change time here.
                if (e.Entities.Count > 0)
                {
                    // Get the changed InvSN entities, (and detached entities, and Romoved entities from query cache)
                    EntityList<Entity> el = new EntityList<Entity>();
                    el.ReplaceRange(asyncPersMgr03.GetEntities<InvSN>(QueryStrategy.CacheOnly));

                    // Put the changes into the main Manager
                    mPersMgr.ImportEntities(el, MergeStrategy.OverwriteChangedWithCacheAndCancel);
                    asyncPersMgr03.RemoveEntities(el);
                }
                RunAsyncEmployeeQuery();
            }

            // Transfer query finished.
            else if ((string)e.UserState == mAsyncTransferToken)
            {
                if (e.Entities.Count > 0)
                {
                    // record new cutoff date
                    try
                    {
                        DateTime cut = ((TransferHeader)e.Entities[0]).ModifyDate.ToDateTime();
                        if (cut > mAsyncTransferCutoff) mAsyncTransferCutoff = cut;
                    }
                    catch { }

                    // Get the changed Transfer entities, (and detached entities, and Romoved entities from query cache)
                    EntityList<Entity> el = new EntityList<Entity>();
                    el.ReplaceRange(asyncPersMgr04.GetEntities<TransferHeader>(QueryStrategy.CacheOnly));
                    // Headers and details are imported in one call, so both sides of the relation
                    // reach the main manager together.
                    el.AddRange(asyncPersMgr04.GetEntities<TransferDetail>(QueryStrategy.CacheOnly));

                    // Put the changes into the main Manager
                    mPersMgr.ImportEntities(el, MergeStrategy.OverwriteChangedWithCacheAndCancel);
                    asyncPersMgr04.RemoveEntities(el);
                }
                // Transfer and Purchase alternate on asyncPersMgr04.
                RunAsyncPurchaseQuery();
            }

            // Purchase query finished.
            else if ((string)e.UserState == mAsyncPurchaseToken)
            {
                if (e.Entities.Count > 0)
                {
                    // record new cutoff date
                    try
                    {
                        DateTime cut = ((POHeader)e.Entities[0]).ModifyDate.ToDateTime();
                        if (cut > mAsyncPurchaseCutoff) mAsyncPurchaseCutoff = cut;
                    }
                    catch { }

                    // Get the changed Purchase entities, (and detached entities, and Romoved entities from query cache)
                    EntityList<Entity> el = new EntityList<Entity>();
                    // This Purchase branch reads POHeader and PODetail from the cache of
                    // asyncPersMgr04, where the purchase query put them.
                    el.ReplaceRange(asyncPersMgr04.GetEntities<POHeader>(QueryStrategy.CacheOnly));
                    el.AddRange(asyncPersMgr04.GetEntities<PODetail>(QueryStrategy.CacheOnly));

                    // Put the changes into the main Manager
                    mPersMgr.ImportEntities(el, MergeStrategy.OverwriteChangedWithCacheAndCancel);
                    asyncPersMgr04.RemoveEntities(el);
                }
                RunAsyncTransferQuery();
            }

            // Barcode query finished.
            else if ((string)e.UserState == mAsyncBarcodeToken)
            {
                // No cutoff is kept for Barcodes.
                if (e.Entities.Count > 0)
                {
                    // Get the changed Barcodes entities, (and detached entities, and Romoved entities from query cache)
                    EntityList<Entity> el = new EntityList<Entity>();
                    el.ReplaceRange(asyncPersMgr05.GetEntities<Barcodes>(QueryStrategy.CacheOnly));

                    // Put the changes into the main Manager
                    mPersMgr.ImportEntities(el, MergeStrategy.OverwriteChangedWithCacheAndCancel);
                    asyncPersMgr05.RemoveEntities(el);
                }
                // Barcode and Category alternate on asyncPersMgr05.
                RunAsyncCategoryQuery();
            }

            // Category query finished.
            else if ((string)e.UserState == mAsyncCategoryToken)
            {
                if (e.Entities.Count > 0)
                {
                    // record new cutoff date
                    try
                    {
                        DateTime cut = ((Categories)e.Entities[0]).ModifyDate.ToDateTime();
                        if (cut > mAsyncCategoryCutoff) mAsyncCategoryCutoff = cut;
                    }
                    catch { }

                    // Get the changed Category entities, (and detached entities, and Romoved entities from query cache)
                    EntityList<Entity> el = new EntityList<Entity>();
                    el.ReplaceRange(asyncPersMgr05.GetEntities<Categories>(QueryStrategy.CacheOnly));

                    // Put the changes into the main Manager
                    mPersMgr.ImportEntities(el, MergeStrategy.OverwriteChangedWithCacheAndCancel);
                    asyncPersMgr05.RemoveEntities(el);
                }
                RunAsyncBarcodeQuery();
            }
       
            // Inventory query finished.
            else if ((string)e.UserState == mAsyncInvToken)
            {
                if (e.Entities.Count > 0)
                {
                    // record new cutoff date
                    try
                    {
                        DateTime cut = ((Inventory)e.Entities[0]).ModifyDate.ToDateTime();
                        if (cut > mAsyncInvCutoff) mAsyncInvCutoff = cut;
                    }
                    catch { }

                    // Get the changed Inventory entities, (and detached entities, and Romoved entities from query cache)
                    EntityList<Entity> el = new EntityList<Entity>();
                    el.ReplaceRange(asyncPersMgr06.GetEntities<Inventory>(QueryStrategy.CacheOnly));

                    // Put the changes into the main Manager
                    mPersMgr.ImportEntities(el, MergeStrategy.OverwriteChangedWithCacheAndCancel);
                    asyncPersMgr06.RemoveEntities(el);
                }
                // Inventory and Vendor share asyncPersMgr06. Vendor then starts the InvChanges
                // query rather than returning to Inventory.
                RunAsyncVendorQuery();
            }

            // Vendor query finished.
            else if ((string)e.UserState == mAsyncVendorToken)
            {
                if (e.Entities.Count > 0)
                {
                    // record new cutoff date
                    try
                    {
                        DateTime cut = ((Vendor)e.Entities[0]).ModifyDate.ToDateTime();
                        if (cut > mAsyncVendorCutoff) mAsyncVendorCutoff = cut;
                    }
                    catch { }

                    // Get the changed Vendor entities, (and detached entities, and Romoved entities from query cache)
                    EntityList<Entity> el = new EntityList<Entity>();
                    el.ReplaceRange(asyncPersMgr06.GetEntities<Vendor>(QueryStrategy.CacheOnly));

                    // Put the changes into the main Manager
                    mPersMgr.ImportEntities(el, MergeStrategy.OverwriteChangedWithCacheAndCancel);
                    asyncPersMgr06.RemoveEntities(el);
                }
                RunAsyncInvChangesQuery();
            }

            // Customer query finished.
            else if ((string)e.UserState == mAsyncCustomerToken)
            {
                if (e.Entities.Count > 0)
                {
                    // record new cutoff date
                    try
                    {
                        DateTime cut = ((Customer)e.Entities[0]).ModifyDate.ToDateTime();
                        if (cut > mAsyncCustomerCutoff) mAsyncCustomerCutoff = cut;
                    }
                    catch { }

                    // Get the changed Customer entities, (and detached entities, and Romoved entities from query cache)
                    EntityList<Entity> el = new EntityList<Entity>();
                    el.ReplaceRange(asyncPersMgr07.GetEntities<Customer>(QueryStrategy.CacheOnly));

                    // Put the changes into the main Manager
                    mPersMgr.ImportEntities(el, MergeStrategy.OverwriteChangedWithCacheAndCancel);
                    asyncPersMgr07.RemoveEntities(el);
                }
                // Customer and Department alternate on asyncPersMgr07.
                RunAsyncDepartmentQuery();
            }

            // Department query finished.
            else if ((string)e.UserState == mAsyncDepartmentToken)
            {
                if (e.Entities.Count > 0)
                {
                    // record new cutoff date
                    try
                    {
                        DateTime cut = ((Departments)e.Entities[0]).ModifyDate.ToDateTime();
                        if (cut > mAsyncDepartmentCutoff) mAsyncDepartmentCutoff = cut;
                    }
                    catch { }

                    // Get the changed Departments entities, (and detached entities, and Romoved entities from query cache)
                    EntityList<Entity> el = new EntityList<Entity>();
                    el.ReplaceRange(asyncPersMgr07.GetEntities<Departments>(QueryStrategy.CacheOnly));

                    // Put the changes into the main Manager
                    mPersMgr.ImportEntities(el, MergeStrategy.OverwriteChangedWithCacheAndCancel);
                    asyncPersMgr07.RemoveEntities(el);
                }
                RunAsyncCustomerQuery();
            }

            // InvKitItem query finished.
            else if ((string)e.UserState == mAsyncInvKitItemToken)
            {
                if (e.Entities.Count > 0)
                {
                    // record new cutoff date
                    try
                    {
                        DateTime cut = ((InvKitItems)e.Entities[0]).ModifyDate.ToDateTime();
                        if (cut > mAsyncInvKitItemCutoff) mAsyncInvKitItemCutoff = cut;
                    }
                    catch { }

                    // Get the changed InvKitItem entities, (and detached entities, and Romoved entities from query cache)
                    EntityList<Entity> el = new EntityList<Entity>();
                    el.ReplaceRange(asyncPersMgr08.GetEntities<InvKitItems>(QueryStrategy.CacheOnly));

                    // Put the changes into the main Manager
                    ImportEntitiesToMainPM(asyncPersMgr08, el);
                }
                // Kit items, package groups and package items cycle in turn on asyncPersMgr08, in
                // the order kit item, package group, package item, then back to kit item.
                RunAsyncPackageGroupQuery();
            }

            // PackageGroup query finished.
            else if ((string)e.UserState == mAsyncPackageGroupToken)
            {
                if (e.Entities.Count > 0)
                {
                    // record new cutoff date
                    try
                    {
                        DateTime cut = ((PackagesGroup)e.Entities[0]).ModifyDate.ToDateTime();
                        if (cut > mAsyncPackageGroupCutoff) mAsyncPackageGroupCutoff = cut;
                    }
                    catch { }

                    // Get the changed PackageGroup entities, (and detached entities, and Romoved entities from query cache)
                    EntityList<Entity> el = new EntityList<Entity>();
                    el.ReplaceRange(asyncPersMgr08.GetEntities<PackagesGroup>(QueryStrategy.CacheOnly));

                    // Put the changes into the main Manager
                    ImportEntitiesToMainPM(asyncPersMgr08, el);
                }
                RunAsyncPackageItemQuery();
            }

            // PackageItem query finished.
            else if ((string)e.UserState == mAsyncPackageItemToken)
            {
                if (e.Entities.Count > 0)
                {
                    // record new cutoff date
                    try
                    {
                        DateTime cut = ((PackagesItem)e.Entities[0]).ModifyDate.ToDateTime();
                        if (cut > mAsyncPackageItemCutoff) mAsyncPackageItemCutoff = cut;
                    }
                    catch { }

                    // Get the changed PackageItem entities, (and detached entities, and Romoved entities from query cache)
                    EntityList<Entity> el = new EntityList<Entity>();
                    el.ReplaceRange(asyncPersMgr08.GetEntities<PackagesItem>(QueryStrategy.CacheOnly));

                    // Put the changes into the main Manager
                    ImportEntitiesToMainPM(asyncPersMgr08, el);
                }
                RunAsyncInvKitItemQuery();
            }

            // WebOrderHeader query finished.
            else if ((string)e.UserState == mAsyncWebOrderHeaderToken)
            {
                if (e.Entities.Count > 0)
                {
                    // record new cutoff date
                    try
                    {
                        DateTime cut = ((WebOrderHeader)e.Entities[0]).ModifyDate.ToDateTime();
                        if (cut > mAsyncWebOrderHeaderCutoff) mAsyncWebOrderHeaderCutoff = cut;
                    }
                    catch { }

                    // Get the changed WebOrderHeader entities, (and detached entities, and Romoved entities from query cache)
                    EntityList<Entity> el = new EntityList<Entity>();
                    el.ReplaceRange(asyncPersMgr09.GetEntities<WebOrderHeader>(QueryStrategy.CacheOnly));
                    // Headers and details are imported together so that order lines arrive with
                    // their header.
                    el.AddRange(asyncPersMgr09.GetEntities<WebOrderDetail>(QueryStrategy.CacheOnly));

                    // Put the changes into the main Manager
                    ImportEntitiesToMainPM(asyncPersMgr09, el);

                    // Ready-to-ship processing runs once, then is skipped for the next 20
                    // web-order batches that return rows. Empty batches do not count down. The
                    // counter only starts the sequence early on its first run if it starts at
                    // zero.
                    if (mAsyncWebOrderHeaderShipCount > 0)
                    {
                        mAsyncWebOrderHeaderShipCount--;
                    }
                    else
                    {
                        mAsyncWebOrderHeaderShipCount = 20;
                        ProcessReadyToShipOrders();
                    }

                    // The web tab reloads only while it is showing. Other tabs pick up the
                    // imported rows through the main manager.
                    if (xtraTabControl1.SelectedTabPage == mWebPage)
                    {
                        mWebPage.LoadData();
                    }
                }
                RunAsyncWebOrderHeaderQuery();
            }
            #endregion
        }

        /// <summary>
        /// Placeholder that only writes a trace line.
        /// </summary>
        private void UpdateForm(GetEntitiesCompletedEventArgs e)
        {
            TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "UpdateForm()");


        }

        private void SetQueryLabel(int pNumberFetched)
        {
            TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "SetQueryLabel()");

            // The format is filled with the current query token, the time, and the fetched count.
            // mQueryLabelFormat has to accept these three arguments.
            mQueryLabel.Text = string.Format(mQueryLabelFormat, mAsyncQueryToken, DateTime.Now, pNumberFetched);
        }

        private void SetQueryLabel()
        {
            mQueryLabel.Text =
                string.Format(mQueryLabelFormat2, DateTime.Now);
        }

        /// <summary>
        /// The cutoff is normally now minus aTimeSpan. While mAsyncUseLastTime is above zero, it is
        /// measured from asyncLastTime instead, and each call uses one count. For example, with a
        /// count of 2, the next two calls use asyncLastTime and the third goes back to now.
        /// </summary>
        private DateTime GetCutoffTime()
        {
            DateTime cutoffTime = DateTime.Now.Subtract(aTimeSpan);
            if (mAsyncUseLastTime > 0)
            {
                cutoffTime = asyncLastTime.Subtract(aTimeSpan);
                mAsyncUseLastTime--;
            }
            return cutoffTime;
        }

        private void HandleAsyncException(Exception e, string asyncTokan = "")
        {
            cDebug.log_ExMessage(e, "Async Exception for token " + asyncTokan + ": ");
            // Only an established connection is marked lost and flagged for restart. When already
            // offline, the exception is just logged.
            if (ProgramSettings.Default.Connected)
            {
                NetworkLost();
                mRestartAsync = true;
                mAsyncActive = false;
            }
        }

        /// <summary>
        /// Each run gets a new token with a rising count. Late results from an older run carry a
        /// stale token, match no branch in ResetAsyncQueryStagger, and are ignored.
        /// </summary>
        private void RunAsyncInvQtyQuery()
        {
            try
            {
                mAsyncInvQtyCount++;
                mAsyncInvQtyToken = "asyncInvQty" + mAsyncInvQtyCount.ToString();
                RdbQuery query = BuildInvQtyQuery();

                // The async manager is logged in before every query. Its session is kept apart
                // from the main manager's.
                PersistenceManagerLogin(asyncPersMgr01);
                asyncPersMgr01.GetEntitiesAsync<InvStoreQuantity>(query, mQueryStrategy, mAsyncInvQtyToken, mAsyncPeriod);
                query = null;
            }
            catch
            {
                TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "AsyncQuery problem at " + DateTime.Now.ToShortTimeString());
                // This cancels the token on mPersMgr, while the query itself was issued on
                // asyncPersMgr01.
                mPersMgr.CancelAsync(mAsyncInvQtyToken);
                // Setting the restart flag and clearing active hands recovery of the stopped chain
                // to whoever checks mRestartAsync.
                mRestartAsync = true;
                mAsyncActive = false;
            }
        }

        private void RunAsyncCompanyLocationQuery()
        {
            try
            {
                mAsyncCompanyLocationCount++;
                mAsyncCompanyLocationToken = "asyncCompanyLocation" + mAsyncCompanyLocationCount.ToString();
                RdbQuery query = BuildCompanyLocationQuery();

                PersistenceManagerLogin(asyncPersMgr02);
                asyncPersMgr02.GetEntitiesAsync<CompanyLocation>(query, mQueryStrategy, mAsyncCompanyLocationToken, mAsyncPeriod);
                query = null;
            }
            catch
            {
                TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "AsyncQuery problem at " + DateTime.Now.ToShortTimeString());
                mPersMgr.CancelAsync(mAsyncCompanyLocationToken);
                mRestartAsync = true;
                mAsyncActive = false;
            }
        }

        private void RunAsyncInvQtyAuditQuery()
        {
            try
            {
                mAsyncInvQtyAuditCount++;
                mAsyncInvQtyAuditToken = "asyncInvQtyAudit" + mAsyncInvQtyAuditCount.ToString();
                RdbQuery query = BuildInvQtyAuditQuery();

                PersistenceManagerLogin(asyncPersMgr02);
                asyncPersMgr02.GetEntitiesAsync<InvQtyAudit>(query, mQueryStrategy, mAsyncInvQtyAuditToken, mAsyncPeriod);
                query = null;
            }
            catch
            {
                TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "AsyncQuery problem at " + DateTime.Now.ToShortTimeString());
                mPersMgr.CancelAsync(mAsyncInvQtyAuditToken);
                mRestartAsync = true;
                mAsyncActive = false;
            }
        }

        private void RunAsyncEmployeeQuery()
        {
            try
            {
                mAsyncEmployeeCount++;
                mAsyncEmployeeToken = "asyncEmployee" + mAsyncEmployeeCount.ToString();
                RdbQuery query = BuildEmployeeChangesQuery();

                PersistenceManagerLogin(asyncPersMgr03);
                asyncPersMgr03.GetEntitiesAsync<Employee>(query, mQueryStrategy, mAsyncEmployeeToken, mAsyncPeriod);
                query = null;
            }
            catch
            {
                TraceFns.WriteLineIf(ProgramSettings.Default.DebugAsync, "AsyncQuery problem at " + DateTime.Now.ToShortTimeString());
                mPersMgr.CancelAsync(mAsyncEmployeeToken);
                mRestartAsync = true;
                mAsyncActive = false;
            }
        }

        #endregion // Async Methonds

    }
}
