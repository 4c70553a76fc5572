/*
 * Loads the current company's records from the database through mPersMgr into memory for the
 * web-order form. Each loader builds an RdbQuery, mostly filtered on
 * CommonUser.CurrentUser.CompanyCode, sometimes with spans that pull related rows in the same
 * fetch. Large tables are read in non-overlapping pages of 1000 by fetching the first page and
 * then calling NextPage until IsLastPage. Most loaders keep results only in local lists that go
 * out of scope. LoadInventory and LoadWebOrders also fill form fields (mInvWebFields,
 * mWebOrderHeader, mWebCustomer, mAsyncWebOrderHeaderCutoff). CommonUser.CurrentUser must be set
 * before most of these run.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util; 
using Model; 
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraReports.UI;
using WebOrderModule.Helper_Classes;

namespace WebOrderModule
{
    public partial class xMainForm
        : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Fetches every inventory item of the current company with its kit items, vendor links,
        /// barcodes, serial numbers and per-store quantities, then the active web field rows into
        /// mInvWebFields, and finally package groups with their items.
        /// </summary>
        private void LoadInventory()
        {
            // Start time, passed to cDebug.log_General at the end so the load can be timed.
            DateTime dt = DateTime.Now;


            //Load Inventory
            EntityList<Inventory> mwqInventory = new EntityList<Inventory>();
            RdbQuery qry = new RdbQuery(typeof(Inventory));

            qry.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            qry.AddSpan(EntityRelations.Inventory_InvKitItems);
            qry.AddSpan(EntityRelations.Inventory_InvVend);
            qry.AddSpan(EntityRelations.Inventory_Barcodes);
            qry.AddSpan(EntityRelations.Inventory_InvSN);
            qry.AddSpan(EntityRelations.Inventory_InvStoreQuantity);
            // With PageSize 1000 and no overlap, 2,500 items come back as pages of 1000, 1000 and
            // 500, with no row repeated across pages.
            PagedRdbQuery pageQuery = new PagedRdbQuery(qry) { PageSize = 1000, PagesShouldOverlap = false };

            // ReplaceRange clears whatever the list held and loads the first page, so this list
            // only ever holds rows from this run.
            mwqInventory.ReplaceRange(mPersMgr.GetEntities<Inventory>(pageQuery));

            // IsLastPage is checked before each advance, so a result that fits in one page never
            // enters the loop.
            while (!pageQuery.IsLastPage)
            {
                pageQuery.NextPage();
                // Later pages are appended rather than replaced, so the list grows to the full
                // result set.
                mwqInventory.AddRange(mPersMgr.GetEntities<Inventory>(pageQuery));
            }


            RdbQuery qry2 = new RdbQuery(typeof(InvWebField));
            qry2.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            // Only web fields whose Inactive column is false are loaded; inactive rows never reach
            // mInvWebFields.
            qry2.AddClause(InvWebFieldDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            qry2.AddSpan(EntityRelations.InvWebField_InvWebMapping);
            qry2.AddSpan(EntityRelations.InvWebField_InvWebPriceLevel);

            PagedRdbQuery pageQuery2 = new PagedRdbQuery(qry2) { PageSize = 1000, PagesShouldOverlap = false };
            // mInvWebFields is a form field, so unlike the local lists its contents outlive this
            // method and are replaced on each call.
            mInvWebFields.ReplaceRange(mPersMgr.GetEntities<InvWebField>(pageQuery2, QueryStrategy.Normal));

            while (!pageQuery2.IsLastPage)
            {
                pageQuery2.NextPage();
                mInvWebFields.AddRange(mPersMgr.GetEntities<InvWebField>(pageQuery2));
            }

            EntityList<PackagesGroup> mwqPackages = new EntityList<PackagesGroup>();
            RdbQuery qry3 = new RdbQuery(typeof(PackagesGroup));
            qry3.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            qry3.AddSpan(EntityRelations.PackagesGroup_PackagesItem);

            // Package groups are read in a single unpaged query.
            mwqPackages.ReplaceRange(mPersMgr.GetEntities<PackagesGroup>(qry3, QueryStrategy.Normal));

            cDebug.log_General("LoadInventory", dt);
            cDebug.log_General(string.Format("LoadInventory Count: {0}", mwqInventory.Count));
        }
        /// <summary>
        /// Fetches the company record and then pages through categories, subcategories,
        /// departments, vendors, inventory groups and employees for the same company code.
        /// </summary>
        private void LoadCompany()
        {
            DateTime dt = DateTime.Now;

            //Load Company Info
            EntityList<CompanyInfo> mwqCompanyInfo = new EntityList<CompanyInfo>();
            RdbQuery qry = new RdbQuery(typeof(CompanyInfo));
            qry.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            mwqCompanyInfo.ReplaceRange(mPersMgr.GetEntities<CompanyInfo>(qry, QueryStrategy.Normal));

            // Read once into a local so every query below filters on the same company code.
            long? CompanyCode = CommonUser.CurrentUser.CompanyCode;
            RdbQuery Cqry = new RdbQuery(typeof(Categories));
            Cqry.AddClause(CategoriesDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, CompanyCode);
            PagedRdbQuery Cpq = new PagedRdbQuery(Cqry) { PageSize = 1000, PagesShouldOverlap = false };

            // The returned entities are not stored here, so any later use of these rows has to go
            // through mPersMgr rather than a list from this method.
            mPersMgr.GetEntities<Categories>(Cpq, QueryStrategy.Normal);

            while (!Cpq.IsLastPage)
            {
                Cpq.NextPage();
                mPersMgr.GetEntities<Categories>(Cpq, QueryStrategy.Normal);
            }
            RdbQuery SCqry = new RdbQuery(typeof(SubCategory));
            SCqry.AddClause(SubCategoryDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, CompanyCode);
            PagedRdbQuery SCpq = new PagedRdbQuery(SCqry) { PageSize = 1000, PagesShouldOverlap = false };

            mPersMgr.GetEntities<SubCategory>(SCpq, QueryStrategy.Normal);

            while (!SCpq.IsLastPage)
            {
                SCpq.NextPage();
                mPersMgr.GetEntities<SubCategory>(SCpq, QueryStrategy.Normal);
            }
            RdbQuery Dqry = new RdbQuery(typeof(Departments));
            Dqry.AddClause(DepartmentsDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, CompanyCode);
            PagedRdbQuery Dpq = new PagedRdbQuery(Dqry) { PageSize = 1000, PagesShouldOverlap = false };

            mPersMgr.GetEntities<Departments>(Dpq, QueryStrategy.Normal);

            while (!Dpq.IsLastPage)
            {
                Dpq.NextPage();
                mPersMgr.GetEntities<Departments>(Dpq, QueryStrategy.Normal);
            }

            RdbQuery Vqry = new RdbQuery(typeof(Vendor));
            Vqry.AddClause(VendorDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, CompanyCode);
            PagedRdbQuery Vpq = new PagedRdbQuery(Vqry) { PageSize = 1000, PagesShouldOverlap = false };

            mPersMgr.GetEntities<Vendor>(Vpq, QueryStrategy.Normal);

            while (!Vpq.IsLastPage)
            {
                Vpq.NextPage();
                mPersMgr.GetEntities<Vendor>(Vpq, QueryStrategy.Normal);
            }


            RdbQuery IGqry = new RdbQuery(typeof(InvGroup));
            IGqry.AddClause(InvGroupDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, CompanyCode);
            PagedRdbQuery IGpq = new PagedRdbQuery(IGqry) { PageSize = 1000, PagesShouldOverlap = false };

            mPersMgr.GetEntities<InvGroup>(IGpq, QueryStrategy.Normal);

            while (!IGpq.IsLastPage)
            {
                IGpq.NextPage();
                mPersMgr.GetEntities<InvGroup>(IGpq, QueryStrategy.Normal);
            }

            RdbQuery Equry = new RdbQuery(typeof(Employee));
            Equry.AddClause(EmployeeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, CompanyCode);
            PagedRdbQuery Epq = new PagedRdbQuery(Equry) { PageSize = 1000, PagesShouldOverlap = false };

            mPersMgr.GetEntities<Employee>(Epq, QueryStrategy.Normal);

            while (!Epq.IsLastPage)
            {
                Epq.NextPage();
                mPersMgr.GetEntities<Employee>(Epq, QueryStrategy.Normal);
            }

            cDebug.log_General("LoadCompany", dt);
        }
        /// <summary>
        /// Loads categories and subcategories of the current company in single unpaged queries and
        /// keeps them only in local lists.
        /// </summary>
        private void LoadCategories()
        {
            //Load Categories
            EntityList<Categories> mwqCategories = new EntityList<Categories>();
            RdbQuery qry2 = new RdbQuery(typeof(Categories));
            qry2.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            mwqCategories.ReplaceRange(mPersMgr.GetEntities<Categories>(qry2));

            EntityList<SubCategory> mwqSubCategories = new EntityList<SubCategory>();
            RdbQuery qry3 = new RdbQuery(typeof(SubCategory));
            qry3.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            mwqSubCategories.ReplaceRange(mPersMgr.GetEntities<SubCategory>(qry3));
        }
        /// <summary>
        /// Loads the current company's departments in one unpaged query, held only in a local list.
        /// </summary>
        private void LoadDepartments()
        {
            //Load Departments
            EntityList<Departments> mwqFabrics = new EntityList<Departments>();
            RdbQuery qry34 = new RdbQuery(typeof(Departments));
            qry34.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            mwqFabrics.ReplaceRange(mPersMgr.GetEntities<Departments>(qry34));
        }
        /// <summary>
        /// Loads the current company's vendors in one unpaged query with QueryStrategy.Normal.
        /// </summary>
        private void LoadVendor()
        {
            //Load Vendor
            EntityList<Vendor> mwqVendor = new EntityList<Vendor>();
            RdbQuery qryV = new RdbQuery(typeof(Vendor));
            qryV.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            mwqVendor.ReplaceRange(mPersMgr.GetEntities<Vendor>(qryV, QueryStrategy.Normal));
        }
        private void LoadQuantities()
        {
        }
        /// <summary>
        /// Loads the current company's inventory groups in one unpaged query.
        /// </summary>
        private void LoadInvGroups()
        {
            //Load Inventory Groups
            EntityList<InvGroup> mwqInvGroup = new EntityList<InvGroup>();
            RdbQuery qry4 = new RdbQuery(typeof(InvGroup));
            qry4.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            mwqInvGroup.ReplaceRange(mPersMgr.GetEntities<InvGroup>(qry4, QueryStrategy.Normal));
        }
        /// <summary>
        /// Pages through every Addresses row and then every ZipCodes row; neither query has a
        /// CompanyCode clause, so rows for all companies are read.
        /// </summary>
        private void LoadAddresses()
        {
            DateTime dt = DateTime.Now;
            EntityList<Addresses> mqwAddresses = new EntityList<Addresses>();
            EntityList<ZipCodes> mqwZipCodes = new EntityList<ZipCodes>();

            RdbQuery qry = new RdbQuery(typeof(Addresses));
            PagedRdbQuery pageA = new PagedRdbQuery(qry) { PageSize = 1000, PagesShouldOverlap = false };
            mqwAddresses.ReplaceRange(mPersMgr.GetEntities<Addresses>(pageA));
            while (!pageA.IsLastPage)
            {
                pageA.NextPage();
                mqwAddresses.AddRange(mPersMgr.GetEntities<Addresses>(pageA));
            }


            RdbQuery qry2 = new RdbQuery(typeof(ZipCodes));
            PagedRdbQuery pageZ = new PagedRdbQuery(qry2) { PageSize = 1000, PagesShouldOverlap = false };
            mqwZipCodes.ReplaceRange(mPersMgr.GetEntities<ZipCodes>(pageZ));
            while (!pageZ.IsLastPage)
            {
                pageZ.NextPage();
                mqwZipCodes.AddRange(mPersMgr.GetEntities<ZipCodes>(pageZ));
            }

            // A trace line is written only when the DebugLogin program setting is true.
            TraceFns.WriteLineIf(Settings.ProgramSettings.Default.DebugLogin, "Loaded Addresses     " + DateTime.Now.ToLongTimeString());
            cDebug.log_General("LoadAddresses", dt);
        }
        /// <summary>
        /// Loads the current company's employee records in one unpaged query.
        /// </summary>
        private void LoadEmployees()
        {
            //Load Employee Records
            EntityList<Employee> mwqEmployee = new EntityList<Employee>();
            RdbQuery qry5 = new RdbQuery(typeof(Employee));
            qry5.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            mwqEmployee.ReplaceRange(mPersMgr.GetEntities<Employee>(qry5, QueryStrategy.Normal));
        }
        /// <summary>
        /// Loads every SecurityRights row without a filter, then the current company's roles
        /// together with their employee-role and role-rights links.
        /// </summary>
        private void LoadSecurity()
        {
            //Security
            EntityList<SecurityRights> mwqSecurityRights = new EntityList<SecurityRights>();
            mwqSecurityRights.ReplaceRange(mPersMgr.GetEntities<SecurityRights>(QueryStrategy.Normal));

            EntityList<Role> mwroles = new EntityList<Role>();
            RdbQuery secq = new RdbQuery(typeof(Role));
            secq.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            secq.AddSpan(EntityRelations.Role_EmployeeRole);
            secq.AddSpan(EntityRelations.Role_RoleRights);
            mwroles.ReplaceRange(mPersMgr.GetEntities<Role>(secq, QueryStrategy.Normal));
        }

        /// <summary>
        /// Refreshes mWebOrderHeader with the company's web orders and their details, moves the
        /// async cutoff forward to the newest modify date, and adds one cWebCustomer per customer
        /// id not yet in mWebCustomer.
        /// </summary>
        private void LoadWebOrders()
        {
            DateTime dt = DateTime.Now;
            // Both fields are created on first use, so this can run before anything else has set
            // them.
            if (mWebOrderHeader == null) mWebOrderHeader = new EntityList<WebOrderHeader>();
            if (mWebCustomer == null) mWebCustomer = new List<cWebCustomer>();

            RdbQuery qry3 = new RdbQuery(typeof(WebOrderHeader));
            qry3.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            qry3.AddSpan(EntityRelations.WebOrderHeader_WebOrderDetail);
            // Sorting newest first is what makes element 0 the latest ModifyDate for the cutoff
            // check below.
            qry3.AddOrderBy(WebOrderHeaderDataRow.ModifyDateEntityColumn, ListSortDirection.Descending);
            PagedRdbQuery reClassPage = new PagedRdbQuery(qry3) { PageSize = 1000, PagesShouldOverlap = false };

            mWebOrderHeader.ReplaceRange(mPersMgr.GetEntities<WebOrderHeader>(reClassPage, QueryStrategy.Normal));

            while (!reClassPage.IsLastPage)
            {
                reClassPage.NextPage();
                mWebOrderHeader.AddRange(mPersMgr.GetEntities<WebOrderHeader>(reClassPage, QueryStrategy.Normal));
            }

            // Skipped when the company has no web orders, which leaves the cutoff as it was.
            if (mWebOrderHeader.Count > 0)
            {
                DateTime comp = cConvert.ToDateTime(mWebOrderHeader[0].ModifyDate);
                // The cutoff only moves forward: if it is already later than the newest header, it
                // is kept unchanged.
                if (comp > mAsyncWebOrderHeaderCutoff) mAsyncWebOrderHeaderCutoff = comp;
            }

            // mWebCustomer is not cleared, so customers from earlier calls stay and only unseen
            // ids are added.
            foreach (WebOrderHeader vHeader in mWebOrderHeader)
            {
                // Matches on CustomerID equal to the header's WebCustomerId; List.Find returns the
                // first match or null.
                Predicate<cWebCustomer> findCustomer = p => { if (p.CustomerID == vHeader.WebCustomerId) return true; else return false; };
                bool addCustomer = true;

                cWebCustomer customer = mWebCustomer.Find(findCustomer);
                // A non-null result here has already matched the predicate, so any existing entry
                // stops a duplicate from being added.
                if (customer != null) if (customer.CustomerID == vHeader.WebCustomerId) addCustomer = false;

                if (addCustomer)
                {
                    // Because headers arrive newest first, each new customer is built from that
                    // customer's most recently modified order. Three headers for ids 7, 7 and 9
                    // give two customers, 7 from the first header and 9 from the third.
                    customer = new cWebCustomer(vHeader);
                    mWebCustomer.Add(customer);
                }
            }
            cDebug.log_General("LoadWebOrders", dt);
        }
        /// <summary>
        /// Pages through the current company's purchase order headers dated within the last year
        /// and keeps them in a local list.
        /// </summary>
        private void LoadPOs()
        {
            DateTime dt = DateTime.Now;
            //Load POs
            EntityList<POHeader> mwqPOHeader = new EntityList<POHeader>();
            RdbQuery qry8 = new RdbQuery(typeof(POHeader));
            qry8.AddClause(POHeaderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            // DateTime.Today is midnight, so the window starts at midnight on the same calendar
            // day one year ago; GE keeps orders placed exactly at that instant.
            DateTime Cdate = DateTime.Today.AddYears(-1);
            qry8.AddClause(POHeaderDataRow.OrderDateTimeEntityColumn, EntityQueryOp.GE, Cdate);
            PagedRdbQuery reClassPage = new PagedRdbQuery(qry8) { PageSize = 1000, PagesShouldOverlap = false };

            mwqPOHeader.ReplaceRange(mPersMgr.GetEntities<POHeader>(reClassPage, QueryStrategy.Normal));
            while (!reClassPage.IsLastPage)
            {
                reClassPage.NextPage();
                mwqPOHeader.AddRange(mPersMgr.GetEntities<POHeader>(reClassPage, QueryStrategy.Normal));
            }
            cDebug.log_General("LoadPOs", dt);
        }
    }
}
