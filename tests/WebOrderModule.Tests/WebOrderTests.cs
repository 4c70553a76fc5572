/*
 * Tests for the Web Orders tab that drive xWebOrderUC, its detail form, the transfer form and the
 * main form's admin ship step against the test database. Each test inserts its own orders through
 * Order before calling Session, because the tab reads only the session's cache. It then builds the
 * tab with Tab and reaches private fields and handlers by name through Reflect. It checks results
 * both in those lists and with SQL through TestDb. Order numbers carry a prefix for each test, so
 * Ours can pick a test's own orders out of everything the shared database holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraGrid;
using DevExpress.XtraTab;
using IdeaBlade.Persistence;
using Model;
using WebOrderModule.Helper_Classes;
using WebOrderModule.Settings;
using Xunit;

namespace WebOrderModule.Tests {
    /// <summary>The Web Orders tab: filters, cancel, export, assigning to a store with its stock check, filling shortages, admin mass ship.</summary>
    public class WebOrderTests : IDisposable {
        /// <summary>Forms a test made; disposed after it, so the tab's timer (which takes xMainForm.WsiGetOrdersComplete) stops.</summary>
        readonly List<Control> made = new List<Control>();

        /// <summary>
        /// xUnit makes a new instance for each test and calls Dispose after it, so every form one
        /// test opened is gone before the next test starts.
        /// </summary>
        public void Dispose() { foreach (var c in made) c.Dispose(); }

        /// <summary>A logged-in session whose cache holds what the start loads (orders, stores with stock, items): the tab reads the cache only.</summary>
        internal static PersistenceManager Session() {
            var pm = TestDb.LoggedIn();
            TestDb.SignIn(pm);
            // The static session is pointed at this one, so code that reads xMainForm.mPersMgr
            // works on the same cache as the tab.
            xMainForm.mPersMgr = pm;
            // Each session gets a new empty list here, in place of whatever an earlier test left
            // in this static.
            cQtyUpdate.createdInvStoreQty = new EntityList<InvStoreQuantity>();
            // These fetches fill the cache the tab reads. Rows inserted after them are not among
            // what was fetched, which is why Order must run first.
            pm.GetEntities<WebOrderHeader>(QueryStrategy.Normal);
            pm.GetEntities<WebOrderDetail>(QueryStrategy.Normal);
            pm.GetEntities<InvGroup>(QueryStrategy.Normal);
            pm.GetEntities<InvStoreQuantity>(QueryStrategy.Normal);
            pm.GetEntities<Inventory>(QueryStrategy.Normal);
            return pm;
        }

        /// <summary>Inserts an order of one line (run before Session so the cache holds it).</summary>
        /// <remarks>Each line costs 10.00 a piece.</remarks>
        internal static long Order(string number, bool assigned, bool shipped, long item, long qty) {
            TestDb.Make();
            // The subtotal is qty * 10 and the tax is 0, so an order of 3 pieces gets a subtotal
            // of 30. The C# bools are written as True or False, which PostgreSQL reads as
            // booleans. ShippedVia is 'UPS' only when shipped is true, and empty otherwise.
            long id = TestDb.Insert("insert into weborderheader (companycode, ordernumber, orderdate, isassigned, isshipped, shippedvia, subtotal, tax) values " +
                $"(1, '{number}', now(), {assigned}, {shipped}, '{(shipped ? "UPS" : "")}', {qty * 10}, 0) returning id");
            // The single detail line copies the header's numbers: price 10, extprice qty * 10, and
            // productsku built from the item number, for example SKU-1001 for item 1001.
            TestDb.Sql("insert into weborderdetail (companycode, weborderheaderid, itemnum, productsku, quantity, price, extprice) values " +
                $"(1, {id}, {item}, 'SKU-{item}', {qty}, 10, {qty * 10})");
            return id;
        }

        /// <summary>
        /// The tab is hosted in a real, shown form, so its controls exist before LoadData fills the
        /// grid. The form joins made so Dispose closes it.
        /// </summary>
        xWebOrderUC Tab(PersistenceManager pm) {
            var form = new Form { ShowInTaskbar = false, Width = 1000, Height = 600 };
            made.Add(form);
            var tab = new xWebOrderUC(pm) { Dock = DockStyle.Fill };
            form.Controls.Add(tab);
            form.Show();
            tab.LoadData();
            return tab;
        }

        /// <summary>
        /// This is a snapshot of the tab's private list as the current filters left it. ToList
        /// copies it, so a later reload does not change what an assertion already holds.
        /// </summary>
        static List<WebOrderHeader> Listed(xWebOrderUC tab) { return Reflect.Get<EntityList<WebOrderHeader>>(tab, "mWebOrderHeader").ToList(); }

        /// <summary>
        /// The numbers are sorted so the assertions can compare against fixed arrays. For example,
        /// F-CANCEL comes before F-OPEN.
        /// </summary>
        static string[] Ours(xWebOrderUC tab, string prefix) {
            return Listed(tab).Select(h => h.OrderNumber).Where(n => n.StartsWith(prefix)).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void FiltersShowOpenAssignedShippedAndCancelledOrdersApart() {
            Order("F-OPEN", false, false, 1001, 1);
            Order("F-ASSIGNED", true, false, 1001, 1);
            Order("F-SHIPPED", true, true, 1001, 1);
            long cancelled = Order("F-CANCEL", false, false, 1001, 1);
            var pm = Session();
            var tab = Tab(pm);
            // Before the cancel, both unassigned and unshipped orders are listed, while the
            // assigned and the shipped ones are hidden.
            Assert.Equal(new[] { "F-CANCEL", "F-OPEN" }, Ours(tab, "F-"));

            // Cancel, as buttonCancelOrder_Click does once the user answers Yes.
            var order = Listed(tab).Single(h => h.Id == cancelled);
            order.ShippedVia = cWebOrderHelper.CancelledOrder;
            // The save is checked to return true, and the next line reads the marker back from the
            // database.
            Assert.True(cPersistenceHelper.SaveAllChanges_General(pm, new EntityList<WebOrderHeader> { order }, 5));
            Assert.Equal(cWebOrderHelper.CancelledOrder, TestDb.Sql("select shippedvia from weborderheader where id = " + cancelled));

            var showCancelled = Reflect.Get<CheckEdit>(tab, "checkShowCancelled");
            var view = Reflect.Get<DevExpress.XtraGrid.Views.Grid.GridView>(tab, "gridView1");
            // The grid's inner DataGridView has every row selected, so the next assertion can show
            // that the reload narrows the selection.
            Reflect.Get<GridControl>(tab, "gridControl1").Controls.OfType<DataGridView>().Single().SelectAll();   // the user highlights every order
            tab.LoadData();
            Assert.Equal(new[] { "F-OPEN" }, Ours(tab, "F-"));
            Assert.Equal(new[] { view.FocusedRowHandle }, view.GetSelectedRows());   // the reload leaves only the focused order highlighted
            showCancelled.Checked = true;
            // With the cancelled filter on, the only prefixed order listed is the cancelled one.
            Assert.Equal(new[] { "F-CANCEL" }, Ours(tab, "F-"));
            // Neither assign button may be enabled while cancelled orders are shown.
            Assert.False(Reflect.Get<Control>(tab, "mAssignSelectedButton").Enabled || Reflect.Get<Control>(tab, "mAssignAllButton").Enabled);
            showCancelled.Checked = false;

            Reflect.Get<CheckEdit>(tab, "mShowAssigned_CE").Checked = true;
            // The assigned filter alone lists only the assigned, unshipped order.
            Assert.Equal(new[] { "F-ASSIGNED" }, Ours(tab, "F-"));
            Reflect.Get<CheckEdit>(tab, "mShowShipped_CE").Checked = true;
            // With shipped also checked, only the shipped order remains; the assigned, unshipped
            // one is no longer listed.
            Assert.Equal(new[] { "F-SHIPPED" }, Ours(tab, "F-"));

            // Export, as btnExport_Click does with the file the dialog returns.
            string path = Path.Combine(Path.GetTempPath(), "weborders-" + Guid.NewGuid() + ".xlsx");
            try {
                // The export goes through the grid's first view. The file only has to be
                // non-empty, and the finally block deletes it even when the assertion fails.
                Reflect.Get<GridControl>(tab, "gridControl1").Views[0].ExportToXlsx(path);
                Assert.True(new FileInfo(path).Length > 0);
            } finally {
                File.Delete(path);
            }
        }

        [Fact]
        public void Api2CartOrdersWithoutLocaleShowTheirSiteName() {
            // The API setting is saved here so the finally block can put it back for later tests.
            string api = ProgramSettings.Default.WebApiName;
            long site = TestDb.Insert("insert into api2cartcred (companycode, name, storekey) values (1, 'Lighthouse Shop', 'LH-KEY-1') returning id");
            long blank = Order("L-BLANK", false, false, 1001, 1), named = Order("L-NAMED", false, false, 1001, 1);
            // Both orders get the credential's store key as their orderguid. Only the named one
            // keeps a locale ('en-US'); the other's is empty.
            TestDb.Sql($"update weborderheader set orderguid = 'LH-KEY-1', locale = case when id = {named} then 'en-US' else '' end where id in ({blank}, {named})");
            try {
                ProgramSettings.Default.WebApiName = "Api2Cart";
                var tab = Tab(Session());
                // An Api2Cart order with an empty locale shows the name of the credential whose
                // storekey matches its orderguid, while a set locale is kept.
                Assert.Equal("Lighthouse Shop", Listed(tab).Single(h => h.Id == blank).Locale);
                Assert.Equal("en-US", Listed(tab).Single(h => h.Id == named).Locale);
            } finally {
                ProgramSettings.Default.WebApiName = api;
                TestDb.Sql("delete from api2cartcred where id = " + site);
            }
        }

        [Fact]
        public void ChoosingAStoreMarksTheOrdersItLacksStockFor() {
            long stocked = Order("S-STOCKED", false, false, 1007, 1);
            // The quantity is one more than store 2 holds, so this order is short by exactly one
            // piece.
            long lacking = Order("S-LACKING", false, false, 1005, TestDb.OnHand(1005, 2) + 1);
            Order("S-SHIPPED", true, true, 1007, 1);
            // This is store 2's stock before the store is chosen again; the last assertion
            // compares against it.
            long onHand = TestDb.OnHand(1007, 2);
            var tab = Tab(Session());
            // Setting EditValue runs the tab's store-change handling, which marks each listed
            // order's EnoughStock.
            Reflect.Get<LookUpEdit>(tab, "mInvGroup_LE").EditValue = 2L;
            Assert.True(Listed(tab).Single(h => h.Id == stocked).EnoughStock);
            Assert.False(Listed(tab).Single(h => h.Id == lacking).EnoughStock);
            // With shipped orders shown, choosing a store only checks them: their stock is not taken again.
            Reflect.Get<CheckEdit>(tab, "mShowAssigned_CE").Checked = true;
            Reflect.Get<CheckEdit>(tab, "mShowShipped_CE").Checked = true;
            // Switching to store 1 and back to 2 makes the store change run again while shipped
            // orders are listed.
            Reflect.Get<LookUpEdit>(tab, "mInvGroup_LE").EditValue = 1L;
            Reflect.Get<LookUpEdit>(tab, "mInvGroup_LE").EditValue = 2L;
            Assert.Equal(onHand, TestDb.OnHand(1007, 2));
        }

        [Fact]
        public void DetailsOpenForTheFocusedOrderAndACancelledOrderIsReadOnly() {
            long id = Order("V-FOCUS", false, false, 1001, 3);
            var pm = Session();
            var tab = Tab(pm);
            var view = Reflect.Get<DevExpress.XtraGrid.Views.Grid.GridView>(tab, "gridView1");
            // Visible indexes 0 to RowCount - 1 are mapped to row handles until the handle whose
            // row is the inserted order is found. Focusing it moves the binding source's Current.
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Select(view.GetVisibleRowHandle).First(h => ((WebOrderHeader)view.GetRow(h)).Id == id);
            // ViewDetails opens xWebOrderDetails (modal) for the binding source's current order.
            var order = (WebOrderHeader)Reflect.Get<BindingSource>(tab, "mWebOrderHeaderBS").Current;
            Assert.Equal(id, order.Id);
            order.ShippedVia = cWebOrderHelper.CancelledOrder;
            var details = new xWebOrderDetails(pm, order) { ShowInTaskbar = false };
            made.Add(details);
            details.Show();
            // The details form's title ends with the order number.
            Assert.EndsWith("V-FOCUS", details.Text);
            Assert.True(Reflect.Get<TextEdit>(details, "mTrackingNumber_TE").Properties.ReadOnly);
            details.Close();
            order.ShippedVia = "";
        }

        [Fact]
        public void AssignedOrdersAreSavedToStoreAndAShortageBecomesAPurchaseOrder() {
            long stocked = Order("A-STOCKED", false, false, 1007, 1);
            long dropShip = Order("A-DROP", false, false, 1009, 50);   // a web-only item: no stock check
            // The quantity is two more than store 2 holds; for example, 5 on hand gives an order
            // of 7. The expected needed quantity below is therefore 2.
            long need = TestDb.OnHand(1005, 2) + 2;
            long shortOrder = Order("A-SHORT", false, false, 1005, need);
            var pm = Session();
            var tab = Tab(pm);
            var store = Reflect.Get<EntityList<InvGroup>>(tab, "mInvGroup").Single(g => g.InvGroupId == 2);
            WebOrderHeader Header(long id) => Listed(tab).Single(h => h.Id == id);
            // Orders the chosen store lacks stock for are collected in this list, which
            // CreatePurchaseOrders later reads.
            var needed = Reflect.Get<ArrayList>(tab, "mNeededItems");

            // The store picker's data: each store's stock of an item.
            var picker = Reflect.Get<List<cWebOrderAssigned>>(tab, "selectedLineItem");
            // Given one order line, AssignSelectedToStore fills the picker's list with each
            // store's quantity of that item.
            Reflect.Call(tab, "AssignSelectedToStore", new cLineItem { ItemNum = 1005, Qty = need });
            Assert.Equal(TestDb.OnHand(1005, 2), picker.Single(s => s.StoreID == 2).ItemQty);
            Assert.Equal(TestDb.OnHand(1005, 1), picker.Single(s => s.StoreID == 1).ItemQty);
            Assert.Equal("Storm Rain Jacket", picker.Single(s => s.StoreID == 1).ItemName);   // the item's Description
            long idle = TestDb.Insert("insert into inventory (companycode, sku, description, inactive) values (1, 'IDLE-1', 'Idle Item', false) returning itemnum");
            // The idle item is active in store 1 with 5 on hand, and inactive in store 2.
            TestDb.Sql($"insert into invstorequantity (companycode, itemnum, invgroupid, locationid, locationohqty, inactive) values (1, {idle}, 1, 1, 5, false), (1, {idle}, 2, 2, 5, true)");
            Reflect.Call(tab, "AssignSelectedToStore", new cLineItem { ItemNum = idle, Qty = 1 });
            Assert.Equal(new[] { 1L }, picker.Where(s => s.ItemNum == idle).Select(s => s.StoreID));   // the inactive stock row is left out

            // The picker answered store 2: an order in stock is saved assigned without any prompt.
            Reflect.Call(tab, "AssignWebOrderToStore", Header(stocked), store);
            Reflect.Call(tab, "AssignWebOrderToStore", Header(dropShip), store);
            // An order in stock and a drop-ship order add nothing to the needed list.
            Assert.Empty(needed);
            // With nothing needed, CheckPromptPO saves the assignment without a prompt. The next
            // line checks isassigned and the store id in the database.
            Reflect.Call(tab, "CheckPromptPO", store);
            Assert.Equal("true|2", TestDb.Sql("select isassigned || '|' || invgroupid from weborderheader where id = " + stocked));
            // The web-only order is kept in the tab's drop-ship list instead.
            Assert.Contains(Header(dropShip), Reflect.Get<EntityList<WebOrderHeader>>(tab, "mWebOrderDropShip"));

            // An order the store lacks stock for is collected for filling.
            Reflect.Call(tab, "AssignWebOrderToStore", Header(shortOrder), store);
            var item = (cNeededItem)needed.Cast<object>().Single();
            // The shortage entry holds the item, the store, the missing quantity (2) and the
            // vendor code.
            Assert.Equal(new object[] { 1005L, 2L, 2L, "NORTH" }, new object[] { item.ItemNum, item.InvGroupId, item.Quantity, item.VendorCode });

            // The fill prompt answered Purchase.
            cWebOrderPOs.CreatePurchaseOrders(pm, needed, store);
            Assert.True(cPersistenceHelper.SaveAllChanges_General(pm, 5));
            Assert.Equal("true|2", TestDb.Sql("select isassigned || '|' || invgroupid from weborderheader where id = " + shortOrder));
            // The expected string is the vendor, the location, whether the PO number starts with
            // 2, the item, the quantity and the cost, taken from the newest PO line for item 1005.
            Assert.Equal("NORTH|2|true|1005|2|38", TestDb.Sql("select h.vendorcode || '|' || h.locationid || '|' || (h.ponum like '2%') || '|' || d.itemnum || '|' || d.quantity::int || '|' || d.cost::int " +
                "from poheader h join podetail d on d.poheaderid = h.id where d.itemnum = 1005 order by h.id desc limit 1"));
        }

        [Fact]
        public void AssignAllShowsEachItemOnItsOwnRowRedWhereAStoreHasTooFew() {
            // Store 2 holds one piece fewer of 1001 than this order needs, so its cell for that
            // Sku must be red.
            Order("AA-M", false, false, 1001, TestDb.OnHand(1001, 2) + 1);
            Order("AA-L", false, false, 1002, 1);   // the same description as 1001, another Sku
            var tab = Tab(Session());
            var cells = new List<string>();
            var expected = new List<string>();
            // AssignAllToStore does not return while its picker is open, so the check runs from a
            // WinForms timer that ticks on the same thread during that wait.
            var look = new Timer { Interval = 200 };
            look.Tick += (s, e) => {
                var view = Application.OpenForms.OfType<xStoreQuantityView>().FirstOrDefault();
                var grid = view?.Controls.OfType<PivotGridControl>().Single().Controls.OfType<DataGridView>().Single();
                // The tick does nothing until the picker's pivot grid has rows; Stop then makes
                // the check run only once.
                if (grid == null || grid.RowCount == 0) return;
                look.Stop();
                var shot = new Bitmap(grid.Width, grid.Height);
                for (int i = 0; i < 2; i++) grid.DrawToBitmap(shot, new Rectangle(Point.Empty, grid.Size));   // a repaint keeps the colours
                var items = Reflect.Get<List<cWebOrderAssigned>>(view, "listItemData");
                var required = Reflect.Get<List<cLineItem>>(view, "listRequiredData");
                foreach (DataGridViewRow row in grid.Rows) {
                    // Each row is matched to its item by the Sku in the first cell. A row with no
                    // match is skipped.
                    var item = items.Find(d => Equals(d.Sku, row.Cells[0].Value));
                    if (item == null) continue;   // the grand total
                    // The cells checked start from column 2; Grand Total columns are skipped.
                    for (int c = 2; c < grid.ColumnCount; c++) {
                        if (grid.Columns[c].HeaderText.StartsWith("Grand Total")) continue;
                        var bounds = grid.GetCellDisplayRectangle(c, row.Index, false);
                        // A blank cell counts as 0 on hand. Such a cell is expected to be red
                        // whenever the line's required quantity is at least 1.
                        long onHand = long.TryParse(Convert.ToString(row.Cells[c].Value), out long q) ? q : 0;
                        expected.Add(item.Sku + "|" + (onHand < required.Single(l => l.ItemNum == item.ItemNum).Qty ? "Red" : "Green"));
                        // The pixel is read 2 px inside the cell's left edge, at half its height.
                        // It counts as red when its red channel is above its green.
                        var pixel = shot.GetPixel(bounds.Left + 2, bounds.Top + bounds.Height / 2);
                        cells.Add(item.Sku + "|" + (pixel.R > pixel.G ? "Red" : "Green"));
                    }
                }
                // Closing the picker lets AssignAllToStore return, and the timer is disposed right
                // after.
                view.Close();
            };
            look.Start();
            Reflect.Call(tab, "AssignAllToStore");   // the store picker is closed without a choice
            look.Dispose();
            Assert.Contains("TEE-NAV-M|Red", cells);
            Assert.Contains("TEE-NAV-L|Green", cells);
            Assert.Equal(expected, cells);
        }

        [Fact]
        public void ShortageIsFilledByTransferFromAnotherStore() {
            var pm = Session();
            ProgramSettings.Default.CurrentStoreNum = "1";   // as the terminal's settings give it (start.sh)
            Assert.True(TestDb.OnHand(1007, 1) >= 2);
            string before = TestDb.Sql("select count(*) from transferdetail where itemnum = 1007");
            // Store 2 needs 2 pieces of 1007, and the assertion above makes sure store 1 has at
            // least that many to send.
            var needed = new ArrayList { new cNeededItem { ItemNum = 1007, InvGroupId = 2, Quantity = 2, VendorCode = "NORTH" } };
            var form = new xWeb_TO(pm, needed, CommonUser.CurrentUser.CompanyInfo) { ShowInTaskbar = false };
            made.Add(form);
            Reflect.Set(form, "selectedInvGroupId", 2L);   // as ShowForm does with the assigned store
            form.Show();
            // Store 1 is chosen as the source. The pivot is refreshed so its store column can be
            // checked.
            Reflect.Get<LookUpEdit>(form, "lookUpEdit1").EditValue = 1L;
            var stock = Reflect.Get<PivotGridControl>(form, "pivotGridControl1");
            stock.RefreshData();
            Assert.Contains("Main Street Store", stock.Controls.OfType<DataGridView>().Single().Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            // Accept closes the form and saves one transfer line.
            Reflect.Click(form, "mAcceptButton_Click");
            Assert.True(form.IsDisposed || !form.Visible);
            Assert.Equal((long.Parse(before) + 1).ToString(), TestDb.Sql("select count(*) from transferdetail where itemnum = 1007"));
            // The expected string reads from store 1, to store 2, quantity 2, storenum 1. The
            // transfernum matches '1_%', meaning it starts with 1 followed by at least one more
            // character.
            Assert.Equal("1|2|2|1|true", TestDb.Sql("select h.invgroupid || '|' || h.destinvgroupid || '|' || d.quantity::int || '|' || h.storenum || '|' || (h.transfernum like '1_%') from transferheader h " +
                "join transferdetail d on d.transferid = h.transferid where d.itemnum = 1007 order by d.id desc limit 1"));

            // The other store holds too little: the form stays open with its notice, and Cancel leaves nothing behind.
            needed = new ArrayList { new cNeededItem { ItemNum = 1010, InvGroupId = 2, Quantity = TestDb.OnHand(1010, 1) + 3 } };
            form = new xWeb_TO(pm, needed, CommonUser.CurrentUser.CompanyInfo) { ShowInTaskbar = false };
            made.Add(form);
            Reflect.Set(form, "selectedInvGroupId", 2L);
            form.Show();
            Reflect.Get<LookUpEdit>(form, "lookUpEdit1").EditValue = 1L;
            Reflect.Click(form, "mAcceptButton_Click");
            Assert.True(form.Visible);
            Assert.True(Reflect.Get<Control>(form, "mNoticeLabel").Visible);
            // Accept again without choosing another source: a warning, and no second line for the stock already taken.
            Assert.True(TabAndDialogTests.ClosingMessageBoxes(() => Reflect.Click(form, "mAcceptButton_Click")));
            // The session still holds exactly one added TransferDetail.
            Assert.Single(pm.GetEntities<TransferDetail>(System.Data.DataRowState.Added));
            Reflect.Click(form, "mCancelButton_Click");
            // Cancel removes that pending line. The save and the count that follow confirm nothing
            // for 1010 reaches the database.
            Assert.Empty(pm.GetEntities<TransferDetail>(System.Data.DataRowState.Added));
            Assert.True(cPersistenceHelper.SaveAllChanges_General(pm, 5));
            Assert.Equal("0", TestDb.Sql("select count(*) from transferdetail where itemnum = 1010"));
        }

        [Fact]
        public void AdminMassShipFromMainFormShipsOnlyChosenOrdersAndNeedsTheRight() {
            long chosen = Order("M-CHOSEN", false, false, 1001, 1);
            long other = Order("M-OTHER", false, false, 1001, 1);
            var pm = Session();
            var main = new xMainForm();
            made.Add(main);
            xMainForm.mPersMgr = pm;
            // The web order page is added to the main form's tab control and stored in mWebPage,
            // to match how the main form holds it.
            var page = new cWebOrderTabPage(pm);
            var tabs = Reflect.Get<XtraTabControl>(main, "xtraTabControl1");
            tabs.TabPages.Add(page);
            Reflect.Set(main, "mWebPage", page);
            var tab = Reflect.Get<xWebOrderUC>(page, "mWebUC");
            page.LoadData();

            // The admin step starts only while the web order tab is the one showing.
            var otherPage = new XtraTabPage();
            tabs.TabPages.Add(otherPage);
            tabs.SelectedTabPage = otherPage;
            // With another page selected, the admin menu item leaves Begin disabled. The same
            // click enables Begin once the web order page is selected.
            Reflect.Click(main, "scModelUpdate_ItemClick");
            Assert.False(Reflect.Get<Control>(tab, "buttonAdminShipBegin").Enabled);
            tabs.SelectedTabPage = page;
            Reflect.Click(main, "scModelUpdate_ItemClick");
            Assert.True(Reflect.Get<Control>(tab, "buttonAdminShipBegin").Enabled);

            // Begin asks the user to confirm; the check column then marks the chosen order.
            Listed(tab).Single(h => h.Id == chosen).isSelected = true;
            Reflect.Click(tab, "buttonAdminShipSave_Click");
            // The aggregate is ordered by id. The chosen order was inserted first, so "true|false"
            // means only it was shipped.
            Assert.Equal("true|false", TestDb.Sql($"select string_agg(isshipped::text, '|' order by id) from weborderheader where id in ({chosen}, {other})"));

            // Without the right Save ships nothing.
            TestDb.Sql("insert into employee (companycode, username, password, firstname, inactive) select 1, 'packer', 'x', 'Pack', false where not exists (select 1 from employee where username = 'packer')");
            TestDb.SignIn(pm, "packer");
            Listed(tab).Single(h => h.Id == other).isSelected = true;
            Reflect.Click(tab, "buttonAdminShipSave_Click");
            // "f" is PostgreSQL's text form of false: the packer's Save left the order unshipped.
            Assert.Equal("f", TestDb.Sql("select isshipped from weborderheader where id = " + other));
        }
    }
}
