/*
 * Exercises the tab pages and dialogs against the test database. Each test opens a session signed
 * in as a user and shows the control without a modal loop. It then sets the control's private
 * editors and calls its private handlers by reflection, and checks the resulting rows with SQL
 * through TestDb. Rows a test inserts and settings it changes are removed or restored afterwards,
 * mostly in finally blocks, so tests can run in any order on the same data. ClosingMessageBoxes
 * lets handlers that open a modal message box run to the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using WebOrderModule.Helper_Classes;
using WebOrderModule.Settings;
using Xunit;

namespace WebOrderModule.Tests {
    /// <summary>The tab controls and dialogs, shown modelessly and driven through their handlers.</summary>
    public class TabAndDialogTests {
        /// <summary>
        /// Signs the named user into a logged-in manager. Most tests use the admin; the rights test
        /// uses its own clerk.
        /// </summary>
        static PersistenceManager Session(string user = "admin") {
            var pm = TestDb.LoggedIn();
            TestDb.SignIn(pm, user);
            return pm;
        }

        /// <summary>Runs the action; a modal message box it opens is closed at once. Returns whether one opened.</summary>
        internal static bool ClosingMessageBoxes(Action action) {
            // Set from the timer tick, which runs on this thread's message loop, and read after
            // the action returns.
            bool shown = false;
            using (var timer = new Timer { Interval = 50 }) {
                // Every 50 ms, all open modal forms are closed. The list is copied first because
                // closing a form changes Application.OpenForms while it is being enumerated.
                timer.Tick += (s, e) => {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { shown = true; f.Close(); }
                };
                timer.Start();
                // A modal box opened by the action runs its own message loop, which is what lets
                // the ticks fire and close it.
                action();
            }
            // The using block has already disposed the timer, so it cannot close a later dialog.
            return shown;
        }

        // ---- tab controls ----

        [Fact]
        public void WebItemsTabListsItemsAndSendsSavedChangesToStore() {
            // The local test store receives whatever the tab sends.
            TestStore.Start();
            var pm = Session();
            string api = ProgramSettings.Default.WebApiName;
            const long id = 5;   // the start data's Canvas Tote, product 108 of the store
            // The current web name is kept so the row can be put back at the end.
            string before = TestDb.Sql("select webname from invwebfield where id = " + id);
            try {
                var page = new cWebItemsUCTabPage(pm);
                page.LoadData();
                var tab = Reflect.Get<xWebItemsUC>(page, "mTabPage");
                // The tab must hold every web item of company 1.
                Assert.Equal(TestDb.Sql("select count(*) from invwebfield where companycode = 1"),
                    Reflect.Get<EntityList<InvWebField>>(tab, "mInvWebFields").Count.ToString());

                // The editor's Save records the change (no store set: the editor itself sends nothing).
                string name = "Canvas Tote " + DateTime.Now.Ticks;   // the store may outlive a run
                // With no store chosen, the editor only records the change.
                ProgramSettings.Default.WebApiName = "---None";
                var edit = Reflect.Shown(new xWebItemEdit(pm, cInvWebField.getSingle(pm, id)));
                Reflect.Get<TextEdit>(edit, "mWebName_TE").Text = name;
                Reflect.Click(edit, "buttonSave_Click");
                // Save records the item id in the tab's static pending dictionary and writes the
                // new name to the database.
                Assert.True(xWebItemsUC._timerUpdateDictionary.ContainsKey(id));
                Assert.Equal(name, TestDb.Sql("select webname from invwebfield where id = " + id));

                ProgramSettings.Default.WebApiName = "AspDotNetStorefront";
                // With a store chosen, the tick sends the pending items and removes them from the
                // dictionary. The store's own reply for the product then carries the new name.
                Reflect.Click(tab, "timerUpdate_Tick");
                Assert.False(xWebItemsUC._timerUpdateDictionary.ContainsKey(id));
                string reply = TestStore.WsiReply(new cWsiXmlBuilder().BuildGetProductNewWebItemXml("108"));
                Assert.Contains("<Name>" + name + "</Name>", reply);
            } finally {
                ProgramSettings.Default.WebApiName = api;
                // Puts the database name back to the value read at the start.
                TestDb.Sql("update invwebfield set webname = '" + before + "' where id = " + id);
            }
        }

        [Fact]
        public void LogoutTabLogsInWithRightPasswordAndStaysWithWrongOne() {
            var pm = Session();
            var tab = new xSwitchUserUC("", pm);
            tab.LoadData();
            var user = Reflect.Get<TextEdit>(tab, "mUserName_TE");
            var password = Reflect.Get<TextEdit>(tab, "mPassword_TE");

            // Clears the signed-in user and the closed flag so the wrong attempt can be seen to
            // change neither.
            CommonUser.CurrentUser = null;
            TempSettings.Default.SwitchUserClosed = false;
            user.Text = "admin";
            password.Text = "wrong";
            // A wrong password shows a message box, keeps the tab open, signs no one in and
            // empties the password box.
            Assert.True(ClosingMessageBoxes(() => Reflect.Click(tab, "mLoginButton_Click")));
            Assert.False(TempSettings.Default.SwitchUserClosed);
            Assert.Null(CommonUser.CurrentUser);
            Assert.Equal("", password.Text);

            password.Text = "admin";
            // The right password signs in the admin and reports the tab closed with OK.
            Reflect.Click(tab, "mLoginButton_Click");
            Assert.Equal("admin", CommonUser.CurrentUser.UserName);
            Assert.True(TempSettings.Default.SwitchUserClosed);
            Assert.Equal(DialogResult.OK, TempSettings.Default.SwitchUserResult);

            Reflect.Click(tab, "mCancelButton_Click");   // the main form's timer then closes the program
            // Cancel then reports Cancel instead.
            Assert.Equal(DialogResult.Cancel, TempSettings.Default.SwitchUserResult);
        }

        [Fact]
        public void InventoryTabListsItemsAndEnablesActionsByRights() {
            // Creates a clerk whose only role holds just the Add Barcode right, so each button's
            // enabled state follows from that one right.
            long clerk = TestDb.Insert("insert into employee (companycode, username, password, firstname, inactive) values " +
                "(1, 'clerk', 'x', 'Counter', false) returning employeeid");
            long role = TestDb.Insert("insert into role (companycode, name) values (1, 'Barcodes only') returning id");
            TestDb.Sql("insert into employeerole (employeeid, roleid) values (" + clerk + ", " + role + ");" +
                "insert into rolerights (roleid, rightid) select " + role + ", id from securityrights where name = 'Inventory - General - Add Barcode'");
            try {
                var page = new cInvTabPage(Session("clerk"));
                page.LoadData();
                var tab = Reflect.Get<xInventoryUC>(page, "mInvUC");
                Assert.Equal(TestDb.Sql("select count(*) from inventory where companycode = 1"),
                    Reflect.Get<EntityList<Inventory>>(tab, "mInventory").Count.ToString());
                // Only the barcode action is allowed; new item and build kits stay disabled.
                Assert.True(Reflect.Get<Control>(tab, "mBarcodeButton").Enabled);
                Assert.False(Reflect.Get<Control>(tab, "mNewItemButton").Enabled);
                Assert.False(Reflect.Get<Control>(tab, "mBuildKitsButton").Enabled);
            } finally {
                // Rows are deleted in dependency order: grants, then the employee's role link,
                // then the role, then the employee.
                TestDb.Sql("delete from rolerights where roleid = " + role + "; delete from employeerole where roleid = " + role +
                    "; delete from role where id = " + role + "; delete from employee where employeeid = " + clerk);
            }
        }

        [Fact]
        public void CategoriesTabAddsSubcategory() {
            var pm = Session();
            var page = new cCategoryTabPage(pm);
            page.LoadData();   // the edit form lists only the categories already loaded
            // Opens the subcategory edit form for company 1 after the page load above has loaded
            // the categories.
            var form = Reflect.Shown(new xSubCategoryEditForm(pm, 1, null, true));
            Reflect.Get<TextEdit>(form, "mDescriptionTextEdit").Text = "Hooded";
            Reflect.Get<LookUpEdit>(form, "mCategoryLookUpEdit").EditValue =
                Reflect.Get<EntityList<Categories>>(form, "mCategories").Single(c => c.Description == "Hats").CategoryCode;
            Reflect.Click(form, "mSaveButton_Click");
            // The saved row carries that category code and company 1, with the columns joined by a
            // bar.
            Assert.Equal("HAT|1", TestDb.Sql("select categorycode, companycode from subcategory where description = 'Hooded'"));
            // Reloading the page must list the new subcategory. The row is then deleted so later
            // runs start clean.
            page.LoadData();
            Assert.Contains(Reflect.Get<EntityList<SubCategory>>(Reflect.Get<xCategoryUC>(page, "mCatUC"), "mSubCategories"), c => c.Description == "Hooded");
            TestDb.Sql("delete from subcategory where description = 'Hooded'");
        }

        [Fact]
        public void VendorsAndDepartmentsTabsShowTheirRows() {
            var pm = Session();
            var vendors = new cVendorTabPage(pm);
            vendors.LoadData();
            var departments = new cDepartmentTabPage(pm);
            departments.LoadData();
            // Codes are sorted before comparing, so the order in which the tabs load them does not
            // matter.
            Assert.Equal(new[] { "ACME", "NORTH" }, Reflect.Get<EntityList<Vendor>>(Reflect.Get<xVendorUC>(vendors, "mVendUC"), "mVendors").Select(v => v.VendorCode).OrderBy(c => c));
            Assert.Equal(new[] { "ACC", "APP" }, Reflect.Get<EntityList<Departments>>(Reflect.Get<xDepartmentUC>(departments, "mDeptUC"), "mDepartments").Select(d => d.DepartmentCode).OrderBy(c => c));
        }

        // ---- dialogs ----

        [Fact]
        public void MatchWebItemsLinksItemsAndReportsHowManyMatched() {
            var pm = Session();
            // Two web items are inserted. The first is linked to an order line, and its SKU is
            // expected to match item 1010; the second, CAP-1, is not matched by SKU.
            long byKey = TestDb.Insert("insert into invwebfield (companycode, webid, webname, websku) values (1, '901', 'Float Keychain', 'bag-key-red ') returning id");
            long other = TestDb.Insert("insert into invwebfield (companycode, webid, webname, websku) values (1, '902', 'Skipper Cap', 'CAP-1') returning id");
            long order = TestDb.Insert("insert into weborderheader (companycode, ordernumber, shippedvia) values (1, 'MATCH-1', '') returning id");
            long line = TestDb.Insert("insert into weborderdetail (companycode, weborderheaderid, invwebfieldid, quantity) values (1, " + order + ", " + byKey + ", 1) returning id");
            try {
                var items = new EntityList<InvWebField> { cInvWebField.getSingle(pm, byKey), cInvWebField.getSingle(pm, other) };

                var form = Reflect.Shown(new xMatchWebItems(pm, items));
                // Matching by SKU links only the first item, so save reports SomeMatch. It also
                // points the web item and the order line at item 1010.
                Reflect.Click(form, "buttonMatchSku_Click");
                Reflect.Click(form, "buttonSave_Click");
                Assert.Equal(eMatchWebItems.SomeMatch, Reflect.Get<eMatchWebItems>(form, "mResult"));
                Assert.Equal("1010", TestDb.Sql("select itemnum from invwebfield where id = " + byKey));
                // The inventory row is flagged as a web item and linked back to the web item's id.
                Assert.Equal("true|" + byKey, TestDb.Sql("select iswebitem || '|' || invwebfieldid from inventory where itemnum = 1010"));   // a web item, as Push All sends
                Assert.Equal("1010", TestDb.Sql("select itemnum from weborderdetail where id = " + line));

                form = Reflect.Shown(new xMatchWebItems(pm, items));
                // Cancelling reports NoneMatch.
                Reflect.Click(form, "buttonCancel_Click");
                Assert.Equal(eMatchWebItems.NoneMatch, Reflect.Get<eMatchWebItems>(form, "mResult"));

                form = Reflect.Shown(new xMatchWebItems(pm, items));
                Reflect.Get<TextEdit>(form, "mFind_TE").Text = "Skipper";
                // Finding by name and matching links the cap to item 1007, leaving both items
                // linked, so save reports AllMatch.
                Reflect.Click(form, "buttonFind_Click");
                Reflect.Click(form, "buttonMatch_Click");
                Reflect.Click(form, "buttonSave_Click");
                Assert.Equal(eMatchWebItems.AllMatch, Reflect.Get<eMatchWebItems>(form, "mResult"));
                Assert.Equal("1007", TestDb.Sql("select itemnum from invwebfield where id = " + other));
            } finally {
                // Undoes the links on both inventory items and removes the rows the test inserted,
                // child rows first.
                TestDb.Sql("delete from weborderdetail where id = " + line + "; delete from weborderheader where id = " + order +
                    "; update inventory set invwebfieldid = null, iswebitem = false where itemnum in (1007, 1010); delete from invwebfield where id in (" + byKey + ", " + other + ")");
            }
        }

        [Fact]
        public void WebInvSetupKeepsWhichStoresCount() {
            var pm = Session();
            try {
                var form = Reflect.Shown(new xWebInvSetup(pm));
                // One store is unticked. Save writes every store's flag, which is read back in
                // group order as t and f.
                Reflect.Get<List<xWebInvSetup.cWebStore>>(form, "mStores").Single(s => s.DisplayName == "Harbor Mall Store").IsWebInventory = false;
                Reflect.Click(form, "buttonSave_Click");
                Assert.Equal("t|f", string.Join("|", TestDb.Sql("select iswebinventory from invgroup order by invgroupid").Split('\n')));
            } finally {
                // Every group is set back to counted.
                TestDb.Sql("update invgroup set iswebinventory = true");
            }
        }

        [Fact]
        public void SecurityGroupSavesRightGrantedToNewRole() {
            var pm = Session();
            var form = Reflect.Shown(new xSecurityGroupForm(pm));
            Reflect.Get<TextEdit>(form, "mRoleName_TE").Text = "Shipping Clerks";
            // The new role takes the typed name; one right is then granted in the form's row list.
            Reflect.Click(form, "buttonNewRole_Click");
            Reflect.Get<List<xSecurityGroupForm.cRightRow>>(form, "mRightRows")
                .Single(r => r.Name == "WebOrder - General - Assign Orders To Stores").Granted = true;
            Reflect.Click(form, "buttonSave_Click");
            // The query returns a single name only if exactly one right is joined to the new role.
            Assert.Equal("WebOrder - General - Assign Orders To Stores", TestDb.Sql(
                "select s.name from role r join rolerights g on g.roleid = r.id join securityrights s on s.id = g.rightid where r.name = 'Shipping Clerks'"));
            // Grants are deleted before the role they point to.
            TestDb.Sql("delete from rolerights where roleid in (select id from role where name = 'Shipping Clerks'); delete from role where name = 'Shipping Clerks'");
        }

        [Fact]
        public void SecurityGroupClosedWithoutSaveLeavesNothingToSave() {
            var pm = Session();
            var form = Reflect.Shown(new xSecurityGroupForm(pm));
            Reflect.Get<TextEdit>(form, "mRoleName_TE").Text = "Dropped Role";
            Reflect.Click(form, "buttonNewRole_Click");
            Reflect.Get<List<xSecurityGroupForm.cRightRow>>(form, "mRightRows")[0].Granted = true;
            // Closing must drop the unsaved role and grant from the shared manager.
            Reflect.Click(form, "buttonClose_Click");
            // A later save of the whole manager (as the main form does) must not write them.
            Assert.True(cPersistenceHelper.SaveAllChanges_General(pm, 5));
            // No role of that name reaches the database, even after a full save.
            Assert.Equal("0", TestDb.Sql("select count(*) from role where name = 'Dropped Role'"));
        }

        [Fact]
        public void WebPriceLevelMassKeepsMappingInSettings() {
            var kept = CustomSettings.Default.WebPriceLevels;
            var levels = CustomSettings.Default.WsiCustLevels;
            try {
                // Starts from no stored mapping and two store customer levels, so the saved list
                // can only hold what the form adds.
                CustomSettings.Default.WebPriceLevels = null;
                CustomSettings.Default.WsiCustLevels = new ArrayList { new cWebCustomerLevel { Name = "Wholesale" }, new cWebCustomerLevel { Name = "VIP" } };
                var form = Reflect.Shown(new xWebPriceLevelMass());
                var row = Reflect.Get<List<xWebPriceLevelMass.cMassLevel>>(form, "mLevels").Single(l => l.Name == "Wholesale");
                // Only the Wholesale row is used, mapped to price level 2. VIP stays unused and is
                // not saved.
                row.Use = true;
                row.PriceLevel = 2;
                Reflect.Click(form, "buttonSave_Click");
                var saved = CustomSettings.Default.WebPriceLevels.Cast<cWebPriceLevel>().Single();
                Assert.Equal("Wholesale", saved.Name);
                Assert.Equal(2, saved.PriceLevel);
                // The form also records that it saved.
                Assert.True(Reflect.Get<bool>(form, "mSaved"));
            } finally {
                // Both lists are put back and saved, because the form's save writes the custom
                // settings.
                CustomSettings.Default.WebPriceLevels = kept;
                CustomSettings.Default.WsiCustLevels = levels;
                CustomSettings.Default.Save();
            }
        }

        [Fact]
        public void WebOrderDetailsSavesEditedShippingField() {
            var pm = Session();
            long id = TestDb.Insert("insert into weborderheader (companycode, ordernumber, shippingmethod, shippedvia) values (1, 'DET-1', 'UPS Ground', '') returning id");
            var q = new RdbQuery(typeof(WebOrderHeader));
            q.AddClause(WebOrderHeaderDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
            // The header is fetched by id through the manager, so the form edits that entity.
            var form = Reflect.Shown(new xWebOrderDetails(pm, pm.GetEntity<WebOrderHeader>(q)));
            Reflect.Get<TextEdit>(form, "mTrackingNumber_TE").Text = "1Z999AA10123456784";
            Reflect.Get<CheckEdit>(form, "mReadyToShip_CE").Checked = true;
            // Ticking ready to ship and saving writes the tracking number and the flag.
            Reflect.Click(form, "buttonSave_Click");
            // A ready order gets a ship date, which the shipping update to the store needs.
            Assert.Equal("1Z999AA10123456784|t|t", TestDb.Sql("select shippingtrackingnumber, readytoship, shippedon is not null from weborderheader where id = " + id));
            TestDb.Sql("delete from weborderheader where id = " + id);
        }

        [Fact]
        public void PivotLayoutDialogsReturnPresetNameOrPath() {
            var load = Reflect.Shown(new xReportPivotLoadLayout());
            // The second preset in the list is the customer sales layout. The dialog returns its
            // preset name, which begins with the tag character.
            Reflect.Get<ListBox>(load, "listLayouts").SelectedIndex = 1;
            Reflect.Click(load, "buttonLoad_Click");
            Assert.Equal(PresetLayouts.Default.CustomerSales, Reflect.Get<string>(load, "mResult"));
            Assert.StartsWith(PresetLayouts.Default.TagChar, PresetLayouts.Default.CustomerSales);

            var save = Reflect.Shown(new xReportPivotSaveLayout());
            var name = Reflect.Get<TextEdit>(save, "mLayoutName_TE");
            name.Text = PresetLayouts.Default.TagChar + "Mine";
            // A typed name starting with the tag character is refused with a message box and
            // yields no path.
            Assert.True(ClosingMessageBoxes(() => Reflect.Click(save, "buttonSave_Click")));
            Assert.Equal("", Reflect.Get<string>(save, "mResult"));
            name.Text = "Weekly Sales";
            // A plain name yields its XML file in the layout folder.
            Reflect.Click(save, "buttonSave_Click");
            Assert.Equal(xReportPivotSaveLayout.LayoutFolder + "Weekly Sales.xml", Reflect.Get<string>(save, "mResult"));
        }

        [Fact]
        public void WebDescriptionReturnsUneditedHtmlUnchanged() {
            var summary = new WebItemForms.xWebDescripUC();
            // Creates the control and its children without showing them, so the HTML can be loaded
            // and read back.
            summary.CreateControl();
            // Both an HTML fragment containing markup and an entity, and null, must come back
            // exactly as loaded.
            foreach (string html in new[] { "<p>Cotton <b>tee</b>&nbsp;with logo</p>", null }) {
                summary.LoadHtmlText(html);
                Assert.Equal(html, summary.RetrieveHtmlText());
            }
        }

        [Fact]
        public void WebItemEditOpensExistingItemFilledAndNewItemEmpty() {
            var pm = Session();
            // Web item 1 opens with its stored name, SKU, price, featured flag and description.
            var edit = Reflect.Shown(new xWebItemEdit(pm, cInvWebField.getSingle(pm, 1)));
            Assert.Equal("Harbor Logo Tee", Reflect.Get<TextEdit>(edit, "mWebName_TE").Text);
            Assert.Equal("TEE-NAV", Reflect.Get<TextEdit>(edit, "mWebSku_TE").Text);
            Assert.Equal(19.99m, decimal.Parse(Reflect.Get<TextEdit>(edit, "mWebPrice_TE").Text));
            Assert.True(Reflect.Get<CheckEdit>(edit, "mIsFeatured_CE").Checked);
            Assert.Contains("Cotton tee with the harbor logo", Reflect.Get<DevExpress.XtraRichEdit.RichEditControl>(edit, "mWebDescription_RTE").HtmlText);
            // Lists the inventory items linked to it, sorted: 1001 and 1002.
            Assert.Equal(new long[] { 1001, 1002 }, Reflect.Get<EntityList<Inventory>>(edit, "mInventory").Select(i => i.ItemNum).OrderBy(n => n));
            edit.Close();

            var created = Reflect.Shown(new xWebItemEdit(pm, null));
            // With no item given, the form creates a new web item in the added state with empty
            // fields.
            Assert.Equal(System.Data.DataRowState.Added, Reflect.Get<InvWebField>(created, "mWebItem").RowState);
            Assert.Equal("", Reflect.Get<TextEdit>(created, "mWebName_TE").Text);
            created.Close();
        }
    }
}
