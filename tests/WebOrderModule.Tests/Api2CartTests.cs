/*
 * Tests the Api2Cart integration end to end: order import, quantity and product pushes, shipment
 * updates, the setup forms and the multi-site dialog. Each test drives the program's own private
 * handlers through Reflect and checks the effect either on the sites, through a direct connector,
 * or in the database with TestDb.Sql. The constructor starts the test store, signs a session in
 * and resets the statics the program keeps between calls, so every test begins from the start
 * data. Settings a test flips are restored in finally blocks, and Dispose puts the API name back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using WebOrderModule.Api2Cart;
using WebOrderModule.Helper_Classes;
using WebOrderModule.Settings;
using Xunit;

namespace WebOrderModule.Tests {
    /// <summary>
    /// The Api2Cart jobs against the stand-in store's two sites (North Shop and South Shop, Api2CartCred 1 and 2 of the start data),
    /// whose products are the start data's web items. Effects are read back from the sites through the program's a2c* classes, or from the database.
    /// </summary>
    public class Api2CartTests : IDisposable {
        /// <summary>
        /// These ids are matched against a2cStoreData.storeKey and a2cProductId2.store_key and head
        /// each api2cartprodids entry; they differ from TestStore.NorthKey and SouthKey, which Site
        /// hands to the connector.
        /// </summary>
        const string north = "1", south = "2";   // the sites' Api2CartCred ids
        /// <summary>
        /// Captured when the test class is constructed, before the constructor forces the name to
        /// Api2Cart, so Dispose can restore whatever was saved.
        /// </summary>
        readonly string apiName = ProgramSettings.Default.WebApiName;
        readonly PersistenceManager pm;

        public Api2CartTests() {
            TestStore.Start();
            pm = TestDb.LoggedIn();
            TestDb.SignIn(pm);
            // The program holds these as statics, so clearing them drops anything an earlier test
            // cached: created store quantities, the site list and web quantities.
            cQtyUpdate.createdInvStoreQty = new EntityList<InvStoreQuantity>();
            ProgramSettings.Default.WebApiName = "Api2Cart";
            a2cInterface.siteList = null;
            a2cInterface.webQtys = null;
            // A fresh error list lets a test assert on exactly the errors its own calls add, as
            // the setup test does with Single.
            xMainForm.a2cErrorList = new List<a2cError>();
        }

        /// <summary>
        /// Only the API name and the site list are put back here; the quantity caches and the error
        /// list are reset again by the next constructor.
        /// </summary>
        public void Dispose() {
            ProgramSettings.Default.WebApiName = apiName;
            a2cInterface.siteList = null;
        }

        /// <summary>
        /// A connector built straight from a store key reads the site directly, without going
        /// through the program's cached site list.
        /// </summary>
        static a2cSimpleConnector Site(string storeKey) { return new a2cSimpleConnector(storeKey, TestStore.ApiKey); }

        /// <summary>
        /// Single fails the test if the site returns no product or more than one for the id.
        /// </summary>
        static Api2Cart.Json.Product Product(string storeKey, string id) {
            return a2cProduct.info_json(Site(storeKey), new a2cProductUpdate(id), false).Single();
        }

        /// <summary>
        /// mPersMgr is static, so assigning it after construction points every handler of the form
        /// at this test's signed-in session.
        /// </summary>
        xMainForm MainForm() {
            var form = new xMainForm();
            xMainForm.mPersMgr = pm;
            return form;
        }

        [Fact]
        public void NewOrdersOfEachSiteBecomeWebOrdersOnce() {
            using (var form = MainForm()) {
                // The form is never shown, so these two steps from its start are run by hand
                // before the import handlers.
                Reflect.Call(form, "ConfigureBindingSources");
                Reflect.Call(form, "LoadAddresses");
                // Two full runs, each passing DoWork's result into RunWorkerCompleted as the
                // BackgroundWorker would. The second run sees the same site orders again, and the
                // header count of three below shows none was imported twice.
                for (int run = 0; run < 2; run++) {
                    var work = new DoWorkEventArgs(null);
                    Reflect.Call(form, "bgApi2Cart_DoWork", null, work);
                    Reflect.Call(form, "bgApi2Cart_RunWorkerCompleted", null, new RunWorkerCompletedEventArgs(work.Result, null, false));
                }
            }
            // string_agg ordered by SKU gives a stable comma list to compare, whatever order the
            // lines were saved in.
            string lines = "select string_agg(d.productsku, ',' order by d.productsku) from weborderdetail d join weborderheader h on h.id = d.weborderheaderid ";
            Assert.Equal("BAG-TOT-NAT,TEE-NAV-M", TestDb.Sql(lines + "where h.orderguid = '5001' and h.locale = 'North Shop'"));
            Assert.Equal("BAG-DUF-BLU,TEE-NAV-L", TestDb.Sql(lines + "where h.orderguid = '7001' and h.locale = 'South Shop'"));
            // Each line is the start data's inventory item of its SKU.
            Assert.Equal("1009,1002", TestDb.Sql("select string_agg(d.itemnum::text, ',' order by d.productsku) from weborderdetail d join weborderheader h on h.id = d.weborderheaderid where h.orderguid = '7001'"));
            Assert.Equal("Dana Whitfield", TestDb.Sql("select customername from weborderheader where orderguid = '5001'"));
            // Three headers across both sites after two import runs.
            Assert.Equal("3", TestDb.Sql("select count(*) from weborderheader where locale in ('North Shop', 'South Shop')"));
            // Ship To is the start data's address 2; Bill To is made with its zip code.
            Assert.Equal("2|12 Elm Street|62704|Springfield", TestDb.Sql("select h.shippingaddressid || '|' || a.address1 || '|' || z.zip || '|' || z.city from weborderheader h " +
                "join addresses a on a.addressid = h.billingaddressid join zipcodes z on z.id = a.zipid where h.orderguid = '5001'"));
        }

        [Fact]
        public void ShippedOnlyAsksAWooCommerceSiteForCompletedOrders() {
            // The entity is changed in memory and passed straight to list_json; it is never saved,
            // so the database keeps its cart type.
            var site = cApi2CartCred.getList(pm).Single(c => c.Name == "North Shop");
            site.CartType = "Woocommerce";
            // The saved value is kept and restored in finally, so other tests still see it.
            bool shippedOnly = WsiSettings.Default.a2cShippedOnly;
            WsiSettings.Default.a2cShippedOnly = true;
            try {
                // Of the North site's orders only 5002 comes back with the flag on; Single fails
                // if the filter lets none or several through.
                Assert.Equal("5002", a2cOrder.list_json(Site(TestStore.NorthKey), 100, "2000-01-01 00:00:00", site).Single().id);
            } finally {
                WsiSettings.Default.a2cShippedOnly = shippedOnly;
            }
        }

        [Fact]
        public void ChangedQuantityReachesTheSiteProduct() {
            long item = long.Parse(TestDb.Sql("select itemnum from inventory where sku = 'BAG-TOT-NAT'"));
            // Store 1's on-hand quantity is raised by 5 in SQL, outside the session, so the row
            // loaded next carries a value the site has not seen.
            TestDb.Sql("update invstorequantity set locationohqty = locationohqty + 5 where invgroupid = 1 and itemnum = " + item);
            var q = new RdbQuery(typeof(InvStoreQuantity));
            q.AddClause(InvStoreQuantityDataRow.ItemNumEntityColumn, EntityQueryOp.EQ, item);
            q.AddClause(InvStoreQuantityDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, 1L);
            // QueryStrategy.Normal goes to the database, so the entity holds the raised quantity
            // rather than an older cached one.
            var changed = pm.GetEntity<InvStoreQuantity>(q, QueryStrategy.Normal);
            using (var form = MainForm()) {
                // The handler reads its work from these two private fields; the id list is given
                // empty, so the entity list alone drives the send.
                Reflect.Set(form, "mInvUpdateList", new EntityList<InvStoreQuantity> { changed });
                Reflect.Set(form, "mInvUpdateIdList", new List<long>());
                Reflect.Call(form, "bgSendQtyUpdate_Api2Cart_DoWork", null, new DoWorkEventArgs(null));
            }
            // The site's quantity must equal the item's on-hand summed over all stores, not the
            // single store row that changed. 108 is the tote's product id on the North site.
            Assert.Equal(decimal.Parse(TestDb.Sql("select sum(locationohqty) from invstorequantity where itemnum = " + item)), Product(TestStore.NorthKey, "108").quantity);
        }

        [Fact]
        public void ReadyToShipOrderReachesItsSiteAsShipped() {
            // The South site's order (not the first site's), as the import would have made it.
            var header = WebOrderHeader.Create(pm);
            // GUID, number and locale tie this header to the South site's order 7001, which is
            // read back from the site afterwards.
            header.OrderGUID = "7001";
            header.OrderNumber = "2001";
            header.Locale = "South Shop";
            header.ReadyToShip = true;
            header.IsShipped = false;
            header.ShippedVia = "Post & Parcel";
            header.ShippingTrackingNumber = "1Z7001";
            // The setting is switched on for this test only and restored in finally.
            bool updateOrder = WsiSettings.Default.a2cUpdateOrder;
            WsiSettings.Default.a2cUpdateOrder = true;
            try {
                using (var form = MainForm()) Reflect.Call(form, "ProcessReadyToShipOrders_Api2Cart");
                // After processing, the header is marked shipped and no longer ready to ship.
                Assert.Equal("true|false", TestDb.Sql("select isshipped || '|' || readytoship from weborderheader where id = " + header.Id));
            } finally {
                WsiSettings.Default.a2cUpdateOrder = updateOrder;
                TestDb.Sql("delete from weborderheader where id = " + header.Id);   // leaves the order to the import test
            }
            var site = cApi2CartCred.getList(pm).Single(c => c.Name == "South Shop");
            // Read back through a direct connector, the order's status must now be Complete.
            var order = a2cOrder.list_json(Site(TestStore.SouthKey), 100, "2000-01-01 00:00:00", site).Single(o => o.id == "7001");
            Assert.Equal("Complete", order.status);
            // The raw order.list response is searched as text for the carrier name.
            Assert.Contains("Post & Parcel", Site(TestStore.SouthKey).initRequest("order.list", new Dictionary<string, string> { ["count"] = "100" }).ToString());   // the shipment's provider
        }

        [Fact]
        public void SetupTabTestsSiteKeysAndRetrievesShippingMethods() {
            using (var setup = new xWebApiSetup(pm)) {
                Reflect.Call(setup, "Api2Cart_Load");
                // What the Test button runs: the carriers of both sites, no error.
                var carriers = a2cInterface.cart_info(pm);
                // UPS Ground appears twice, once per site, so cart_info returns each site's
                // carriers without merging them; sorting makes the check independent of site
                // order.
                Assert.Equal(new[] { "DHL Express", "FedEx 2Day", "UPS Ground", "UPS Ground", "USPS Priority Mail" }, carriers.Select(c => c.name).OrderBy(c => c));
                Assert.Empty(xMainForm.a2cErrorList);

                // What Retrieve Shipping Methods runs: the distinct methods, kept in the company's WebShippingMethod row.
                Assert.Equal(4, a2cInterface.getShippingMethods(pm));
                // Company 1's row now holds the retrieved methods in its XML string.
                Assert.Contains("DHL Express", TestDb.Sql("select xmlstring from webshippingmethod where companycode = 1"));

                // A site added in the grid with a wrong key adds no carriers and shows in the Error List.
                Reflect.Call(setup, "Api2Cart_Add");
                // Api2Cart_Add appends a credential with no store key yet, which is how the new
                // row is picked out.
                var added = Reflect.Get<EntityList<Api2CartCred>>(setup, "mApiCred").Single(c => c.StoreKey == null);
                added.ApiKey = "WRONG-KEY";
                added.StoreKey = TestStore.NorthKey;
                // The count stays at five: the site with the wrong key adds nothing.
                Assert.Equal(carriers.Count, a2cInterface.cart_info(pm).Count);
                // Single also proves exactly one error was recorded, from the new site, while the
                // other two still answered.
                Assert.Equal("Incorrect API Key", xMainForm.a2cErrorList.Single().return_message);
            }
        }

        [Fact]
        public void WebInventorySetupKeepsStoreToSiteChoices() {
            // Showing the form and pumping messages lets the pivot grid build its inner
            // DataGridView before it is searched.
            using (var form = new xWebInvSetup2(pm) { ShowInTaskbar = false }) {
                form.Show();
                Application.DoEvents();
                // The check cell of store 2 under South Shop shows ticked, and the user's click clears it.
                var grid = Reflect.Get<DevExpress.XtraPivotGrid.PivotGridControl>(form, "mStoreDataPG").Controls.OfType<DataGridView>().Single();
                string store = TestDb.Sql("select displayname from invgroup where invgroupid = 2");
                // Rows are found by the store's display name and columns by site name, so the test
                // does not depend on their order.
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => Equals(r.Cells[0].Value, store)).Index;
                int column = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "South Shop").Index;
                Assert.Equal(true, grid[column, row].Value);
                // The click goes through the grid's own OnCellMouseClick, so the toggle follows
                // the user's path rather than the value being set.
                Reflect.Call(grid, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(column, row, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.Equal(false, grid[column, row].Value);
                Reflect.Click(form, "buttonSave_Click");
            }
            // A second form on a new session loads the choices again from the database, so only
            // what Save stored is seen.
            using (var form = new xWebInvSetup2(TestDb.LoggedIn())) {
                Reflect.Click(form, "xWebInvSetup2_Load");
                var rows = Reflect.Get<List<a2cStoreData>>(form, "mStoreData").Where(r => r.storeKey == north || r.storeKey == south);
                // Only store 2 under South Shop was cleared; the other three pairs keep their
                // ticks.
                Assert.Equal(new[] { "1 North Shop True", "1 South Shop True", "2 North Shop True", "2 South Shop False" },
                    rows.Select(r => r.InvGroupId + " " + r.SiteName + " " + r.isEnabled).OrderBy(r => r));
            }
        }

        [Fact]
        public void CartTypeChosenInTheSitesGridIsStoredAsItsValue() {
            using (var setup = new xWebApiSetup(pm) { ShowInTaskbar = false }) {
                setup.Show();
                var grid = Reflect.Get<DevExpress.XtraGrid.GridControl>(setup, "mApiCredGC").Controls.OfType<DataGridView>().Single();
                var north = Reflect.Get<EntityList<Api2CartCred>>(setup, "mApiCred").Single(c => c.Name == "North Shop");
                // The current cell is North Shop's cart-type cell, its column found by the grid
                // column's visible index.
                grid.CurrentCell = grid[Reflect.Get<DevExpress.XtraGrid.Columns.GridColumn>(setup, "colCartType").VisibleIndex,
                    grid.Rows.Cast<DataGridViewRow>().Single(r => Equals(r.Cells[0].Value, "North Shop")).Index];
                grid.BeginEdit(true);   // opening the editor and leaving it keeps the cart type
                grid.EndEdit();
                // North Shop's cart type from the start data must survive an edit in which nothing
                // is chosen.
                Assert.Equal("Magento1212", north.CartType);
                grid.BeginEdit(true);
                var editor = (ComboBox)grid.EditingControl;
                // The combo offers the name Bigcommerce, while the entity receives the value
                // BigcommerceApi.
                editor.SelectedIndex = editor.FindStringExact("Bigcommerce");
                grid.EndEdit();
                Assert.Equal("BigcommerceApi", north.CartType);
                // The form is left through Cancel, not Save.
                Reflect.Click(setup, "mCancelButton_Click");
            }
        }

        [Fact]
        public void WebItemEditedInTheEditorReachesTheSiteProduct() {
            // The web item is loaded by the id of its SKU's invwebfield row.
            var item = cInvWebField.getSingle(pm, long.Parse(TestDb.Sql("select id from invwebfield where websku = 'BAG-TOT-NAT'")));
            using (var edit = new xWebItemEdit(pm, item)) {
                Reflect.Click(edit, "xWebItemEdit_Load");
                // Text is written into the editors as typing would; Save reads it back from them.
                Reflect.Get<Control>(edit, "mWebName_TE").Text = "Harbor Canvas Tote";
                Reflect.Get<Control>(edit, "mWebPrice_TE").Text = "26.5";
                Reflect.Click(edit, "buttonSave_Click");
            }
            // The same tote product, 108 on the North site, as in the quantity test.
            var product = Product(TestStore.NorthKey, "108");
            Assert.Equal("Harbor Canvas Tote", product.name);
            Assert.Equal(26.5m, product.price);
            Assert.Equal("Acme Apparel Supply", product.manufacturer);   // the item has no manufacturer, so none is sent
            // The new name is also stored in invwebfield, not only sent to the site.
            Assert.Equal("Harbor Canvas Tote", TestDb.Sql("select webname from invwebfield where id = " + item.Id));
        }

        [Fact]
        public void NewWebItemSavedInTheEditorIsAddedToTheSites() {
            // A null item makes the editor create a new web item on Save.
            using (var edit = new xWebItemEdit(pm, null)) {
                Reflect.Click(edit, "xWebItemEdit_Load");
                Reflect.Get<Control>(edit, "mWebName_TE").Text = "Float Keychain";
                Reflect.Get<Control>(edit, "mWebSku_TE").Text = "BAG-KEY-RED";
                Reflect.Click(edit, "buttonSave_Click");
            }
            // Searching the model field with whole_words matches the exact SKU only.
            var find = new a2cProductFind("BAG-KEY-RED") { find_where = "model", find_params = "whole_words" };
            var product = a2cProduct.find_json(Site(TestStore.NorthKey), find, false).Single();
            Assert.Equal("Float Keychain", product.name);
            // Each api2cartprodids entry reads credential id, enabled flag, site name, product id;
            // North's entry must hold the id the site gave the new product.
            Assert.Contains(north + ",True,North Shop," + product.id + ",", TestDb.Sql("select api2cartprodids from invwebfield where websku = 'BAG-KEY-RED'"));
        }

        [Fact]
        public void MultiSiteFlagReachesTheSites() {
            List<a2cProductId2> sites;
            using (var dialog = new xApi2CartMultiSiteSet(pm)) {
                Reflect.Click(dialog, "xApi2CartMultiSiteSet_Load");
                // The dialog edits this list in place; the same list is kept after the dialog is
                // disposed and handed to SetSiteFlags.
                sites = Reflect.Get<List<a2cProductId2>>(dialog, "siteIntegration");
                Assert.All(sites, s => Assert.False(s.isEnabled));   // with several sites none is ticked at first
                // Only North is ticked, so South is switched off.
                sites.Single(s => s.store_key == north).isEnabled = true;
                Reflect.Click(dialog, "buttonSave_Click");
            }
            using (var items = new xWebItemsUC(pm)) {
                // LoadData fills the control's web items so SetSiteFlags has rows to change.
                items.LoadData();
                Reflect.Call(items, "SetSiteFlags", sites);   // what the Multi Site button does with the dialog's list
            }
            // TEE-NAV's South entry now reads disabled, still product 201.
            Assert.Contains(south + ",False,South Shop,201", TestDb.Sql("select api2cartprodids from invwebfield where websku = 'TEE-NAV'"));
            // Disabling a site sets every variant of its product to zero quantity.
            Assert.All(Product(TestStore.SouthKey, "201").product_variants, v => Assert.Equal(0m, v.quantity));
            // Each North variant gets its item's stock summed over the stores.
            Assert.Equal(TestDb.Sql("select string_agg(s::text, ',') from (select sum(locationohqty) s from invstorequantity where itemnum in (1001, 1002) group by itemnum order by itemnum) q"),
                string.Join(",", Product(TestStore.NorthKey, "101").product_variants.Select(v => v.quantity)));
            List<a2cProductId2> closed = null;   // the dialog closed by its window, not by Save, sets nothing
            // ShowForm is run inside ClosingMessageBoxes, whose result must be true; the returned
            // list must be empty.
            Assert.True(TabAndDialogTests.ClosingMessageBoxes(() => closed = xApi2CartMultiSiteSet.ShowForm(pm)));
            Assert.Empty(closed);
        }
    }
}
