/*
 * Links imported web-store orders to local records and pushes order status back to the store.
 * Order lines are matched to local inventory records, and shipping and billing addresses to zip
 * and address records; a new record is created whenever no match exists. Reference lists
 * (manufacturers, shipping methods, categories, sections and customer levels) are gathered from
 * store responses. Lookups run against mPersMgr, mostly from its cache only. Api2Cart orders are
 * fetched on a BackgroundWorker, started at most once per five minutes, and its completion handler
 * converts and saves them, passing the two address matchers as callbacks. timer1_Tick keeps the
 * clock, setup warning and switch-user state current, and wsiAuthError keeps the warning shown
 * until the setup dialog is opened again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using IdeaBlade.UI.WinForms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraReports;
using DevExpress.XtraPrinting;
using WebOrderModule.Helper_Classes;
using Model;
using FileHelpers;
using SplashScreen;
using DevExpress.XtraGrid.Views.Grid;

namespace WebOrderModule
{
    public partial class xMainForm : DevExpress.XtraEditors.XtraForm
    {
        #region WSI Functions

        #region WsiFindMatchingInvWebField
        private void WsiFindMatchingInvWebField(WebOrderDetail vDetail)
        {
                // Searches the cache only, so an inventory record that has not been loaded into
                // mPersMgr is treated as missing and a new one is created below.
                EntityList<InvWebField> mWebList = new EntityList<InvWebField>();
                RdbQuery rquery = new RdbQuery(typeof(InvWebField));
                rquery.AddClause(InvWebFieldMetadata.WebId.Name, EntityQueryOp.EQ, vDetail.ProductId);
                // Size and colour use Contains rather than equality, so a stored WebSize of
                // "S,M,L" matches a chosen size of "M"; of several matches only the first is used.
                rquery.AddClause(InvWebFieldMetadata.WebSize.Name, EntityQueryOp.Contains, vDetail.ChosenSize);
                rquery.AddClause(InvWebFieldMetadata.WebColor.Name, EntityQueryOp.Contains, vDetail.ChosenColor);
                mWebList.ReplaceRange(mPersMgr.GetEntities<InvWebField>(rquery, QueryStrategy.CacheOnly));

            if (mWebList.Count > 0)
            {
                InvWebField rRetVal = mWebList[0];
                // Moves the ordered quantity from the old count to the on-order count; for a
                // quantity of 3 with WebQtyOnOrder 10 and WebQtyOld 7, the results are 13 and 4.
                rRetVal.WebQtyOnOrder += (cConvert.ToInt64(vDetail.Quantity));
                rRetVal.WebQtyOld -= (cConvert.ToInt64(vDetail.Quantity));
                vDetail.InvWebFieldId = mWebList[0].Id;
                WsiCheckInvWebField(vDetail);
            }
            else
            {
                // No match: a new inventory record is created and its id returned, and the product
                // id is queued in mNewWebItemsIds so product details can be requested later.
                vDetail.InvWebFieldId = CreateNewInvWebField(vDetail);
                if (!mNewWebItemsIds.Contains(vDetail.ProductId))
                {
                    mNewWebItemsIds.Add(vDetail.ProductId.ToString());
                }
            }
        }

        /// <summary>
        /// Same lookup and creation as WsiFindMatchingInvWebField, but it only links the detail to
        /// the record and leaves WebQtyOnOrder and WebQtyOld unchanged.
        /// </summary>
        private void WsiFindMatchingInvWebField2(WebOrderDetail vDetail)
        {
            EntityList<InvWebField> mWebList = new EntityList<InvWebField>();

            RdbQuery rquery = new RdbQuery(typeof(InvWebField));
            rquery.AddClause(InvWebFieldMetadata.WebId.Name, EntityQueryOp.EQ, vDetail.ProductId);
            rquery.AddClause(InvWebFieldMetadata.WebSize.Name, EntityQueryOp.Contains, vDetail.ChosenSize);
            rquery.AddClause(InvWebFieldMetadata.WebColor.Name, EntityQueryOp.Contains, vDetail.ChosenColor);

            mWebList.ReplaceRange(mPersMgr.GetEntities<InvWebField>(rquery, QueryStrategy.CacheOnly));

            if (mWebList.Count > 0)
            {
                vDetail.InvWebFieldId = mWebList[0].Id;
                WsiCheckInvWebField(vDetail);
            }
            else
            {
                vDetail.InvWebFieldId = CreateNewInvWebField(vDetail);
                if (!mNewWebItemsIds.Contains(vDetail.ProductId))
                {
                    mNewWebItemsIds.Add(vDetail.ProductId.ToString());
                }
            }
        }
        #endregion

        #region WsiFindMatchingAddressId
        /// <summary>
        /// Returns the address id for the order's shipping address, creating records as needed. The
        /// zip is found first by exact code, then an address under that zip whose Address1 and
        /// Address2 both match exactly. If the zip exists but no address matches, only a new
        /// address is made; if the zip is unknown, a zip record is created from city, state and
        /// zip, and then the address under it.
        /// </summary>
        private Int64? WsiFindMatchingAddressId(AspDotNetStorefrontImportResultGetOrder vOrder)
        {
            EntityList<ZipCodes> mZipList = new EntityList<ZipCodes>();
            RdbQuery rqueryZip = new RdbQuery(typeof(ZipCodes));
            rqueryZip.AddClause(ZipCodesMetadata.Zip.Name, EntityQueryOp.EQ, vOrder.ShippingZip);
            mZipList.ReplaceRange(mPersMgr.GetEntities<ZipCodes>(rqueryZip, QueryStrategy.CacheOnly));

            if (mZipList.Count > 0)
            {
                EntityList<Addresses> mAddressList = new EntityList<Addresses>();
                RdbQuery rquery = new RdbQuery(typeof(Addresses));
                // When several zip records share the code, the first one returned is used for both
                // the search and any new address.
                rquery.AddClause(AddressesMetadata.ZipId.Name, EntityQueryOp.EQ, mZipList[0].Id);
                rquery.AddClause(AddressesMetadata.Address1.Name, EntityQueryOp.EQ, vOrder.ShippingAddress1);
                rquery.AddClause(AddressesMetadata.Address2.Name, EntityQueryOp.EQ, vOrder.ShippingAddress2);
                mAddressList.ReplaceRange(mPersMgr.GetEntities<Addresses>(rquery, QueryStrategy.CacheOnly));

                if (mAddressList.Count > 0)
                {
                    return mAddressList[0].AddressId;
                }
                else
                {
                    //create new
                    Addresses rRecord;
                    rRecord = CreateNewAddress(vOrder.ShippingAddress1, vOrder.ShippingAddress2, mZipList[0].Id);
                    return rRecord.AddressId;
                }
            }
            else
            {
                //create new
                ZipCodes rZip;
                Addresses rAddress;

                // The new zip's Id is used straight away as the foreign key of the new address,
                // before anything is saved.
                rZip = CreateNewZipCode(vOrder.ShippingCity, vOrder.ShippingState, vOrder.ShippingZip);

                rAddress = CreateNewAddress(vOrder.ShippingAddress1, vOrder.ShippingAddress2, rZip.Id);
                return rAddress.AddressId;
            }
        }
        #endregion

        #region WsiFindMatchingAddressIdBilling
        /// <summary>
        /// Billing counterpart of WsiFindMatchingAddressId, with the same steps but reading
        /// BillingZip, BillingAddress1, BillingAddress2, BillingCity and BillingState.
        /// </summary>
        private Int64? WsiFindMatchingAddressIdBilling(AspDotNetStorefrontImportResultGetOrder vOrder)
        {
            EntityList<ZipCodes> mZipList = new EntityList<ZipCodes>();
            RdbQuery rqueryZip = new RdbQuery(typeof(ZipCodes));
            rqueryZip.AddClause(ZipCodesMetadata.Zip.Name, EntityQueryOp.EQ, vOrder.BillingZip);
            mZipList.ReplaceRange(mPersMgr.GetEntities<ZipCodes>(rqueryZip, QueryStrategy.CacheOnly));

            if (mZipList.Count > 0)
            {
                EntityList<Addresses> mAddressList = new EntityList<Addresses>();
                RdbQuery rquery = new RdbQuery(typeof(Addresses));
                rquery.AddClause(AddressesMetadata.ZipId.Name, EntityQueryOp.EQ, mZipList[0].Id);
                rquery.AddClause(AddressesMetadata.Address1.Name, EntityQueryOp.EQ, vOrder.BillingAddress1);
                rquery.AddClause(AddressesMetadata.Address2.Name, EntityQueryOp.EQ, vOrder.BillingAddress2);
                mAddressList.ReplaceRange(mPersMgr.GetEntities<Addresses>(rquery, QueryStrategy.CacheOnly));

                if (mAddressList.Count > 0)
                {
                    return mAddressList[0].AddressId;
                }
                else
                {
                    //create new
                    Addresses rRecord;
                    rRecord = CreateNewAddress(vOrder.BillingAddress1, vOrder.BillingAddress2, mZipList[0].Id);
                    return rRecord.AddressId;
                }
            }
            else
            {
                //create new
                ZipCodes rZip;
                Addresses rAddress;

                rZip = CreateNewZipCode(vOrder.BillingCity, vOrder.BillingState, vOrder.BillingZip);

                rAddress = CreateNewAddress(vOrder.BillingAddress1, vOrder.BillingAddress2, rZip.Id);
                return rAddress.AddressId;
            }
        }
        #endregion

        #region RetrieveNewItems
        /// <summary>
        /// Adds the product id of every item in mNewWebItems to mNewWebItemsIds (skipping ids
        /// already listed), sends the product query for them, then empties the id list so the next
        /// batch starts fresh.
        /// </summary>
        private void RetrieveNewItems()
        {
            foreach (AspDotNetStorefrontImportResultGetOrderItem item in mNewWebItems)
            {
                if (!mNewWebItemsIds.Contains(item.ProductID))
                {
                    mNewWebItemsIds.Add(item.ProductID.ToString());
                }
            }

            WsiSendGetProductNewItemsQuery();

            mNewWebItemsIds.Clear();
        }

        /// <summary>
        /// Handles the product query response: it creates an inventory record for each returned
        /// product, then fills ItemNum on order details that still lack one. A null response is
        /// ignored.
        /// </summary>
        private void WsiProcessNewItems(AspDotNetStorefrontImportResult newItems)
        {
            if (newItems == null) return;

            foreach (AspDotNetStorefrontImportResultGetProduct newItem in newItems.GetProduct)
            {
                CreateNewInvWebField(newItem);
            }

            // For a nullable ItemNum, Equals(null) is true when it has no value, so this picks the
            // details that have not been matched to an item number.
            Predicate<WebOrderDetail> predicate = delegate(WebOrderDetail pDetail) { return pDetail.ItemNum.Equals(null); };
            List<WebOrderDetail> detailToChange = mWebOrderDetail.FindAll(predicate);
            foreach (WebOrderDetail rDetail in detailToChange)
            {
                if (!rDetail.ItemNum.HasValue)
                {
                    // Looks the product up by WebId in the inventory binding source; a negative
                    // row means no match, and that detail keeps its empty ItemNum.
                    Int32 rRow = mInvWebFieldBS.Find(InvWebFieldMetadata.WebId.Name, rDetail.ProductId);
                    if (rRow < 0) continue;
                    rDetail.ItemNum = mInvWebFields[rRow].ItemNum;
                }
            }

            // Reveals the new-web-items button once any inventory records are held, including ones
            // created above.
            if (mInvWebFields.Count > 0)
            {
                barNewWebItems.Visibility = BarItemVisibility.Always;
            }
        }
        #endregion

        #region ConvertWsiToManufacturers
        /// <summary>
        /// Collects the reference lists from a store response, de-duplicating each kind by id. Each
        /// kind keeps two lists side by side: an id list used for the duplicate check and a list of
        /// wrapper objects. If two Get entries both carry manufacturer 12, only one
        /// cWebManufacturer is added. The results are then stored in the custom settings, and the
        /// shipping-method XML is synced to the database.
        /// </summary>
        private void ConvertWsiToManufacturers(AspDotNetStorefrontImportResult rWsi)
        {
            // Only manufacturers and shipping methods are cleared here; categories, sections and
            // customer levels keep their earlier entries and only gain new ids across calls.
            mWebManufacturer.Clear();
            mWebManufacturerIds.Clear();

            mWebShippingMethod.Clear();
            mWebShippingMethodIds.Clear();

            foreach (AspDotNetStorefrontImportResultGet rGet in rWsi.Get)
            {
                if (rGet.Manufacturer != null)
                {
                    foreach (AspDotNetStorefrontImportResultGetManufacturer t in rGet.Manufacturer)
                    {
                        String rCheck = t.ManufacturerID.ToString();
                        Int32 index = mWebManufacturerIds.IndexOf(rCheck);
                        if (index < 0)
                        {
                            mWebManufacturerIds.Add(rCheck);
                            cWebManufacturer rNewMan = new cWebManufacturer(t);
                            mWebManufacturer.Add(rNewMan);
                        }
                    }
                }

                if (rGet.ShippingMethod != null)
                {
                    foreach (AspDotNetStorefrontImportResultGetShippingMethod t in rGet.ShippingMethod)
                    {
                        String rCheck = t.ShippingMethodID.ToString();
                        Int32 index = mWebShippingMethodIds.IndexOf(rCheck);
                        if (index < 0)
                        {
                            mWebShippingMethodIds.Add(rCheck);
                            cWebShippingMethod rNewMan = new cWebShippingMethod(t);
                            mWebShippingMethod.Add(rNewMan);
                        }
                    }
                }

                if (rGet.Category != null)
                {
                    foreach (AspDotNetStorefrontImportResultGetCategory rPart in rGet.Category)
                    {
                        // Categories and sections are keyed by their GUID string, and customer
                        // levels by their id string, rather than by a converted number.
                        String rCheck = rPart.CategoryGUID;
                        Int32 index = mWebCategoryIds.IndexOf(rCheck);
                        if (index < 0)
                        {
                            mWebCategoryIds.Add(rCheck);
                            cWebCategory rNew = new cWebCategory(rPart);
                            mWebCategory.Add(rNew);
                        }
                    }
                }

                if (rGet.Section != null)
                {
                    foreach (AspDotNetStorefrontImportResultGetSection rPart in rGet.Section)
                    {
                        String rCheck = rPart.SectionGUID;
                        Int32 index = mWebSectionIds.IndexOf(rCheck);
                        if (index < 0)
                        {
                            mWebSectionIds.Add(rCheck);
                            cWebSection rNew = new cWebSection(rPart);
                            mWebSection.Add(rNew);
                        }
                    }
                }

                if (rGet.CustomerLevel != null)
                {
                    foreach (AspDotNetStorefrontImportResultGetCustomerLevel rPart in rGet.CustomerLevel)
                    {
                        String rCheck = rPart.CustomerLevelID;
                        Int32 index = mWebCustLevelIds.IndexOf(rCheck);
                        if (index < 0)
                        {
                            mWebCustLevelIds.Add(rCheck);
                            cWebCustomerLevel rNew = new cWebCustomerLevel(rPart);
                            mWebCustLevel.Add(rNew);
                        }
                    }
                }
            }

            Settings.CustomSettings.Default.WsiManufacturers = this.mWebManufacturer;
            Settings.CustomSettings.Default.WsiShippingMethods = this.mWebShippingMethod;
            Settings.CustomSettings.Default.WsiCategories = mWebCategory;
            Settings.CustomSettings.Default.WsiSections = mWebSection;
            Settings.CustomSettings.Default.WsiCustLevels = mWebCustLevel;

            // Must run after mWebShippingMethod is rebuilt above, because it serialises that list.
            CheckWebShippingMethods();
        }
        #endregion

        #region WsiCheckInvWebField
        private bool WsiCheckInvWebField(WebOrderDetail vDetail)
        {
            bool rRetVal = true;

            return rRetVal;
        }
        #endregion

        #region Exception Handling

        /// <summary>
        /// Writes the exception message and type, followed by the message of every nested inner
        /// exception in order, to the trace output, then checks whether the error was an
        /// authentication failure.
        /// </summary>
        private void WsiHandleException(Exception ex)
        {
            string msg = "Exception: {0}";
            msg += Environment.NewLine + "Exception Type: {1}";

            msg = string.Format(msg, ex.Message, ex.GetType());

            if (ex.InnerException != null)
            {
                // Any failure while building the inner-exception text is swallowed, so tracing and
                // the authentication check still run with whatever text was built.
                try
                {
                    for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
                    {
                        string innerMsg = Environment.NewLine + "---Inner Exception";
                        innerMsg += Environment.NewLine + " Message: {0}";
                        msg += string.Format(innerMsg, inner.Message);
                    }
                }
                catch
                {
                }
            }

            TraceFns.WriteLineIf(true, string.Format("WSI Exception. Message: {0}", msg));

            WsiAuthenticationError(ex);
        }

        /// <summary>
        /// Only the outer exception's message is checked for "Authentication Failed". A match
        /// switches the setup warning to the authentication text and sets wsiAuthError, which
        /// timer1_Tick uses to keep the warning visible until mWsiSetup_ItemClick clears it.
        /// </summary>
        private void WsiAuthenticationError(Exception ex)
        {
            if (ex.Message.Contains("Authentication Failed"))
            {
                labelWsiSetupWarning.Text = cWsi.WsiAuthenticationError;
                wsiAuthError = true;
            }
        }
        #endregion

        #region CheckWsiSettings, CheckWebShippingMethods
        /// <summary>
        /// Returns false when the selected web API needs credentials and any of web address,
        /// username or hashed password is blank. Api2Cart and "---None" are not checked and always
        /// pass. On failure the warning label text is set here, and timer1_Tick decides whether it
        /// is shown.
        /// </summary>
        private bool CheckWsiSettings()
        {
            bool rReturn = true;

            switch (cProgramSetting.WebApiName)
            {
                case "Api2Cart":
                    break;
                case "---None":
                    break;
                default:
                    if (WebOrderModule.Settings.WsiSettings.Default.WebAddress == "") rReturn = false;
                    if (WebOrderModule.Settings.WsiSettings.Default.Username == "") rReturn = false;
                    if (WebOrderModule.Settings.WsiSettings.Default.HashedPassword == "") rReturn = false;

                    if (!rReturn) labelWsiSetupWarning.Text = cWsi.WsiSetupWarning;
                    break;
            }

            return rReturn;
        }

        /// <summary>
        /// Serialises the current shipping methods to XML and keeps one WebShippingMethod row per
        /// company in step with it. The lookup uses QueryStrategy.Normal, so it may go to the
        /// database rather than the cache alone. An existing row is saved only when its XML
        /// differs; when no row exists, one is created and saved.
        /// </summary>
        private void CheckWebShippingMethods()
        {
            cWsiXmlBuilder mWsi = new cWsiXmlBuilder();
            String rXml = mWsi.BuildWebShippingMethodXml(mWebShippingMethod);

            EntityList<WebShippingMethod> mWsmList = new EntityList<WebShippingMethod>();
            RdbQuery rquery = new RdbQuery(typeof(WebShippingMethod));
            rquery.AddClause(WebShippingMethodMetadata.CompanyCode.Name, EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            mWsmList.ReplaceRange(mPersMgr.GetEntities<WebShippingMethod>(rquery, QueryStrategy.Normal));

            if (mWsmList.Count > 0)
            {
                if (mWsmList[0].XmlString != rXml)
                {
                    mWsmList[0].XmlString = rXml;
                    cPersistenceHelper.SaveAllChanges_General(mPersMgr, LogMeOutOnNotLoggedIn);
                }
            }
            else
            {
                WebShippingMethod rWsm;
                rWsm = WebShippingMethod.Create(mPersMgr);
                rWsm.XmlString = rXml;
                mWsmList.Add(rWsm);
                cPersistenceHelper.SaveAllChanges_General(mPersMgr, LogMeOutOnNotLoggedIn);
            }
        }

        /// <summary>
        /// Sends ready-to-ship updates through the handler for the configured web API; an API name
        /// not listed here does nothing.
        /// </summary>
        private void ProcessReadyToShipOrders()
        {
            switch (cProgramSetting.WebApiName)
            {
                case "Api2Cart":
                    ProcessReadyToShipOrders_Api2Cart();
                    break;
                case "AspDotNetStorefront":
                    ProcessReadyToShipOrders_AspDotNet();
                    break;
                case "---None":
                    break;
            }
        }

        /// <summary>
        /// When order updates are enabled, sends each cached header that is ready to ship but not
        /// yet shipped to Api2Cart, one call per header; nothing is saved in this method.
        /// </summary>
        private void ProcessReadyToShipOrders_Api2Cart()
        {
            if (Settings.WsiSettings.Default.a2cUpdateOrder)
            {
                EntityList<WebOrderHeader> mHeaders = new EntityList<WebOrderHeader>();
                RdbQuery rquery = new RdbQuery(typeof(WebOrderHeader));
                rquery.AddClause(WebOrderHeaderMetadata.CompanyCode.Name, EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
                rquery.AddClause(WebOrderHeaderMetadata.IsShipped.Name, EntityQueryOp.EQ, false);
                rquery.AddClause(WebOrderHeaderMetadata.ReadyToShip.Name, EntityQueryOp.EQ, true);
                mHeaders.ReplaceRange(mPersMgr.GetEntities<WebOrderHeader>(rquery, QueryStrategy.CacheOnly));
                if (mHeaders.Count > 0)
                {
                    foreach (WebOrderHeader rHeader in mHeaders)
                    {
                        WebOrderModule.Api2Cart.a2cInterface.UpdateOrder(mPersMgr,rHeader);
                    }
                }
            }
        }

        /// <summary>
        /// Marks each cached ready-to-ship, unshipped header as shipped and sends them to the store
        /// in batches, then saves all the headers in one call.
        /// </summary>
        private void ProcessReadyToShipOrders_AspDotNet()
        {
            if (Settings.WsiSettings.Default.EnableOrderUpdateQuery)
            {
                EntityList<WebOrderHeader> mHeaders = new EntityList<WebOrderHeader>();
                RdbQuery rquery = new RdbQuery(typeof(WebOrderHeader));
                rquery.AddClause(WebOrderHeaderMetadata.CompanyCode.Name, EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
                rquery.AddClause(WebOrderHeaderMetadata.IsShipped.Name, EntityQueryOp.EQ, false);
                rquery.AddClause(WebOrderHeaderMetadata.ReadyToShip.Name, EntityQueryOp.EQ, true);
                mHeaders.ReplaceRange(mPersMgr.GetEntities<WebOrderHeader>(rquery, QueryStrategy.CacheOnly));

                if (mHeaders.Count > 0)
                {
                    EntityList<WebOrderHeader> mHeadersUpdate = new EntityList<WebOrderHeader>();
                    foreach (WebOrderHeader rHeader in mHeaders)
                    {
                        cWebOrderHeader.isShipped_set(rHeader, true);
                        mHeadersUpdate.Add(rHeader);
                        // Sends a full batch of 900 and starts a new one; 2000 headers go out as
                        // batches of 900, 900 and 200, the last sent after the loop.
                        if (mHeadersUpdate.Count == 900)
                        {
                            WsiUpdateShippingSendXml(mHeadersUpdate);
                            mHeadersUpdate.Clear();
                        }
                    }

                    if (mHeadersUpdate.Count > 0)
                    {
                        WsiUpdateShippingSendXml(mHeadersUpdate);
                        mHeadersUpdate.Clear();
                    }

                    // The save comes after every batch has been sent, and the shipped flags set in
                    // the loop are what it writes.
                    cPersistenceHelper.SaveAllChanges_General(mPersMgr, mHeaders, LogMeOutOnNotLoggedIn);
                }
            }
        }

        #endregion

        #region WSI Methods - Api2Cart

        /// <summary>
        /// Starts the Api2Cart new-order fetch when it is enabled and at least five minutes have
        /// passed since the last start. The worker is created and wired once, on first use, and a
        /// run still in progress is not restarted.
        /// </summary>
        private void Api2Cart_getNewOrder()
        {
            TimeSpan mSpan = DateTime.Now.Subtract(_a2cOrderQueryLastRun);

            if (Settings.WsiSettings.Default.EnableNewOrderQuery && mSpan.TotalMinutes >= 5)
            {
                // The time stamp is updated before the busy check, so a call that finds the worker
                // busy still delays the next attempt by five minutes.
                _a2cOrderQueryLastRun = DateTime.Now;
                if (bgApi2Cart == null)
                {
                    bgApi2Cart = new System.ComponentModel.BackgroundWorker();
                    bgApi2Cart.DoWork += bgApi2Cart_DoWork;
                    bgApi2Cart.RunWorkerCompleted += bgApi2Cart_RunWorkerCompleted;
                }
                if (!bgApi2Cart.IsBusy) bgApi2Cart.RunWorkerAsync();
            }
        }

        void bgApi2Cart_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a worker thread with a new PersistenceManager built from mPersMgr instead of
            // the form's own manager, and hands the order list back through e.Result.
            e.Result = Api2Cart.a2cInterface.getNewOrders(new PersistenceManager(mPersMgr));
        }

        /// <summary>
        /// Runs when the fetch ends: it converts the orders into web orders using the two address
        /// matchers, saves only if any rows were produced, flags the fetch as complete and reloads
        /// the web order page if it is open.
        /// </summary>
        void bgApi2Cart_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.WsiRunAsync = true;

            try
            {
                // If DoWork threw, reading e.Result raises an exception; the empty catch absorbs
                // it along with conversion and save errors, so the completion flags below are
                // still set.
                var orders = (System.Collections.Generic.List<Api2Cart.Json.Order>)e.Result;

                if (orders != null)
                {
                    var rows = Api2Cart.a2cInterface.ConvertToWebOrder(mPersMgr, orders, WsiFindMatchingAddressId, WsiFindMatchingAddressIdBilling);
                    if (rows.Count > 0) cPersistenceHelper.SaveAllChanges_General(mPersMgr, LogMeOutOnNotLoggedIn);
                }
            }
            catch
            {
            }

            WsiGetOrdersComplete = true;

            if (xtraTabControl1.SelectedTabPage == mWebPage) // Under this, it will just refresh the web order list when the user is on the Web Order Page.
            {
                try
                {
                    mWebPage.LoadData();
                }
                catch
                {
                }
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Opens the printer setup form.
        /// </summary>
        private void popPrinterSetup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xPrintSetup.ShowForm();
        }

        /// <summary>
        /// After the web API setup dialog closes, this reloads the Api2Cart site list and clears
        /// the authentication error flag. It requests manufacturers and shipping methods again if
        /// either list is empty, and resets the order countdown from the configured timer.
        /// </summary>
        private void mWsiSetup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xWebApiSetup.ShowForm(mPersMgr);
            Api2Cart.a2cInterface.LoadSiteList(mPersMgr);
            wsiAuthError = false;

            // The non-short-circuit | evaluates both counts; the result is the same as with ||.
            if (mWebManufacturer.Count == 0 | mWebShippingMethod.Count == 0)
            {
                WsiSendGetManufacturersQuery();
            }

            WsiCountdown = Settings.WsiSettings.Default.AsyncTimer;
        }

        /// <summary>
        /// Periodic UI housekeeping: it refreshes the time, date, store and user caption, starts a
        /// new internet test once the previous one has finished, and checks whether orders should
        /// be fetched. It also updates the setup warning, handles a closed switch-user dialog and
        /// applies any pending LED change.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            string rDataTtipMessage = "";
            string rTime = DateTime.Now.ToLongTimeString();
            string rDate = DateTime.Now.ToShortDateString();
            rDataTtipMessage = rTime + Environment.NewLine + rDate + Environment.NewLine + mStoreName;
            rDataTtipMessage += Environment.NewLine + CommonUser.CurrentUser.UserName.Trim();
            mTimeLabel.Caption = rDataTtipMessage;

            if (aPingDone && aPingStart)
            {
                // aPingDone is cleared before the async test starts, so later ticks do not start
                // another test until it completes.
                aPingDone = false;
                TestInternetAsync();
            }
            CheckWsiGetOrdersTrigger();

            // The warning shows for missing settings or a recorded authentication error, and is
            // hidden only when neither applies.
            if (!CheckWsiSettings()) labelWsiSetupWarning.Visible = true;
            else
            {
                if (wsiAuthError) labelWsiSetupWarning.Visible = true;
                else labelWsiSetupWarning.Visible = false;
            }

            //switch user
            
            if (Settings.TempSettings.Default.SwitchUserClosed)
            {
                // The flag is reset first so that the dialog result is handled on only one tick.
                // Cancelling the switch-user dialog closes the program, while any other result
                // leaves the tabs hidden on the blank page.
                Settings.TempSettings.Default.SwitchUserClosed = false;
                ChangeButtonStatus();
                barSwitchUser.Enabled = true;
                xtraTabControl1.SelectedTabPage = mBlankTabPage;
                xtraTabControl1.Visible = false;
                if (Settings.TempSettings.Default.SwitchUserResult == System.Windows.Forms.DialogResult.Cancel) CloseProgram();
            }

            if (_changeLedTrigger)
            {
                // The trigger is cleared before the LED is changed, so a request is applied once,
                // using the latest _changeLedStatus.
                _changeLedTrigger = false;
                this.ChangeLEDStatus(_changeLedStatus);
            }
        }

        /// <summary>
        /// Creates and starts the API order timer on the first call only; later calls keep the
        /// existing timer and its interval.
        /// </summary>
        private void timerApiOrder_Start()
        {
            if (timerApiOrder == null)
            {
                timerApiOrder = new Timer();
                // AsyncTimer times 100 gives the interval in milliseconds, with a floor of five
                // minutes (300000). A setting of 600 gives 60000, which is raised to 300000, while
                // 4000 gives 400000 and is kept.
                Int32 rInterval = Convert.ToInt32(Settings.WsiSettings.Default.AsyncTimer) * 100;
                if (rInterval < 5 * 60 * 1000) rInterval = 5 * 60 * 1000;
                timerApiOrder.Interval = rInterval;
                timerApiOrder.Tick += new EventHandler(timerApiOrder_Tick);
                timerApiOrder.Start();
            }
        }
    }
}
