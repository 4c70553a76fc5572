using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using WebOrderModule.Helper_Classes;
using WebOrderModule.Settings;
using Xunit;

namespace WebOrderModule.Tests {
    /// <summary>The AspDotNetStorefront (WSI) jobs of the main form, against the stand-in store.</summary>
    public class WsiTests : IDisposable {
        readonly string api = ProgramSettings.Default.WebApiName;
        readonly bool newOrders = WsiSettings.Default.EnableNewOrderQuery, orderUpdate = WsiSettings.Default.EnableOrderUpdateQuery,
            qtyUpdate = WsiSettings.Default.EnableUpdateQtyQuery;
        PersistenceManager pm;

        public void Dispose() {
            ProgramSettings.Default.WebApiName = api;
            WsiSettings.Default.EnableNewOrderQuery = newOrders;
            WsiSettings.Default.EnableOrderUpdateQuery = orderUpdate;
            WsiSettings.Default.EnableUpdateQtyQuery = qtyUpdate;
            TestStore.Start();
        }

        /// <summary>The main form as its start leaves it for the WSI jobs (not shown).</summary>
        xMainForm Form() {
            TestStore.Start();
            pm = TestDb.LoggedIn();
            var q = new RdbQuery(typeof(Employee));
            q.AddClause(EmployeeDataRow.UserNameEntityColumn, EntityQueryOp.EQ, "admin");
            CommonUser.CurrentUser = pm.GetEntity<Employee>(q, QueryStrategy.Normal);
            xMainForm.mPersMgr = pm;
            ProgramSettings.Default.WebApiName = "AspDotNetStorefront";
            var form = new xMainForm();
            Reflect.Call(form, "ConfigureBindingSources");
            return form;
        }

        static AspDotNetStorefrontImportResult Ask(string request) {
            return cConvert.XmlToWsiReply(cWsi.DoItUsernamePwd(new WSI.AspDotNetStorefrontImportWebService(), TestStore.WsiUser, TestStore.WsiPassword, request));
        }

        static string StoreQty(string productId) {
            return Ask(new cWsiXmlBuilder().BuildGetProductNewWebItemXml(productId)).GetProduct[0].Product[0].Variants.Variant[0].Inventory;
        }

        static void WaitFor(Func<bool> done) {
            for (var end = DateTime.Now.AddSeconds(20); !done() && DateTime.Now < end; Thread.Sleep(10)) Application.DoEvents();
            Assert.True(done());
        }

        [Fact]
        public void NewStoreOrdersBecomeWebOrdersWithAddressesAndNewWebItems() {
            var form = Form();
            WsiSettings.Default.EnableNewOrderQuery = true;
            // The store's mug (product 2, variant 2) is a known web item of one inventory item; the other products are unknown.
            string mug = TestDb.Sql("insert into invwebfield (companycode, webid, variantid, websize, webcolor, webname, inactive) " +
                "values (1, '2', '2', '', '', 'Coffee Mug', false) returning id").Split('\n')[0];
            string item = TestDb.Sql("insert into inventory (companycode, sku, iswebitem, inactive, invwebfieldid) " +   // no size or attribute
                "values (1, 'MUG-200', true, false, " + mug + ") returning itemnum").Split('\n')[0];
            Reflect.Call(form, "LoadInventory");
            Reflect.Call(form, "LoadAddresses");
            Reflect.Call(form, "LoadWebOrders");
            Reflect.Call(form, "WsiSetupAsyncHandler");
            var newItems = Reflect.Get<BarLargeButtonItem>(form, "barNewWebItems");
            xMainForm.WsiGetOrdersComplete = false;
            Reflect.Call(form, "RunAsyncWsiQuery");
            WaitFor(() => xMainForm.WsiGetOrdersComplete && newItems.Visibility == BarItemVisibility.Always);

            const string guid = "D67E3921-67C8-42F9-B3DC-5783E9E712A0";
            string id = TestDb.Sql("select id from weborderheader where orderguid = '" + guid + "'");
            Assert.Equal("1001|Jane Doe|59.89", TestDb.Sql("select ordernumber, customername, total::numeric(10,2) from weborderheader where id = " + id));
            Assert.Equal("12 Elm Street|Apt 4|62701|Springfield", TestDb.Sql("select a.address1, a.address2, z.zip, z.city from weborderheader h " +
                "join addresses a on a.addressid = h.shippingaddressid join zipcodes z on z.id = a.zipid where h.id = " + id));
            // The tee is unknown and gets a new web item; the mug line is the mug's inventory item.
            Assert.Equal("1|M|Red||1\n2|||" + item + "|2", TestDb.Sql("select d.productid, d.chosensize, d.chosencolor, d.itemnum, w.webid from weborderdetail d " +
                "join invwebfield w on w.id = d.invwebfieldid where d.weborderheaderid = " + id + " order by d.productid"));
            // A kit line becomes its matched components (order 1002's gift kit holds the mug).
            Assert.Equal("Gift Kit|Mug|" + item, TestDb.Sql("select d.kitproductname, d.kitgroupname, d.itemnum from weborderdetail d join weborderheader h " +
                "on h.id = d.weborderheaderid where h.orderguid = '2E4077A0-192A-475B-B872-A37A454202A3' and d.kitproductname is not null"));

            // Orders taken in are no longer new in the store.
            Assert.DoesNotContain(guid, cWsi.DoItUsernamePwd(new WSI.AspDotNetStorefrontImportWebService(), TestStore.WsiUser, TestStore.WsiPassword, cWsiRequest.NewOrdersXmlString()));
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
            Assert.Contains("<Name>Next Day Air</Name>", TestDb.Sql("select xmlstring from webshippingmethod where companycode = 1"));
            Assert.False(Reflect.Get<bool>(form, "wsiAuthError"));
        }

        [Fact]
        public void WrongWsiPasswordShowsLoginError() {
            var form = Form();
            WsiSettings.Default.HashedPassword = "wrong-pass";
            Reflect.Call(form, "WsiSendGetManufacturersQuery");
            Assert.True(Reflect.Get<bool>(form, "wsiAuthError"));
            Assert.Equal(cWsi.WsiAuthenticationError, Reflect.Get<LabelControl>(form, "labelWsiSetupWarning").Text);
        }

        [Fact]
        public void ChangedWebQuantityReachesStoreProductAndUnchangedIsNotSent() {
            var form = Form();
            WsiSettings.Default.EnableUpdateQtyQuery = true;
            Reflect.Set(form, "WsiUpdateQtyAll", false);
            string before3 = StoreQty("3");
            var fields = Reflect.Get<EntityList<InvWebField>>(form, "mInvWebFields");
            var changed = InvWebField.Create(pm, null);
            changed.WebId = "2"; changed.VariantId = "2"; changed.WebQty = 77; changed.WebQtyOld = 40;
            var same = InvWebField.Create(pm, null);
            same.WebId = "3"; same.VariantId = "3"; same.WebQty = 99; same.WebQtyOld = 99;
            fields.Add(changed);
            fields.Add(same);

            Reflect.Call(form, "SendWebQtyUpdate");
            Assert.Equal("77", StoreQty("2"));
            Assert.Equal(before3, StoreQty("3"));
            Assert.Equal(77, changed.WebQtyOld);
        }

        [Fact]
        public void PushToStoreSendsOnHandSummedOverTheWebItemsItemsAndStores() {
            var main = Form();
            WsiSettings.Default.EnableUpdateQtyQuery = true;
            string web = TestDb.Sql("insert into invwebfield (companycode, webid, variantid, webname, inactive) values (1, '5', '5', 'Water Bottle', false) returning id").Split('\n')[0];
            TestDb.Sql("insert into inventory (companycode, sku, size, attribute, iswebitem, inactive, invwebfieldid) values (1, 'BOT-500-A', '', '', true, false, " + web + "), (1, 'BOT-500-B', '', '', true, false, " + web + ");" +
                "insert into invstorequantity (companycode, itemnum, invgroupid, locationid, locationohqty, inactive) select 1, itemnum, g, g, " +
                "case when sku = 'BOT-500-A' then 3 + g else 2 end, false from inventory, (values (1), (2)) v(g) where invwebfieldid = " + web);
            Reflect.Call(main, "LoadInventory");
            Reflect.Call(main, "LoadCompany");

            var push = new xWebInvQtyUpdate(pm);
            Reflect.Click(push, "xWebInvQtyUpdate_Load");
            Reflect.Click(push, "mContinueButton_Click");
            Assert.Equal("13", StoreQty("5"));
        }

        [Fact]
        public void ReadyOrderReachesStoreAsShipped() {
            var form = Form();
            WsiSettings.Default.EnableOrderUpdateQuery = true;
            const string guid = "74A32D7C-2DAD-4A25-AAAB-891C03C95AB1";
            string id = TestDb.Sql("insert into weborderheader (companycode, ordernumber, orderguid, readytoship, isshipped, shippedvia, shippingtrackingnumber) " +
                "values (1, '1004', '" + guid + "', true, false, 'UPS', '1Z-TEST-1004') returning id").Split('\n')[0];
            Reflect.Call(form, "LoadWebOrders");
            Reflect.Call(form, "ProcessReadyToShipOrders");
            Assert.Equal("t", TestDb.Sql("select isshipped from weborderheader where id = " + id));
            var shipped = Ask(cWsiRequest.OrderShippedOn(DateTime.Today)).Get[0].Order.Single(o => o.OrderGUID == guid);
            Assert.Equal("1Z-TEST-1004", shipped.ShippingTrackingNumber);
            Assert.Equal("UPS", shipped.ShippedVIA);
        }
    }
}
