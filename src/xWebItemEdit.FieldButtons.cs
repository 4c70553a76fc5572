/*
 * Event handlers and helpers for the web item edit form, working on state the form shares: the
 * persistence manager mPersMgr, the item mWebItem, the lists loaded from the website (price
 * levels, customer levels, manufacturers, categories, sections) and the mapping lists bound to
 * grid views. DefaultWebPriceLevels merges price levels from settings with the item's existing
 * ones and creates the missing levels. The add buttons create an InvWebMapping for the first site
 * entry not yet mapped; the remove buttons mark the focused row deleted. Other buttons fetch
 * mappings from the web service, verify the item, match inventory or push quantities, then reload
 * the form's data. Most steps run inside try blocks with empty catches, so a failing step stops
 * quietly and leaves the form as it was up to that point.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using IdeaBlade;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Persistence;
using IdeaBlade.UI.WinForms;
using WebOrderModule.Prompts;
using DevExpress.XtraEditors;
using WebOrderModule.Helper_Classes;
using Model;


namespace WebOrderModule
{
    public partial class xWebItemEdit : XtraForm
    {
        private void DefaultWebPriceLevels()
        {
            // Each element of this settings ArrayList is cast to cWebPriceLevel by the foreach
            // below, and an element of another type throws outside any try block.
            System.Collections.ArrayList myArray = WebOrderModule.Settings.CustomSettings.Default.WebPriceLevels;
            List<cWebPriceLevel> listOfPriceLevels = new List<cWebPriceLevel>();
            List<cWebPriceLevel> defaultLevels = new List<cWebPriceLevel>();
            foreach (cWebPriceLevel item in myArray)
            {
                listOfPriceLevels.Add(item);
            }
            // This assigns a reference, so defaultLevels and listOfPriceLevels are the same list
            // and the list made above is dropped. Entries removed below are the names that already
            // have a level; whatever is left gets created afterwards.
            defaultLevels = listOfPriceLevels;

            foreach (InvWebPriceLevel vLevel in mInvWebPriceLevel)
            {
                // Names match here exactly, without trimming, unlike the lookups further down.
                Predicate<WebOrderModule.cWebPriceLevel> foundLevel = delegate(cWebPriceLevel pLevel)
                {
                    return vLevel.Name == pLevel.Name;
                };
                List<cWebPriceLevel> foundLevels = defaultLevels.FindAll(foundLevel);
                // The first match supplies the PriceLevel, and every match is removed so that
                // duplicate names in settings do not create extra levels later. Example: settings
                // {Retail, Retail, Wholesale} and existing {Retail}: Retail takes the first
                // entry's PriceLevel, both Retail entries go, and only Wholesale is left to
                // create.
                if (foundLevels.Count > 0)
                {
                    cWebPriceLevel cPriceLevel = foundLevels[0];
                    // List.Remove takes out the first equal entry, and the loop repeats it until
                    // each match found above is gone from both lists.
                    while (foundLevels.Count > 0)
                    {
                        cWebPriceLevel remLevel = foundLevels[0];
                        defaultLevels.Remove(remLevel);
                        foundLevels.Remove(remLevel);
                    }

                    vLevel.PriceLevel = cPriceLevel.PriceLevel;
                    RetrievePriceInformation(vLevel);
                }
            }

            // What is left are setting names with no existing level. Each one becomes a new
            // InvWebPriceLevel in mPersMgr for this company and item.
            if (defaultLevels.Count > 0)
            {
                foreach (cWebPriceLevel item in defaultLevels)
                {
                    InvWebPriceLevel newLevel = InvWebPriceLevel.Create(mPersMgr, cCompany.CompanyCode, mWebItem.Id, item.Name);
                    newLevel.PriceLevel = item.PriceLevel;
                    try
                    {
                        //This retrieves and assigns the unique 
                        //ids added from the website.
                        Predicate<cWebCustomerLevel> foundLevel =
                            delegate(cWebCustomerLevel pLevel)
                            {
                                if (pLevel.Name.Trim() == newLevel.Name.Trim()) return true;
                                return false;
                            };
                        cWebCustomerLevel foundInvWebCustomerLevel = mCustomerLevel.Find(foundLevel);
                        newLevel.WebGUID = foundInvWebCustomerLevel.CustomerLevelGUID;
                        // If the lookup or conversion throws, the catch leaves WebGUID and WebId
                        // unassigned, but the level is still created and priced below.
                        newLevel.WebId = cConvert.ToInt64Var(foundInvWebCustomerLevel.CustomerLevelID);
                    }
                    catch
                    {
                    }
                    RetrievePriceInformation(newLevel);
                }
            }
        }

        private void buttonAddManufacturer_Click(object sender, EventArgs e)
        {
           
            // Collects the names of all site manufacturers and then strikes out those already
            // mapped to this item. ArrayList.Remove drops one occurrence, so a name listed twice
            // on the site keeps one copy.
            ArrayList remainingManufacturer = new ArrayList();
            foreach (cWebManufacturer item in mManufacturer)
            {
                remainingManufacturer.Add(item.Name);
            }
            foreach (InvWebMapping vLevel in mInvWebManufacturer)
            {
                if (remainingManufacturer.Contains(vLevel.Name))
                    remainingManufacturer.Remove(vLevel.Name);
            }

            if (remainingManufacturer.Count > 0)
            {
                // The user does not pick; the first unmapped name is used, so each click maps the
                // next one. Example: site {A, B, C} with A mapped leaves {B, C}, and B is added.
                string levelName = cConvert.ToString(remainingManufacturer[0]);
                try
                {
                    Predicate<cWebManufacturer> foundLevel =
                        delegate(cWebManufacturer pLevel)
                        {
                            if (pLevel.Name.Trim() == levelName.Trim()) return true;
                            else return false;
                        };
                    // Any exception from the lookup, the id conversion or Create is caught, and
                    // then nothing is added to the list or grid.
                    cWebManufacturer foundManufacturer = mManufacturer.Find(foundLevel);
                    InvWebMapping newMapping =
                        InvWebMapping.Create(
                            mPersMgr,
                            cCompany.CompanyCode,
                            mWebItem.Id,
                            cConvert.ToInt64Var(foundManufacturer.Id),
                            foundManufacturer.GUID,
                            "Manufacturer",
                            foundManufacturer.Name);
                    mInvWebManufacturer.Add(newMapping);
                    // The grid is bound to mInvWebManufacturer and shows the new row only after
                    // RefreshData.
                    mInvWebManufacturerGV.RefreshData();
                }
                catch
                {
                }
            }
        }

        private void buttonRemoveManufacturer_Click(object sender, EventArgs e)
        {
            if (mInvWebManufacturer.Count > 0)
            {
                try
                {
                    // The focused row handle is turned into a data source index because sorting or
                    // filtering in the grid can make handles differ from list positions. With no
                    // valid focused row, the indexer throws and the catch leaves the list
                    // unchanged.
                    InvWebMapping changeMapping = mInvWebManufacturer[mInvWebManufacturerGV.GetDataSourceRowIndex(mInvWebManufacturerGV.FocusedRowHandle)];
                    // The flag is set before the row leaves the bound list, so the entity still in
                    // the manager carries the deletion.
                    changeMapping.Deleted = true;
                    mInvWebManufacturer.Remove(changeMapping);
                    mInvWebManufacturerGV.RefreshData();
                    // Rows added in this session and not yet saved are detached from the
                    // persistence manager through cPersistenceHelper. Saved rows stay in it,
                    // marked Deleted.
                    if (changeMapping.RowState == DataRowState.Added) cPersistenceHelper.RemoveEntityFromManager(changeMapping);
                }
                catch
                {
                }
            }
        }

        private void buttonRetrieveWsi_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs only when the item has a website id. An empty WebId skips the request.
                if (mWebItem.WebId != "")
                {
                    cWsiXmlBuilder builder = new cWsiXmlBuilder();
                    string xmlToSend = builder.BuildGetProductNewWebItemXml(mWebItem.WebId);
                    WSI.AspDotNetStorefrontImportWebService service = new WSI.AspDotNetStorefrontImportWebService();
                    // Sends the request built from WebId with the stored username and hashed
                    // password, then parses the XML reply into a result object.
                    string productXml = cWsi.DoItUsernamePwd(service, Settings.WsiSettings.Default.Username, Settings.WsiSettings.Default.HashedPassword, xmlToSend);
                    AspDotNetStorefrontImportResult result = cConvert.XmlToWsiReply(productXml);
                    if (result.GetProduct != null)
                    {
                        foreach (AspDotNetStorefrontImportResultGetProduct product in result.GetProduct)
                        {
                            foreach (AspDotNetStorefrontImportResultGetProductProduct xmlWebItem in product.Product)
                            {
                                if (xmlWebItem.ID != null)
                                {
                                    if (xmlWebItem.Mappings != null)
                                    {
                                        if (xmlWebItem.Mappings.Entity != null)
                                        {
                                            // Works on a separate EntityList copy of the item's
                                            // mappings. Every copy is first flagged Deleted, and
                                            // only mappings the site still reports are cleared
                                            // below.
                                            EntityList<InvWebMapping> currentMappings = new EntityList<InvWebMapping>();
                                            currentMappings.ReplaceRange(mWebItem.InvWebMappings);
                                            foreach (InvWebMapping cMapping in currentMappings)
                                            {
                                                cMapping.Deleted = true;
                                            }

                                            foreach (AspDotNetStorefrontImportResultGetProductProductMappingsEntity vMapping in xmlWebItem.Mappings.Entity)
                                            {
                                                try
                                                {
                                                    Predicate<InvWebMapping> foundMapping =
                                                        delegate(InvWebMapping pMapping)
                                                        {
                                                            // A local mapping matches a site entity when both
                                                            // MappingType and Name are equal, compared exactly.
                                                            if (pMapping.MappingType == vMapping.EntityType)
                                                                if (pMapping.Name == vMapping.Name) return true;
                                                            return false;

                                                        };
                                                    List<InvWebMapping> cMappings = currentMappings.FindAll(foundMapping);
                                                    // With no local match, a new mapping is created from
                                                    // the site's id, GUID, type and name and placed in
                                                    // cMappings, so cMappings[0] exists for the next
                                                    // line. Example: local {Category Shoes, Section
                                                    // Men}, site {Category Shoes, Manufacturer X}: Shoes
                                                    // is kept, Men stays deleted and X is created.
                                                    if (cMappings.Count == 0)
                                                    {
                                                        InvWebMapping newMapping =
                                                            InvWebMapping.Create(
                                                                mPersMgr,
                                                                cCompany.CompanyCode,
                                                                mWebItem.Id,
                                                                cConvert.ToInt64Var(vMapping.ID),
                                                                vMapping.GUID,
                                                                vMapping.EntityType,
                                                                vMapping.Name);
                                                        cMappings.Add(newMapping);
                                                    }
                                                    // Only the first match is undeleted, so duplicate
                                                    // local mappings beyond it stay flagged Deleted.
                                                    cMappings[0].Deleted = false;
                                                }
                                                catch
                                                {

                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Same steps as the manufacturer add: the first site category not yet mapped is looked up
        /// by trimmed name and mapped with type "Category".
        /// </summary>
        private void buttonAddCategory_Click(object sender, EventArgs e)
        {
            ArrayList remainingCategory = new ArrayList();
            foreach (cWebCategory item in mCategory)
            {
                remainingCategory.Add(item.Name);
            }
            foreach (InvWebMapping vLevel in mInvWebCategory)
            {
                if (remainingCategory.Contains(vLevel.Name)) remainingCategory.Remove(vLevel.Name);
            }

            if (remainingCategory.Count > 0)
            {
                string catgName = cConvert.ToString(remainingCategory[0]);
                try
                {
                    Predicate<cWebCategory> foundLevel =
                        delegate(cWebCategory pCategory)
                        {
                            if (pCategory.Name.Trim() == catgName.Trim()) return true;
                            else return false;
                        };
                    cWebCategory foundCategory = mCategory.Find(foundLevel);
                    InvWebMapping newMapping =
                        InvWebMapping.Create(
                            mPersMgr,
                            cCompany.CompanyCode,
                            mWebItem.Id,
                            cConvert.ToInt64Var(foundCategory.Id),
                            foundCategory.GUID,
                            "Category",
                            foundCategory.Name);
                    mInvWebCategory.Add(newMapping);
                    mInvWebCategoryGV.RefreshData();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same removal steps as for manufacturers, applied to the category list and grid.
        /// </summary>
        private void buttonRemoveCategory_Click(object sender, EventArgs e)
        {
            if (mInvWebCategory.Count > 0)
            {
                try
                {
                    InvWebMapping changeMapping = mInvWebCategory[mInvWebCategoryGV.GetDataSourceRowIndex(mInvWebCategoryGV.FocusedRowHandle)];
                    changeMapping.Deleted = true;
                    mInvWebCategory.Remove(changeMapping);
                    mInvWebCategoryGV.RefreshData();
                    if (changeMapping.RowState == DataRowState.Added) cPersistenceHelper.RemoveEntityFromManager(changeMapping);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds section mappings from mDepartment in the same way, with type "Section", and adds
        /// them to the department grid.
        /// </summary>
        private void buttonAddSection_Click(object sender, EventArgs e)
        {
            
            ArrayList remainingDepartment = new ArrayList();
            foreach (cWebSection item in mDepartment)
            {
                remainingDepartment.Add(item.Name);
            }
            foreach (InvWebMapping vLevel in mInvWebDepartment)
            {
                if (remainingDepartment.Contains(vLevel.Name)) remainingDepartment.Remove(vLevel.Name);
            }

            if (remainingDepartment.Count > 0)
            {
                string deptName = cConvert.ToString(remainingDepartment[0]);
                try
                {
                    Predicate<cWebSection> foundLevel =
                        delegate(cWebSection pSection)
                        {
                            if (pSection.Name.Trim() == deptName.Trim()) return true;
                            else return false;
                        };
                    cWebSection foundSection = mDepartment.Find(foundLevel);
                    InvWebMapping newMapping =
                        InvWebMapping.Create(
                            mPersMgr,
                            cCompany.CompanyCode,
                            mWebItem.Id,
                            cConvert.ToInt64Var(foundSection.Id),
                            foundSection.GUID,
                            "Section",
                            foundSection.Name);
                    mInvWebDepartment.Add(newMapping);
                    mInvWebDepartmentGV.RefreshData();
                }
                catch
                {
                }
            }
            
        }

        /// <summary>
        /// Same removal steps, applied to the department (section) list and grid.
        /// </summary>
        private void buttonRemoveSection_Click(object sender, EventArgs e)
        {
            if (mInvWebDepartment.Count > 0)
            {
                try
                {
                    InvWebMapping changeMapping = mInvWebDepartment[mInvWebDepartmentGV.GetDataSourceRowIndex(mInvWebDepartmentGV.FocusedRowHandle)];
                    changeMapping.Deleted = true;
                    mInvWebDepartment.Remove(changeMapping);
                    mInvWebDepartmentGV.RefreshData();
                    if (changeMapping.RowState == DataRowState.Added) cPersistenceHelper.RemoveEntityFromManager(changeMapping);
                }
                catch
                {
                }
            }
        }

        private void buttonVerifyWebItem_Click(object sender, EventArgs e)
        {
            // The handler does nothing unless its button is both enabled and visible, so an
            // invocation that does not come from a usable button has no effect.
            if ((!buttonVerifyWebItem.Enabled) || (!buttonVerifyWebItem.Visible)) return;
            string msg = "This will try and retrieve the WebItem from the";
            msg += System.Environment.NewLine + "website. This could take a minute or two.";
            msg += System.Environment.NewLine + "Continue?";
            if (DevExpress.XtraEditors.XtraMessageBox.Show(msg, "Continue?", MessageBoxButtons.YesNo) ==
                DialogResult.Yes)
            {
                cProgressBox.Show();
                cProgressBox.UpdateProgress(0, 1, "Verifying Web Item");
                // mWebItem is replaced by the verified item that is returned, and the loads that
                // follow run afterwards so they read that item.
                mWebItem = WebOrderModule.Helper_Classes.cWsi.VerifyWebItem(mPersMgr, mWebItem, "true");
                // Product ids for the site integration are reloaded for the new item before the
                // fields, inventory, price levels, sizes and colours are reloaded.
                siteIntegration = Helper_Classes.cInvWebField.Api2CartProdIds_load(mPersMgr, mWebItem);
                LoadWebFields();
                LoadAssignedInventory();
                LoadInvWebPriceLevels();
                FindSizes();
                FindColors();
                cProgressBox.Close();
                // The label is set only after every reload has completed.
                labelPushResult.Text = "Item Verified";
            }
        }

 
        private void buttonAddAuto_Click(object sender, EventArgs e)
        {
            try
            {
                // Inventory items are matched using the SKU currently typed in mWebSku_TE, which
                // may differ from the saved value. The assigned inventory and the size and colour
                // lists are then reloaded to show any new matches.
                cWsi.FindMatchingInventoryItems(mPersMgr, mWebItem, mWebSku_TE.Text);
                LoadAssignedInventory();
                FindSizes();
                FindColors();
            }
            catch
            {
            }
        }

        private void buttonPushQtys_Click(object sender, EventArgs e)
        {
            // Same guard as the verify button: a disabled or hidden button makes the handler
            // return at once.
            if ((!buttonPushQtys.Enabled) || (!buttonPushQtys.Visible)) return;
            string msg = "This will try and update quantities for this WebItem";
            msg += System.Environment.NewLine + "This could take a minute or two.";
            msg += System.Environment.NewLine + "Continue?";
            if (DevExpress.XtraEditors.XtraMessageBox.Show(msg, "Continue?", MessageBoxButtons.YesNo) ==
                DialogResult.Yes)
            {

                string saveResult = "Attempting to push quantities for WebSku '" + mWebItem.WebSku + "'";
                try
                {
                    // Sends quantities for the item's inventory through the Api2Cart interface. If
                    // this throws, the catch leaves labelPushResult unchanged, so the label
                    // changes only on success.
                    WebOrderModule.Api2Cart.a2cInterface.UpdateItemQty(mPersMgr, mWebItem, mInventory, true);
                    labelPushResult.Text = "Item Quantities Pushed To Site";
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The grid layout is saved in FormClosing, before the form's controls are disposed.
        /// </summary>
        private void xWebItemEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveCurrentLayout();
        }

        /// <summary>
        /// Follows the standard form disposal pattern: the designer's components container is
        /// disposed only on an explicit Dispose call (disposing true), and the base class is always
        /// disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
     
   }
}
