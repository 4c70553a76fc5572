/*
 * Tests that run the main form's AspDotNetStorefront jobs against the stub store started by
 * TestStore. Form starts the store, signs in, selects the WSI API and sets up binding sources on a
 * main form that is never shown. Each test then calls private methods through Reflect and checks
 * the database with SQL. Ask and StoreQty check the store by sending requests the way the program
 * does. Settings a test flips are captured when the instance is built and restored in Dispose.
 */
using System;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using Model;
using WebOrderModule.Helper_Classes;
using WebOrderModule.Settings;
using Xunit;

namespace WebOrderModule.Tests {
    /// <summary>The AspDotNetStorefront (WSI) jobs of the main form, against the stand-in store.</summary>
    public class WsiTests : IDisposable {
        /// <summary>
        /// These fields are read when xUnit builds the instance, before the test body changes any
        /// setting, so Dispose restores the values from before the test.
        /// </summary>
        readonly string api = ProgramSettings.Default.WebApiName;
        readonly bool newOrders = WsiSettings.Default.EnableNewOrderQuery, orderUpdate = WsiSettings.Default.EnableOrderUpdateQuery,
            qtyUpdate = WsiSettings.Default.EnableUpdateQtyQuery;
        /// <summary>
        /// Form sets the session, and the push test passes it to xWebInvQtyUpdate.
        /// </summary>
        PersistenceManager pm;

        public void Dispose() {
            ProgramSettings.Default.WebApiName = api;
            WsiSettings.Default.EnableNewOrderQuery = newOrders;
            WsiSettings.Default.EnableOrderUpdateQuery = orderUpdate;
            WsiSettings.Default.EnableUpdateQtyQuery = qtyUpdate;
            TestStore.Start();   // puts back the WSI address and login a test changed (WrongWsiPasswordShowsLoginError)
        }

        /// <summary>The main form as its start leaves it for the WSI jobs (not shown).</summary>
        xMainForm Form() {
            TestStore.Start();
            pm = TestDb.LoggedIn();
            TestDb.SignIn(pm);
            xMainForm.mPersMgr = pm;
            ProgramSettings.Default.WebApiName = "AspDotNetStorefront";
            var form = new xMainForm();
            // The form is never shown, so its binding sources are set up by this direct call.
            Reflect.Call(form, "ConfigureBindingSources");
            return form;
        }

        static AspDotNetStorefrontImportResult Ask(string request) {
            // The store's reply XML is parsed into the typed result the program uses.
            return cConvert.XmlToWsiReply(TestStore.WsiReply(request));
        }

        static string StoreQty(string productId) {
            // The stock read is the first variant of the first product returned for the id, as the
            // store holds it, in text form.
            return Ask(new cWsiXmlBuilder().BuildGetProductNewWebItemXml(productId)).GetProduct[0].Product[0].Variants.Variant[0].Inventory;
        }

        [Fact]
        public void NewStoreOrdersBecomeWebOrdersWithAddressesAndNewWebItems() {
            var form = Form();
            WsiSettings.Default.EnableNewOrderQuery = true;
            // Inventory, addresses and web orders are loaded first so the query can match web
            // items and store new rows.
            Reflect.Call(form, "LoadInventory");
            Reflect.Call(form, "LoadAddresses");
            Reflect.Call(form, "LoadWebOrders");
            Reflect.Call(form, "WsiSetupAsyncHandler");
            var newItems = Reflect.Get<BarLargeButtonItem>(form, "barNewWebItems");
            // The flag is cleared so the wait below ends only when this run completes. The wait
            // also needs the New Items button to be showing.
            xMainForm.WsiGetOrdersComplete = false;
            Reflect.Call(form, "RunAsyncWsiQuery");
            Reflect.WaitFor(() => xMainForm.WsiGetOrdersComplete && newItems.Visibility == BarItemVisibility.Always);

            const string guid = "D67E3921-67C8-42F9-B3DC-5783E9E712A0";
            string id = TestDb.Sql("select id from weborderheader where orderguid = '" + guid + "'");
            // The total is cast to numeric(10,2), so it compares as text with two decimals.
            Assert.Equal("1001|Jane Doe|75.41", TestDb.Sql("select ordernumber, customername, total::numeric(10,2) from weborderheader where id = " + id));
            Assert.Equal("12 Elm Street|Apt 4|62701|Springfield", TestDb.Sql("select a.address1, a.address2, z.zip, z.city from weborderheader h " +
                "join addresses a on a.addressid = h.shippingaddressid join zipcodes z on z.id = a.zipid where h.id = " + id));
            // Each line is the inventory item of its web item with the chosen size and colour; the tote has no size.
            string lines = "select d.productid, d.chosensize, d.chosencolor, d.itemnum from weborderdetail d join weborderheader h on h.id = d.weborderheaderid where h.orderguid = ";
            // TestDb.Sql joins rows with a newline and fields with "|". The tote's line has an
            // empty size.
            Assert.Equal("101|M|Navy|1001\n108||Natural|1008", TestDb.Sql(lines + "'" + guid + "' order by d.productid"));
            // The cap of order 1004 is not a web item yet: its line has no item, and it waits under New Items!!.
            Assert.Equal("101|L|Navy|1002\n111||Navy|", TestDb.Sql(lines + "'74A32D7C-2DAD-4A25-AAAB-891C03C95AB1' order by d.productid"));
            // A kit line becomes its components (order 1002's gift kit holds a tee, a beanie and an opener that is no web item).
            Assert.Equal("Beanie|1006,Opener|,Tee|1002", TestDb.Sql("select string_agg(d.kitgroupname || '|' || coalesce(d.itemnum::text, ''), ',' order by d.kitgroupname) from weborderdetail d " +
                "join weborderheader h on h.id = d.weborderheaderid where h.orderguid = '2E4077A0-192A-475B-B872-A37A454202A3' and d.kitproductname = 'Gift Kit'"));
            // A product reply of two entries gives a web field for each.
            Reflect.Call(form, "WsiProcessNewItems", cConvert.XmlToWsiReply("<AspDotNetStorefrontImportResult><GetProduct ID=\"120\">" +
                "<Product><Name>Dock Mug</Name></Product><Product><Name>Dock Cup</Name></Product></GetProduct></AspDotNetStorefrontImportResult>"));
            Assert.Equal(new[] { "Dock Cup", "Dock Mug" }, Reflect.Get<EntityList<InvWebField>>(form, "mInvWebFields").Where(f => f.WebId == "120").Select(f => f.WebName).OrderBy(n => n));

            // Orders taken in are no longer new in the store.
            Assert.DoesNotContain(guid, TestStore.WsiReply(cWsiRequest.NewOrdersXmlString()));
        }

        [Fact]
        public void StoreListsAreReadIntoCustomSettingsAndShippingMethodsSaved() {
            var form = Form();
            Reflect.Call(form, "WsiSendGetManufacturersQuery");
            var s = CustomSettings.Default;
            Assert.Equal("Acme Apparel,Brewster Housewares,Trailhead Gear", string.Join(",", s.WsiManufacturers.Cast<cWebManufacturer>().Select(m => m.Name)));
            Assert.Equal("Ground,Second Day Air,Next Day Air", string.Join(",", s.WsiShippingMethods.Cast<cWebShippingMethod>().Select(m => m.Name)));
            // The deleted category is left out.
            Assert.Equal("Clothing,Kitchen,Outdoor", string.Join(",", s.WsiCategories.Cast<cWebCategory>().Select(m => m.Name)));
            Assert.Equal("Shop,Gifts,Sale", string.Join(",", s.WsiSections.Cast<cWebSection>().Select(m => m.Name)));
            Assert.Equal("Wholesale,VIP", string.Join(",", s.WsiCustLevels.Cast<cWebCustomerLevel>().Select(m => m.Name)));
            // The shipping methods are kept as XML in webshippingmethod for company 1.
            Assert.Contains("<Name>Next Day Air</Name>", TestDb.Sql("select xmlstring from webshippingmethod where companycode = 1"));
            Assert.False(Reflect.Get<bool>(form, "wsiAuthError"));
        }

        [Fact]
        public void WrongWsiPasswordShowsLoginError() {
            var form = Form();
            // Only the password is changed; Dispose calls TestStore.Start again to restore it.
            WsiSettings.Default.HashedPassword = "wrong-pass";
            Reflect.Call(form, "WsiSendGetManufacturersQuery");
            Assert.True(Reflect.Get<bool>(form, "wsiAuthError"));
            Assert.Equal(cWsi.WsiAuthenticationError, Reflect.Get<LabelControl>(form, "labelWsiSetupWarning").Text);
        }

        [Fact]
        public void ChangedWebQuantityReachesStoreProductAndUnchangedIsNotSent() {
            var form = Form();
            WsiSettings.Default.EnableUpdateQtyQuery = true;
            // With WsiUpdateQtyAll off, only fields whose WebQty differs from WebQtyOld are sent.
            Reflect.Set(form, "WsiUpdateQtyAll", false);
            Reflect.Call(form, "LoadInventory");   // the start data's web items
            string before = StoreQty("108");
            var fields = Reflect.Get<EntityList<InvWebField>>(form, "mInvWebFields");
            // Setting old equal to new for every field leaves nothing pending before the two
            // fields below are set.
            foreach (var field in fields) field.WebQtyOld = field.WebQty;
            var changed = fields.Single(f => f.WebId == "104");
            changed.WebQty = 77;
            var same = fields.Single(f => f.WebId == "108");
            // Here new and old are both 99, so nothing is sent and the store keeps its earlier
            // quantity.
            same.WebQty = same.WebQtyOld = 99;

            Reflect.Call(form, "SendWebQtyUpdate");
            Assert.Equal("77", StoreQty("104"));
            Assert.Equal(before, StoreQty("108"));
            // After sending, WebQtyOld takes the sent value, so the same change would not be sent
            // again.
            Assert.Equal(77, changed.WebQtyOld);
        }

        [Fact]
        public void PushToStoreSendsOnHandSummedOverTheWebItemsItemsAndStores() {
            var main = Form();
            WsiSettings.Default.EnableUpdateQtyQuery = true;
            Reflect.Call(main, "LoadInventory");
            Reflect.Call(main, "LoadCompany");

            var push = new xWebInvQtyUpdate(pm);
            // The load and continue handlers are run directly, with no form shown.
            Reflect.Click(push, "xWebInvQtyUpdate_Load");
            Reflect.Click(push, "mContinueButton_Click");
            // Every web item of the start data is a store product, which gets the stock of its items (the tee: TEE-NAV-M and
            // TEE-NAV-L) summed over the web-inventory stores.
            Assert.Equal(TestDb.Sql("select string_agg(w.webid || '=' || (select sum(q.locationohqty) from inventory i join invstorequantity q on q.itemnum = i.itemnum " +
                "join invgroup g on g.invgroupid = q.invgroupid and g.iswebinventory where i.invwebfieldid = w.id and i.iswebitem), ',' order by w.webid) from invwebfield w where w.id <= 6"),
                string.Join(",", new[] { "101", "104", "106", "108", "109" }.Select(id => id + "=" + StoreQty(id))));
        }

        [Fact]
        public void ReadyOrderReachesStoreAsShipped() {
            var form = Form();
            WsiSettings.Default.EnableOrderUpdateQuery = true;
            const string guid = "1D08B85E-9B90-4F47-A89F-BF3A2D1F07E2";   // order 1003, taken in before (not new)
            // The order is ready to ship but not yet shipped, and carries a carrier and a tracking
            // number to send.
            long id = TestDb.Insert("insert into weborderheader (companycode, ordernumber, orderguid, readytoship, isshipped, shippedvia, shippingtrackingnumber) " +
                "values (1, '1003', '" + guid + "', true, false, 'UPS', '1Z-TEST-1003') returning id");
            Reflect.Call(form, "LoadWebOrders");
            // The database row is checked for isshipped; then the store's orders shipped today
            // must include this guid with the same tracking number and carrier.
            Reflect.Call(form, "ProcessReadyToShipOrders");
            Assert.Equal("t", TestDb.Sql("select isshipped from weborderheader where id = " + id));
            var shipped = Ask(cWsiRequest.OrderShippedOn(DateTime.Today)).Get[0].Order.Single(o => o.OrderGUID == guid);
            Assert.Equal("1Z-TEST-1003", shipped.ShippingTrackingNumber);
            Assert.Equal("UPS", shipped.ShippedVIA);
        }
    }
}
