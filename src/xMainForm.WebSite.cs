/*
 * Builds the persistence queries that poll for changed web orders, inventory web fields and
 * subcategories, and exchanges orders, product items, manufacturers, shipping updates and stock
 * quantities with the online store through the interface named by cProgramSetting.WebApiName. For
 * the XML service, new-order and new-item requests are sent asynchronously, and the single
 * completion handler tells the replies apart by the shared flags WsiGetOrders and
 * WsiGetProductNew, so each sender sets its flag before starting its call. Quantity pushes for
 * Api2Cart drain the queues mInvUpdateList and mInvUpdateIdList on a background worker and send
 * item by item, while the XML path batches changed InvWebField rows by
 * cProgramSetting.PushPricesBatchSize. XML service calls catch their exceptions and pass them to
 * WsiHandleException instead of letting them propagate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using System.Net.NetworkInformation;
using System.Resources;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraEditors;

using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;

using Model;

using SplashScreen;

using WebOrderModule.Api2Cart;
using WebOrderModule.Helper_Classes;
using WebOrderModule.Management;
using WebOrderModule.Report;
using WebOrderModule.Settings;
using WebOrderModule.WinFormsUI.Options;
using WebOrderModule.WinFormsUI.POS;
using WebOrderModule.WinFormsUI.WebData;
using WsiSettings = WebOrderModule.Settings.WsiSettings;
using WebOrderModule.WSI;


namespace WebOrderModule
{
    public partial class xMainForm : XtraForm
    {
        #region Methods

        #region Async  Query Section

        /// <summary>
        /// Returns the company's headers modified after the cutoff, newest first. The cutoff is
        /// GetCutoffTime() unless mAsyncWebOrderHeaderCutoff has been moved off
        /// mAsyncCutoffDefault, in which case the stored value wins.
        /// </summary>
        private RdbQuery BuildWebOrderHeaderQuery()
        {
            var cutoffTime = GetCutoffTime();
            if (mAsyncWebOrderHeaderCutoff != mAsyncCutoffDefault)
                cutoffTime = mAsyncWebOrderHeaderCutoff;

            var query = new RdbQuery(typeof(WebOrderHeader));
            query.AddClause(WebOrderHeader.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            query.AddClause(WebOrderHeader.ModifyDateEntityColumn, EntityQueryOp.GT, cutoffTime);
            // The span loads each header's WebOrderDetail rows in the same fetch, so later code
            // can walk WebOrderDetails without a query per order.
            query.AddSpan(EntityRelations.WebOrderHeader_WebOrderDetail);
            query.AddOrderBy(WebOrderHeader.ModifyDateEntityColumn, System.ComponentModel.ListSortDirection.Descending);
            return query;
        }

        /// <summary>
        /// Returns the current user's company InvWebField rows with their mappings and price levels
        /// spanned in. Unlike the header and subcategory queries it adds no modify-date clause, so
        /// each run covers all of the company's web fields.
        /// </summary>
        private RdbQuery BuildInvWebFieldQuery()
        {
            var cutoffTime = GetCutoffTime();
            if (mAsyncInvWebFieldCutoff != mAsyncCutoffDefault)
                cutoffTime = mAsyncInvWebFieldCutoff;

            var query = new RdbQuery(typeof(InvWebField));
            query.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            query.AddSpan(EntityRelations.InvWebField_InvWebMapping);
            query.AddSpan(EntityRelations.InvWebField_InvWebPriceLevel);

            return query;
        }

        /// <summary>
        /// Subcategories of the current user's company changed after GetCutoffTime(); there is no
        /// stored cutoff override here as there is for headers and web fields.
        /// </summary>
        private RdbQuery BuildSubCategoryQuery()
        {
            var cutoffTime = GetCutoffTime();
            var query = new RdbQuery(typeof(SubCategory));
            query.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            query.AddClause(SubCategory.ModifyDateEntityColumn, EntityQueryOp.GT, cutoffTime);
            return query;
        }

        /// <summary>
        /// Starts a non-blocking fetch of assigned web orders; the result comes back later through
        /// the persistence manager's async completion, matched by the token.
        /// </summary>
        private void RunAsyncWebOrderQuery()
        {
            try
            {
                // Each run gets a fresh token, e.g. the counter going from 2 to 3 gives
                // asyncWebOrder3, so a completion or failure can be tied to the request that
                // raised it.
                mAsyncWebOrderCount++;

                mAsyncWebOrderToken = "asyncWebOrder" + mAsyncWebOrderCount;

                var query = BuildWebOrderQuery();

                mPersMgr.GetEntitiesAsync<WebOrderHeader>(
                    query, mQueryStrategy, mAsyncWebOrderToken, mAsyncPeriod);
            }
            catch (Exception ex)
            {
                // The token of this run goes with the exception so the handler knows which request
                // failed.
                HandleAsyncException(ex, mAsyncWebOrderToken);
            }
        }

        /// <summary>
        /// Unlike BuildWebOrderHeaderQuery, this always uses GetCutoffTime(), filters by the
        /// current user's company, keeps only headers with IsAssigned true and applies no ordering.
        /// </summary>
        private RdbQuery BuildWebOrderQuery()
        {
            RdbQuery query = new RdbQuery(typeof (WebOrderHeader));
            var cutoffTime = GetCutoffTime();

            query.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            query.AddClause("ModifyDate", EntityQueryOp.GT, cutoffTime);
            query.AddClause("IsAssigned", EntityQueryOp.EQ, true);
            query.AddSpan(EntityRelations.WebOrderHeader_WebOrderDetail);

            return query;
        }

        #endregion


        #region WebSite Interface Section

        /// <summary>
        /// Must run once before any DoItUsernamePwdAsync call or replies are never handled; running
        /// it twice would attach the handler twice and process each reply twice.
        /// </summary>
        private void WsiSetupAsyncHandler()
        {
            wsiSvc.DoItUsernamePwdCompleted += wsiSvc_DoItUsernamePwdCompleted;
        }

        private void wsiSvc_DoItUsernamePwdCompleted(object sender, DoItUsernamePwdCompletedEventArgs e)
        {
            // Set first, so WsiPauseAsync ends up true on the error path, the productUpdate path
            // and the normal path alike; the senders set it back to false before each request.
            WsiPauseAsync = true;
            if (e.Error != null)
            {
                WsiHandleException(e.Error);
                // CancelAsync with the same UserState drops any pending call registered under that
                // state.
                wsiSvc.CancelAsync(e.UserState);
                return;
            }

            var xBlob = e.Result;
            TraceFns.WriteLineIf(cDebug.WsiLogRawRequest, String.Format("WSI result: {0}", xBlob));
            // The raw XML reply is parsed into an AspDotNetStorefrontImportResult before any
            // branch decides what to do with it.
            var wsiReply = cConvert.XmlToWsiReply(xBlob);
            try
            {
                // Replies whose user state begins with productUpdate need nothing more. A null
                // UserState makes ToString throw, which the empty catch swallows, so such replies
                // fall through to the flag checks.
                if (e.UserState.ToString().StartsWith("productUpdate"))
                {
                    return;
                }
            }
            catch { }

            // The flags set by the sender say what this reply is: WsiGetOrders by
            // WsiSendNewOrderQuery, WsiGetProductNew by WsiSendGetProductNewItemsQuery. Orders are
            // checked first, so if both were set only the order branch runs.
            if (WsiGetOrders)
            {
                TraceFns.WriteLineIf(true, "WSI get new orders completed");
                ConvertWsiToWebOrders(wsiReply);
                // Cleared so a later reply is not taken as orders again; WsiGetOrdersComplete
                // records that a pass finished.
                WsiGetOrders = false;
                WsiGetOrdersComplete = true;
                // The web page reloads only when it is the visible tab.
                if (xtraTabControl1.SelectedTabPage == mWebPage)
                {
                    mWebPage.LoadData();
                }
            }



            else if (WsiGetProductNew)
            {
                // Cleared before processing, so the reply is handled once even if
                // WsiProcessNewItems throws.
                WsiGetProductNew = false;
                WsiProcessNewItems(wsiReply);
            }
        }

        /// <summary>
        /// WsiRunAsync becomes true for any web API name; names other than the two store names
        /// start no query.
        /// </summary>
        private void RunAsyncWsiQuery()
        {
            WsiRunAsync = true;
            switch (cProgramSetting.WebApiName)
            {
                case "Api2Cart":
                    Api2Cart_getNewOrder();
                    break;
                case "AspDotNetStorefront":
                    WsiSendNewOrderQuery();
                    break;
                case "---None":
                    break;
            }
        }

        private void StopAsyncWsiQuery()
        {
            WsiRunAsync = false;
        }

        private void WsiSendNewOrderQuery()
        {
            try
            {
                // With the setting off nothing is sent and no flags change.
                if (WsiSettings.Default.EnableNewOrderQuery)
                {
                    // Both flags are set before the async call starts, so the completion handler
                    // sees them when the reply arrives.
                    WsiPauseAsync = false;
                    WsiGetOrders = true;

                    var xDoc = cWsiRequest.NewOrdersXmlString();

                    // The address is read from settings on every send, so a changed web address
                    // applies to the next request.
                    wsiSvc.Url = WsiSettings.Default.WebAddress;

                    var sb = new System.Text.StringBuilder();
                    sb.AppendLine("WSI Raw Request:");
                    sb.AppendFormat("{0}", xDoc);

                    TraceFns.WriteLineIf(cDebug.WsiLogRawRequest, sb.ToString());
                    // Returns at once; the reply is handled in wsiSvc_DoItUsernamePwdCompleted.
                    wsiSvc.DoItUsernamePwdAsync(WsiSettings.Default.Username, WsiSettings.Default.HashedPassword, xDoc);
                }

            }
            catch (Exception ex)
            {
                WsiHandleException(ex);
            }
        }

        /// <summary>
        /// Works out the latest ShippedOn among the company's shipped web orders, falling back to
        /// today, and builds a shipped-on request XML for that date.
        /// </summary>
        private void WsiGetShippedOrders()
        {
            try
            {
                if (WsiSettings.Default.EnableNewOrderQuery)
                {
                    var shippedOn = DateTime.Today; // Default to today, since it was 'on', might as well re-pull today's orders just to make sure we didn't miss any
                    var query = new RdbQuery(typeof(WebOrderHeader));
                    query.AddClause(cPersistenceHelper.CompanyCodeClause);
                    query.AddClause(WebOrderHeader.ShippedOnEntityColumn, EntityQueryOp.NE, null);
                    query.AddOrderBy(WebOrderHeader.ShippedOnEntityColumn, System.ComponentModel.ListSortDirection.Descending);
                    // Page size 1 with descending ShippedOn order makes the page hold only the
                    // most recently shipped order.
                    var pquery = new PagedRdbQuery(query) { PageSize = 1, PagesShouldOverlap = false };
                    var existingOrder = mPersMgr.GetEntity<WebOrderHeader>(pquery, QueryStrategy.Normal);
                    if (cWebOrderHeader.isNullEntity(existingOrder))
                    {
                        if (existingOrder.IsShipped.HasValue)
                            shippedOn = cConvert.ToDateTime(existingOrder.ShippedOn);
                    }

                    var xDoc = cWsiRequest.OrderShippedOn(shippedOn);
                }
            }
            catch (Exception ex)
            {
                WsiHandleException(ex);
            }
        }

        /// <summary>
        /// Asks the store for details of the items in mNewWebItemsIds; the reply comes back through
        /// the completion handler, which sees WsiGetProductNew and calls WsiProcessNewItems.
        /// </summary>
        private void WsiSendGetProductNewItemsQuery()
        {
            try
            {
                WsiPauseAsync = false;
                WsiGetProductNew = true;

                var builder = new cWsiXmlBuilder();
                var xDoc = builder.BuildGetProductNewWebItemXml(mNewWebItemsIds);
                wsiSvc.Url = WsiSettings.Default.WebAddress;
                wsiSvc.DoItUsernamePwdAsync(WsiSettings.Default.Username, WsiSettings.Default.HashedPassword, xDoc);
            } 
            catch (Exception ex)
            {
                WsiHandleException(ex);
            }
        }

        /// <summary>
        /// Api2Cart loads shipping methods through a2cInterface, ---None does nothing, and any
        /// other name, AspDotNetStorefront included, sends the XML table request. That request
        /// waits for its reply here rather than going through the async handler.
        /// </summary>
        private void WsiSendGetManufacturersQuery()
        {
            switch ( cProgramSetting.WebApiName )
            {
                case "Api2Cart":
                    a2cInterface.getShippingMethods(mPersMgr);

                    break;
                case "---None":
                    return;

                default:
                    try
                    {
                        var builder = new cWsiXmlBuilder();
                        var xDoc = builder.BuildGetTableXml();
                        var result = cWsi.DoItUsernamePwd(wsiSvc, WsiSettings.Default.Username, WsiSettings.Default.HashedPassword, xDoc);
                        var wsiReply = cConvert.XmlToWsiReply(result);

                        ConvertWsiToManufacturers(wsiReply);

                    }
                    catch (Exception ex)
                    {
                        WsiHandleException(ex);
                    }
                    break;
            }
        }

        /// <summary>
        /// Only Api2Cart and AspDotNetStorefront push quantities; any other name does nothing.
        /// </summary>
        private void SendWebQtyUpdate()
        {
            switch ( cProgramSetting.WebApiName )
            {
                case "Api2Cart":
                    SendWebQtyUpdate_Api2Cart();
                    break;
                case "AspDotNetStorefront":
                    SendWebQtyUpdate_AspDotNet();
                    break;
                case "---None":
                    break;
            }
        }

        /// <summary>
        /// Starts the background push only if the store is not pull-only, mInvUpdateList exists, at
        /// least one queue has entries and five minutes have passed since the last start.
        /// </summary>
        public void SendWebQtyUpdate_Api2Cart()
        {
            cDebug.log_Api2Cart("Check for Qtys to push");
            if (WsiSettings.Default.a2cPullFromWebsiteOnly)
                return;

            if (mInvUpdateList == null)
                return;
            // Both queues must be empty to skip; the & operator evaluates both counts.
            if (mInvUpdateList.Count <= 0 & mInvUpdateIdList.Count <= 0)
                return;
            // Example: last start at 10:00, now 10:03 gives 3 minutes, so the call returns; at
            // 10:05 it goes on and records 10:05.
            var timeSpan = DateTime.Now.Subtract(_a2cLastRunTime);
            if ( timeSpan.TotalMinutes < 5 )
                return;
            // The time is recorded before the IsBusy check, so a call that finds the worker busy
            // still restarts the five-minute wait.
            _a2cLastRunTime = DateTime.Now;

            // The worker is created on first use and its handlers attached once.
            if (this.bgSendQtyUpdate_Api2Cart == null)
            {
                this.bgSendQtyUpdate_Api2Cart = new System.ComponentModel.BackgroundWorker();
                this.bgSendQtyUpdate_Api2Cart.DoWork +=
                    new System.ComponentModel.DoWorkEventHandler(this.bgSendQtyUpdate_Api2Cart_DoWork);
                this.bgSendQtyUpdate_Api2Cart.RunWorkerCompleted +=
                    new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgSendQtyUpdate_Api2Cart_RunWorkerCompleted);
            }

            
            // A push in progress is not restarted; queued items wait for a later call.
            if (!this.bgSendQtyUpdate_Api2Cart.IsBusy)
            {
                cDebug.log_Api2Cart("Found Qtys to push");
                this.bgSendQtyUpdate_Api2Cart.RunWorkerAsync();
            }

        }

        /// <summary>
        /// Sends one update per distinct ItemNum, keeping the first row of each; once an update
        /// succeeds for an InvWebFieldId, other items on that id are skipped. Example: items A and
        /// B on web field 7: A succeeds, 7 is recorded and B is not sent; had A failed, B would be
        /// tried. Returns Complete whatever the results.
        /// </summary>
        private object SendWebQtyUpdate_Api2CartAsync( PersistenceManager pPersMgr, EntityList<Inventory> updateList)
        {
            var awfeLocal = new List<long?>();
            var updateListGroup = updateList.GroupBy(g => g.ItemNum).Select(s => s.FirstOrDefault()).ToList();
            foreach (var item in updateListGroup)
            {
                if (!awfeLocal.Contains(item.InvWebFieldId))
                {
                    var result = a2cInterface.UpdateItemQty(pPersMgr, item,true);
                    if (result == true)
                    {
                        awfeLocal.Add(item.InvWebFieldId);
                    }
                }
            }

            var result1 = "Complete";
            return result1;
        }
        /// <summary>
        /// Runs on a worker thread. Merges the inventory of queued store quantities and of queued
        /// item numbers into one list, loads their InvWebField rows, empties both queues, then
        /// pushes the list.
        /// </summary>
        private void bgSendQtyUpdate_Api2Cart_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (WsiSettings.Default.a2cPullFromWebsiteOnly)
                return;
            var updateList = new EntityList<Inventory>();
            foreach (InvStoreQuantity invStoreQuantity in mInvUpdateList)
                if (!updateList.Contains(invStoreQuantity.Inventory))
                    updateList.Add(invStoreQuantity.Inventory);
            foreach (var id in mInvUpdateIdList)
            {
                var invquery = new RdbQuery(typeof(Inventory));
                invquery.AddClause(Inventory.ItemNumEntityColumn, EntityQueryOp.EQ, id);
                // CacheOnly looks only in the local cache, so item numbers not already loaded give
                // a null entity and are skipped on the next line.
                var inv = mPersMgr.GetEntity<Inventory>(invquery, QueryStrategy.CacheOnly);
                // Rows found by item number are added without the duplicate check used for store
                // quantities; the sender's grouping by ItemNum covers repeats.
                if (!cInventory.isNullEntity(inv)) updateList.Add(inv);
            }

            // Distinct InvWebFieldIds are fetched in chunks of 20 to bound each IN clause.
            // Example: 45 ids give two chunk queries of 20, then the final query takes the last 5;
            // exactly 20 ids skip the loop and go in the final query.
            var iwIds = updateList.GroupBy(g => g.InvWebFieldId).Select(x => x.Key).ToList();
            var chuncksize = 20;
            while (iwIds.Count > chuncksize)
            {
                var iwIdsChunk = iwIds.Take(chuncksize).ToList();
                iwIds.RemoveRange(0, chuncksize);

                var iwFieldQuery = new RdbQuery(typeof(InvWebField));
                iwFieldQuery.AddClause(InvWebField.IdEntityColumn, EntityQueryOp.In, iwIdsChunk);
                // The returned list is not kept; the query runs to load the fields into mPersMgr.
                mPersMgr.GetEntities<InvWebField>(iwFieldQuery, QueryStrategy.Normal);
            }
            
            var iwFieldRestQuery = new RdbQuery(typeof(InvWebField));
            iwFieldRestQuery.AddClause(InvWebField.IdEntityColumn, EntityQueryOp.In, iwIds);
            mPersMgr.GetEntities<InvWebField>(iwFieldRestQuery, QueryStrategy.Normal);

            // Cleared after the list is built and before sending, so items queued during the send
            // wait for the next push and items whose send fails are not queued again.
            mInvUpdateList.Clear();
            mInvUpdateIdList.Clear();

            // The sender works through a new PersistenceManager built from mPersMgr.
            e.Result = SendWebQtyUpdate_Api2CartAsync(new PersistenceManager(mPersMgr), updateList);
        }

        private void bgSendQtyUpdate_Api2Cart_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
        }
        
        /// <summary>
        /// Walks mInvWebFields, collects fields that need pushing and sends them in batches of
        /// PushPricesBatchSize, with a final partial batch after the loop. Example: batch size 50
        /// and 120 changed fields give sends of 50, 50 and 20.
        /// </summary>
        private void SendWebQtyUpdate_AspDotNet()
        {
            if (WsiSettings.Default.EnableUpdateQtyQuery)
            {
                try
                {
                    WsiPauseAsync = false;
                    mInvWebBuffer.Clear();
                    foreach (var invWebField in mInvWebFields)
                    {
                        if (SendWebQtyUpdate_Check(invWebField))
                        {
                            mInvWebBuffer.Add(invWebField);
                            // WebQtyOld takes the current quantity as the field is queued, so the
                            // check skips it next time unless the quantity changes again; since
                            // this happens before sending, a failed send is not retried.
                            invWebField.WebQtyOld = invWebField.WebQty;
                            invWebField.TempQty = invWebField.WebQty;
                            if (mInvWebBuffer.Count >= cProgramSetting.PushPricesBatchSize)
                            {
                                WsiUpdateWebInvQtySendXml();
                                mInvWebBuffer.Clear();
                            }
                        }
                    }

                    if (mInvWebBuffer.Count > 0)
                    {
                        WsiUpdateWebInvQtySendXml();
                        mInvWebBuffer.Clear();
                    }
                }
                catch (Exception ex)
                {
                    WsiHandleException(ex);

                }
                finally
                {
                    // Runs whether or not sending threw: the send-all request is consumed and
                    // async polling is paused.
                    WsiUpdateQtyAll = false;
                    WsiPauseAsync = true;
                }
            }
        }

        /// <summary>
        /// A field qualifies when WsiUpdateQtyAll is set, or when its quantity differs from the
        /// last pushed value and its WebId differs from "".
        /// </summary>
        private bool SendWebQtyUpdate_Check(InvWebField vField)
        {
            if (WsiUpdateQtyAll) return true;
            if (vField.WebQty != vField.WebQtyOld)
                if (vField.WebId != "") return true;
            return false;
        }

        /// <summary>
        /// Sends the current mInvWebBuffer contents synchronously on a proxy created per call; the
        /// caller fills the buffer first and clears it afterwards.
        /// </summary>
        private void WsiUpdateWebInvQtySendXml()
        {
            try
            {
                var builder = new cWsiXmlBuilder();
                var xDoc = builder.BuildProductInvUpdateXml(mInvWebBuffer);
                var wsiSvc = new WSI.AspDotNetStorefrontImportWebService();
                var result = cWsi.DoItUsernamePwd(wsiSvc, WsiSettings.Default.Username, WsiSettings.Default.HashedPassword, xDoc);
                var wsiReply = cConvert.XmlToWsiReply(result);
            }
            catch (Exception ex)
            {
                WsiHandleException(ex);
            }
        }

        /// <summary>
        /// Builds one IsNew update for all given headers and sends it synchronously on a new proxy.
        /// </summary>
        private void WsiUpdateIsNewSendXml(EntityList<WebOrderHeader> pHeaders)
        {
            try
            {
                var builder = new cWsiXmlBuilder();
                var xDoc = builder.BuildOrderIsNewUpdateXml(pHeaders);
                var wsiSvc = new WSI.AspDotNetStorefrontImportWebService();
                var result = cWsi.DoItUsernamePwd(wsiSvc, Settings.WsiSettings.Default.Username, Settings.WsiSettings.Default.HashedPassword, xDoc);
                var wsiReply = cConvert.XmlToWsiReply(result);
            }
            catch (Exception ex)
            {
                WsiHandleException(ex);
            }
        }


        /// <summary>
        /// Shipping updates go through the XML variant.
        /// </summary>
        private void WsiUpdateShippingSendXml(EntityList<WebOrderHeader> pHeaders)
        {
            WsiUpdateShippingSendXml_AspDotNet(pHeaders);
        }

        /// <summary>
        /// Sends the headers one order at a time, skipped in pull-only mode or when a2cUpdateOrder
        /// is off. An exception ends the loop, so later headers in the list are not sent.
        /// </summary>
        private void WsiUpdateShippingSendXml_Api2Cart(EntityList<WebOrderHeader> pHeaders)
        {
            if (WsiSettings.Default.a2cPullFromWebsiteOnly)
                return;
            try
            {
                if (WsiSettings.Default.a2cUpdateOrder)
                {
                    foreach ( var webOrderHeader in pHeaders )
                    {
                        a2cInterface.UpdateOrder(mPersMgr, webOrderHeader);
                    }
                }
            }
            catch (Exception ex)
            {
                WsiHandleException(ex);
            }
        }

        /// <summary>
        /// One request carries shipping details for all given headers and is sent only when
        /// EnableOrderUpdateQuery is on.
        /// </summary>
        private void WsiUpdateShippingSendXml_AspDotNet(EntityList<WebOrderHeader> pHeaders)
        {
            try
            {
                if (WsiSettings.Default.EnableOrderUpdateQuery)
                {
                    var builder = new cWsiXmlBuilder();
                    var xDoc = builder.BuildOrderShippingUpdateXml(pHeaders);
                    var wsiSvc = new WSI.AspDotNetStorefrontImportWebService();
                    var result = cWsi.DoItUsernamePwd(wsiSvc, WsiSettings.Default.Username, WsiSettings.Default.HashedPassword, xDoc);
                    var wsiReply = cConvert.XmlToWsiReply(result);
                }
            }
            catch (Exception ex)
            {
                WsiHandleException(ex);
            }
        }

        /// <summary>
        /// Turns a new-orders reply into WebOrderHeader entities. mNewWebItems and
        /// mWebOrderHeaderTemp are emptied first, so nothing left from an earlier reply is resolved
        /// or saved again.
        /// </summary>
        private void ConvertWsiToWebOrders(AspDotNetStorefrontImportResult newOrders)
        {
            if ( mNewWebItems == null )
                mNewWebItems = new ArrayList();
            mNewWebItems.Clear();

            if (mWebOrderHeaderTemp == null)
                mWebOrderHeaderTemp = new EntityList<WebOrderHeader>();
            mWebOrderHeaderTemp.Clear();

            if (newOrders != null)
            {
                if (newOrders.Get != null)
                {
                    TraceFns.WriteLineIf(true, String.Format("WSI retrieved order count: {0}", newOrders.Get.Length));

                    foreach (var Get in newOrders.Get)
                    {
                        if (Get.Order != null) // in case no new orders were returned
                        {
                            foreach (var Order in Get.Order)
                            {
                                var OrderGUID = Order.OrderGUID;

                                // Check to see if the order already exists in the Order Manager
                                var idx = mWebOrderHeaderBS.Find("OrderGUID", OrderGUID);
                                // Find returns a negative index when no row has this OrderGUID, so
                                // only orders not already in the manager become new headers.
                                if (idx < 0)
                                {
                                    CreateNewWebOrderHeader(Order);
                                }

                            }
                        }
                    }
                }
                else
                    TraceFns.WriteLineIf(true, "WSI new orders get response was blank");

            }
            else
                TraceFns.WriteLineIf(true, "WSI new orders response was blank");

            // RetrieveNewItems runs only when items were collected, and before the details are
            // matched against InvWebField rows.
            if ( mNewWebItems.Count > 0 )
            {
                RetrieveNewItems();
            }
            
            // Only details of headers created from this reply are matched; orders already known
            // are left alone.
            foreach (var webOrderHeader in mWebOrderHeaderTemp)
            {
                foreach (var webOrderDetail in webOrderHeader.WebOrderDetails)
                {
                    WsiFindMatchingInvWebField(webOrderDetail);
                }
            }

            // Saving happens only when new headers were created. The 5 is passed to
            // SaveAllChanges_General as it stands. Saved orders are marked not new in the store.
            if (mWebOrderHeaderTemp.Count > 0 && cPersistenceHelper.SaveAllChanges_General(mPersMgr, 5))
                WsiUpdateIsNewSendXml(mWebOrderHeaderTemp);

        }

        #endregion
        #endregion
    }
}
