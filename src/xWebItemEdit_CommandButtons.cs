/*
 * Sends a web item's edits from this form to the configured web store and manages the form's grid
 * of extra customer-level prices. UpdateWebFields first calls WebFieldCheckChanges, which copies
 * form values into the InvWebField entity and sets per-field changed flags. It then builds either
 * a partial Api2Cart product update from those flags or a full XML import, which it posts to the
 * import web service. For the import path, WsiUpdateFields writes back the IDs and image hashes
 * from the reply. The remaining handlers add, remove and reprice InvWebPriceLevel rows and keep
 * the lists of unused customer levels in step with them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;

using System.Web.Services.Protocols;

using Model;

namespace WebOrderModule {
    public partial class xWebItemEdit : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Pushes pending edits to the website behind a progress box. WebFieldCheckChanges must run
        /// first, because it writes the form values into mWebItem and sets the *Changed flags and
        /// summaryHtml that the update reads. When nothing changed, Api2Cart only gets a quantity
        /// sync, and other APIs get no call at all.
        /// </summary>
        void UpdateWebFields() {
            Prompts.cProgressBox.Show();
            Prompts.cProgressBox.UpdateProgress(0, 1, "Updating WebSite");

            string webApiName = cProgramSetting.WebApiName;
            // In Api2Cart pull-only mode the check returns false and this branch is skipped. The
            // else branch is skipped too, because it also requires pull-only to be off, so nothing
            // is sent.
            if (WebFieldCheckChanges(mWebItem)) {
                if ((webApiName == "Api2Cart") && !(WebOrderModule.Settings.WsiSettings.Default.a2cPullFromWebsiteOnly)) {
                    // Sets the Api2Cart product IDs on the item before any update call uses them.
                    Helper_Classes.cInvWebField.Api2CartProdIds_set(this.mWebItem, this.siteIntegration);
                    if (mWebItem.Inactive != true) {
                        // Only fields whose changed flag is set are filled in, so the request
                        // carries just the edits.
                        Api2Cart.a2cProductUpdate pRow = new Api2Cart.a2cProductUpdate();
                        pRow.id = mWebID_TE.Text;
                        if (mWebItem.WebNameChanged) pRow.name = mWebName_TE.Text;
                        if (mWebItem.WebPriceChanged) pRow.price = Helper_Classes.cConvert.ToDecimalVar(mWebPrice_TE.Text);
                        if (mWebItem.WebDescriptionChanged) pRow.description = mWebDescription_RTE.HtmlText;
                        if (mWebItem.SummaryChanged) pRow.short_description = summaryHtml;
                        // manufacturerIdOld is the value WebFieldCheckChanges saved before it
                        // overwrote ManufacturerId, so a difference here means the manufacturer
                        // text was edited.
                        if ((mWebItem.ManufacturerId ?? "") != manufacturerIdOld) pRow.manufacturer = textManufacturer.Text;
                        if (mWebItem.InactiveChanged) pRow.inactive = false;
                        Api2Cart.a2cInterface.UpdateProduct(mPersMgr, mWebItem, pRow, true);
                        // Besides returning Base64, each call stores the encoded image on its
                        // cImageName when that image is flagged as changed.
                        string imageIconB64 = CheckImageChanged(imageIcon);
                        string imageMediumB64 = CheckImageChanged(imageMedium);
                        string imageLargeB64 = CheckImageChanged(imageLarge);
                    } else {
                        // An inactive item is sent as an update that carries only the ID and the
                        // inactive flag, with no other fields.
                        Api2Cart.a2cProductUpdate pRow = new Api2Cart.a2cProductUpdate();
                        pRow.id = mWebID_TE.Text;
                        pRow.inactive = true;
                        Api2Cart.a2cInterface.UpdateProduct(mPersMgr, mWebItem, pRow, true);
                    }
                } else if (webApiName != "---None") {
                    try {
                        // These encode any changed images and store the Base64 on each cImageName,
                        // ready for the XML builder.
                        string imageIconB64 = CheckImageChanged(imageIcon);
                        string imageMediumB64 = CheckImageChanged(imageMedium);
                        string imageLargeB64 = CheckImageChanged(imageLarge);
                        string pOutputCDATA = "";
                        Helper_Classes.cWsiXmlBuilder wsi = new Helper_Classes.cWsiXmlBuilder();
                        // Collects the item's non-deleted mappings for the current company from
                        // the persistence cache only, so those mappings must already be loaded for
                        // them to appear in the XML.
                        EntityList<InvWebMapping> ccTrail = new EntityList<InvWebMapping>();
                        RdbQuery rdQuery;
                        rdQuery = new RdbQuery(typeof(InvWebMapping));
                        rdQuery.AddClause(InvWebMappingDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, Helper_Classes.cCompany.CompanyCode);
                        rdQuery.AddClause(InvWebMappingDataRow.InvWebFieldIdEntityColumn, EntityQueryOp.EQ, mWebItem.Id);
                        rdQuery.AddClause(InvWebMappingDataRow.DeletedEntityColumn, EntityQueryOp.EQ, false);
                        ccTrail.ReplaceRange(mPersMgr.GetEntities<InvWebMapping>(rdQuery, QueryStrategy.CacheOnly));

                        // If any image changed, the overload that embeds images is used; otherwise
                        // only field, price-level and mapping data is sent.
                        if ((imageIconB64 != "") | (imageMediumB64 != "") | (imageLargeB64 != ""))
                            pOutputCDATA = wsi.BuildProductUpdateXml(mWebItem, this.imageIcon, this.imageMedium, this.imageLarge, this.mInvWebPriceLevel, ccTrail);
                        else
                            pOutputCDATA = wsi.BuildProductUpdateXml(mWebItem, this.mInvWebPriceLevel, ccTrail);
                        WSI.AspDotNetStorefrontImportWebService drs = new WSI.AspDotNetStorefrontImportWebService();
                        // Posts the XML with the stored username and hashed password, then parses
                        // the XML reply into a result object.
                        string xmlFull = Helper_Classes.cWsi.DoItUsernamePwd(drs, Settings.WsiSettings.Default.Username, Settings.WsiSettings.Default.HashedPassword, pOutputCDATA);
                        AspDotNetStorefrontImportResult wsiResult = Helper_Classes.cConvert.XmlToWsiReply(xmlFull);
                        // Stores the web IDs the store assigned, and the new image hashes, on the
                        // item.
                        WsiUpdateFields(mWebItem, wsiResult);
                    } catch (Exception ex) {
                        // Joins the top-level message with the full text of each nested inner
                        // exception, one per line. For example, a SOAP fault wrapping an IO error
                        // shows two lines.
                        string totalExceptionMessage = "Exception: " + ex.Message;
                        Exception currentEx = ex.InnerException;

                        while (currentEx != null) {
                            totalExceptionMessage += Environment.NewLine;
                            totalExceptionMessage += "Inner Exception: " + currentEx;
                            currentEx = currentEx.InnerException;
                        }
                        TraceFns.WriteLineIf(true, totalExceptionMessage);
                        DevExpress.XtraEditors.XtraMessageBox.Show(totalExceptionMessage);
                    }
                }
            } else {
                // No field changed, so Api2Cart only gets a stock quantity update from mInventory.
                if ((webApiName == "Api2Cart") && !(WebOrderModule.Settings.WsiSettings.Default.a2cPullFromWebsiteOnly)) {
                    Helper_Classes.cInvWebField.Api2CartProdIds_set(this.mWebItem, this.siteIntegration);
                    Api2Cart.a2cInterface.UpdateItemQty(mPersMgr, mWebItem, mInventory, true);
                }
            }
            // Marks the single step complete before closing the progress box.
            Prompts.cProgressBox.UpdateProgress(1, 1, "Updating WebSite");
            Prompts.cProgressBox.Close();
        }

        /// <summary>
        /// Returns the image as Base64 when it is flagged as changed, and an empty string
        /// otherwise, including when pImageName is null. It also computes an MD5 hash of the same
        /// bytes into a local and stores the Base64 on the image object.
        /// </summary>
        string CheckImageChanged(Helper_Classes.cImageName pImageName) {
            string pImageBase64 = "";
            string pImageHash = "";
            if (pImageName != null) {
                if (pImageName.ImageChanged) {
                    try {
                        // Uses the raw bytes when they are available. If that throws, the catch
                        // below re-encodes the in-memory Image in its original format.
                        pImageBase64 = Convert.ToBase64String(pImageName.ImageBytes);
                        pImageHash = CryptoFns.MD5HashToString(pImageName.ImageBytes);
                    } catch {
                        MemoryStream ms = new MemoryStream();
                        pImageName.Image.Save(ms, pImageName.Image.RawFormat);
                        byte[] imageBytes = ms.ToArray();
                        pImageBase64 = Convert.ToBase64String(imageBytes);
                        pImageHash = CryptoFns.MD5HashToString(imageBytes);
                    }
                    // When a marker file exists, the Base64 is dumped to a text file. Any failure
                    // there is ignored so it cannot stop the upload.
                    try {
                        if (System.IO.File.Exists("C:\\ProgramData\\DaldaRix\\TestImageConvertedOutput.txt"))
                            Helper_Classes.cXmlOutput.OutputXmlSlim(pImageBase64, "C:\\ProgramData\\DaldaRix\\TestImageConverted.txt", false);
                    } catch {
                    }
                    pImageName.ImageBase64 = pImageBase64;
                }
            }
            return pImageBase64;
        }

        /// <summary>
        /// Compares each form control with the entity, copies over differing values, sets the
        /// matching *Changed flag and returns true if anything differed. This method changes the
        /// entity and form state, so it is not a read-only check. In Api2Cart pull-only mode it
        /// returns false without touching anything.
        /// </summary>
        bool WebFieldCheckChanges(InvWebField wField) {
            string webApiName = cProgramSetting.WebApiName;
            if ((webApiName == "Api2Cart") && (Settings.WsiSettings.Default.a2cPullFromWebsiteOnly))
                return false;
            else {
                bool changedData = false;
                if (wField.IsPublished != mIsPublished_CE.Checked) {
                    wField.IsPublished = mIsPublished_CE.Checked;
                    wField.IsPublishedChanged = true;
                    changedData = true;
                }
                if (wField.IsFeatured != mIsFeatured_CE.Checked) {
                    wField.IsFeatured = mIsFeatured_CE.Checked;
                    wField.IsFeaturedChanged = true;
                    changedData = true;
                }
                if (wField.RequiresRegistration != mRequiresReg_CE.Checked) {
                    wField.RequiresRegistration = mRequiresReg_CE.Checked;
                    wField.RequiresRegistrationChanged = true;
                    changedData = true;
                }
                if (wField.WebSku != mWebSku_TE.Text) {
                    wField.WebSku = mWebSku_TE.Text;
                    wField.WebSkuChanged = true;
                    changedData = true;
                }
                if (wField.WebDescription != mWebDescription_RTE.HtmlText) {
                    wField.WebDescription = mWebDescription_RTE.HtmlText;
                    wField.WebDescriptionChanged = true;
                    changedData = true;
                }

                // Caches the summary HTML in a field, because UpdateWebFields reuses it for the
                // Api2Cart short description.
                summaryHtml = webSummary.RetrieveHtmlText();
                if (wField.Summary != summaryHtml) {
                    wField.Summary = summaryHtml;
                    wField.SummaryChanged = true;
                    changedData = true;
                }

                if (wField.WebName != mWebName_TE.Text) {
                    wField.WebName = mWebName_TE.Text;
                    wField.WebNameChanged = true;
                    changedData = true;
                }
                // The price is compared after the same decimal conversion used for storage, so
                // text like "10.0" against a stored 10 counts as unchanged.
                if (wField.WebPrice != Helper_Classes.cConvert.ToDecimalVar(mWebPrice_TE.Text)) {
                    wField.WebPrice = Helper_Classes.cConvert.ToDecimalVar(mWebPrice_TE.Text);
                    wField.WebPriceChanged = true;
                    changedData = true;
                }
                if (wField.WebColor != mWebColor_TE.Text) {
                    wField.WebColor = mWebColor_TE.Text;
                    wField.WebColorChanged = true;
                    changedData = true;
                }
                if (wField.WebSize != mWebSize_TE.Text) {
                    wField.WebSize = mWebSize_TE.Text;
                    wField.WebSizeChanged = true;
                    changedData = true;
                }
                // Api2Cart takes the manufacturer as free text and saves the previous ID for the
                // later comparison. Other APIs use the lookup value plus the manufacturer mapping
                // list.
                if (webApiName == "Api2Cart") {
                    if ((wField.ManufacturerId ?? "") != textManufacturer.Text) {
                        manufacturerIdOld = wField.ManufacturerId;
                        wField.ManufacturerId = (string)textManufacturer.Text;
                        changedData = true;
                    }
                } else {
                    if (wField.ManufacturerId != (string)mManufacturer_LUP.EditValue) {
                        wField.ManufacturerId = (string)mManufacturer_LUP.EditValue;
                        wField.ManufacturerChanged = true;
                        changedData = true;
                    }
                    // Toggles each mapping name in manuChanged, which leaves the names that appear
                    // on only one side. For example, {A,B} toggled by mappings A and C becomes
                    // {B,C}, and a count above zero marks a change. The set is modified in place.
                    foreach (InvWebMapping mapping in mInvWebManufacturer) {
                        if (manuChanged.Contains(mapping.Name))
                            manuChanged.Remove(mapping.Name);
                        else
                            manuChanged.Add(mapping.Name);
                    }
                    if (manuChanged.Count > 0) changedData = true;
                }
                if (wField.WebCategoryId != (string)lookupCategory.EditValue) {
                    wField.WebCategoryId = (string)lookupCategory.EditValue;
                    wField.WebCategoryIdChanged = true;
                    changedData = true;
                }
                // Uses the same toggle comparison for category mappings against catgChanged.
                foreach (InvWebMapping mapping in mInvWebCategory) {
                    if (catgChanged.Contains(mapping.Name))
                        catgChanged.Remove(mapping.Name);
                    else
                        catgChanged.Add(mapping.Name);
                }
                if (catgChanged.Count > 0) changedData = true;

                if (wField.WebDepartmentId != (string)lookupDepartment.EditValue) {
                    wField.WebDepartmentId = (string)lookupDepartment.EditValue;
                    wField.WebDepartmentIdChanged = true;
                    changedData = true;
                }
                // Uses the same toggle comparison for department mappings against deptChanged.
                foreach (InvWebMapping mapping in mInvWebDepartment) {
                    if (deptChanged.Contains(mapping.Name))
                        deptChanged.Remove(mapping.Name);
                    else
                        deptChanged.Add(mapping.Name);
                }
                if (deptChanged.Count > 0) changedData = true;

                // An image counts as changed when its current hash differs from the hash last
                // confirmed by the store. CheckImageChanged and WsiUpdateFields read this flag.
                if (imageIcon != null) if (wField.ImageIconHash != imageIcon.ImageHash) {
                        imageIcon.ImageChanged = true;
                        changedData = true;
                    }
                if (imageMedium != null) if (wField.ImageMediumHash != imageMedium.ImageHash) {
                        imageMedium.ImageChanged = true;
                        changedData = true;
                    }
                if (imageLarge != null) if (wField.ImageLargeHash != imageLarge.ImageHash) {
                        imageLarge.ImageChanged = true;
                        changedData = true;
                    }

                // Price level rows carry their own changed flags, set by the grid handlers and by
                // UpdatePriceInformation.
                if (mInvWebPriceLevel.Count > 0) {
                    foreach (InvWebPriceLevel priceLevel in mInvWebPriceLevel) {
                        if (priceLevel.NameChanged) {
                            changedData = true;
                        }
                        if (priceLevel.PriceChanged) {
                            changedData = true;
                        }
                    }
                }

                // The flag is cleared explicitly when the value matches, so an earlier true does
                // not make UpdateWebFields resend the inactive state.
                if (wField.Inactive != checkInactive.Checked) {
                    wField.Inactive = checkInactive.Checked;
                    wField.InactiveChanged = true;
                    changedData = true;
                } else
                    wField.InactiveChanged = false;

                // An Api2Cart item with no web ID has not been created on the store yet, so it
                // always counts as changed and gets pushed.
                if (webApiName == "Api2Cart") {
                    if (wField.WebId == null || wField.WebId == "") {
                        changedData = true;
                    }
                }

                return changedData;
            }
        }

        /// <summary>
        /// Reads the import reply. For each Add or Update it fills in missing product ID and GUID,
        /// or the variant ID, on the entity.
        /// </summary>
        void WsiUpdateFields(InvWebField wField, AspDotNetStorefrontImportResult aResult) {
            foreach (AspDotNetStorefrontImportResultTransaction tRes in aResult.Transaction) {
                foreach (AspDotNetStorefrontImportResultTransactionItem item in tRes.Item) {
                    if (item.ActionTaken == "Update" || item.ActionTaken == "Add") {
                        // IDs are only taken when the item lacks a product ID or GUID, so existing
                        // identifiers are kept.
                        if (wField.WebId == "" || wField.WebGUID == "") {
                            if (item.NodeType == "Product") {
                                wField.WebId = item.ID.ToString();
                                wField.WebGUID = item.GUID;
                            } else if (item.NodeType == "Variant") {
                                wField.VariantId = item.ID.ToString();
                            }
                        }
                    }
                    // Hashes of changed images are recorded only when the store confirms the
                    // product node. If no product node comes back, the hashes stay old and the
                    // next check flags the images again.
                    if (item.ActionTaken == "Update" || item.ActionTaken == "Add") {
                        if (item.NodeType == "Product") {
                            if (imageIcon != null) if (imageIcon.ImageChanged)
                                    wField.ImageIconHash = imageIcon.ImageHash;
                            if (imageMedium != null) if (imageMedium.ImageChanged)
                                    wField.ImageMediumHash = imageMedium.ImageHash;
                            if (imageLarge != null) if (imageLarge.ImageChanged)
                                    wField.ImageLargeHash = imageLarge.ImageHash;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a price row for the first customer level that no row uses yet. For example, with
        /// levels Retail, Wholesale and Dealer and an existing Retail row, it adds Wholesale. It
        /// does nothing when every level is used.
        /// </summary>
        void buttonExtPriceAdd_Click(object sender, EventArgs e) {
            ArrayList aList = new ArrayList();
            foreach (Helper_Classes.cWebCustomerLevel level in mCustomerLevel) {
                aList.Add(level.Name);
            }
            foreach (InvWebPriceLevel aLevel in mInvWebPriceLevel) {
                if (aList.Contains(aLevel.Name)) aList.Remove(aLevel.Name);
            }
            if (aList.Count > 0) {
                string pName = Helper_Classes.cConvert.ToString(aList[0]);
                InvWebPriceLevel aLevel = InvWebPriceLevel.Create(mPersMgr, Helper_Classes.cCompany.CompanyCode,
                    mWebItem.Id, pName);
                // Sets the row's starting price from the item's inventory before the row is shown.
                RetrievePriceInformation(aLevel);
                try {
                    // The lookup compares trimmed names, but the exclusion above compares exact
                    // names. If no level matches, the null result throws, the catch skips it, and
                    // WebGUID and WebId stay unset.
                    Predicate<Helper_Classes.cWebCustomerLevel> byName = delegate(Helper_Classes.cWebCustomerLevel pLevel) {
                        if (pLevel.Name.Trim() == aLevel.Name.Trim()) return true; else return false;
                    };
                    Helper_Classes.cWebCustomerLevel cLevel = mCustomerLevel.Find(byName);
                    aLevel.WebGUID = cLevel.CustomerLevelGUID;
                    aLevel.WebId = Helper_Classes.cConvert.ToInt64Var(cLevel.CustomerLevelID);
                } catch {
                }
                mInvWebPriceLevel.Add(aLevel);
                mInvWebPriceLevelGV.RefreshData();
                try {
                    // Takes the chosen level out of both lists of available levels; failures are
                    // ignored.
                    mCustomerLevelUnused.Remove(mCustomerLevel.Find(delegate(Helper_Classes.cWebCustomerLevel pLevel) { return pLevel.Name == pName; }));
                } catch {
                }
                // remove the customer level from avail list
                try {
                    custLevelAvail.Remove(pName);
                } catch {
                }
            }
        }
        /// <summary>
        /// Removes the focused price row and returns its customer level to the available lists,
        /// without adding it twice.
        /// </summary>
        void buttonExtPriceLevelRemove_Click(object sender, EventArgs e) {
            if (mInvWebPriceLevel.Count > 0) {
                try {
                    // Converts the grid row handle to a data-source index, because sorting or
                    // filtering can make the handle differ from the position in mInvWebPriceLevel.
                    InvWebPriceLevel priceLevel = mInvWebPriceLevel[mInvWebPriceLevelGV.GetDataSourceRowIndex(mInvWebPriceLevelGV.FocusedRowHandle)];
                    try {

                        Predicate<Helper_Classes.cWebCustomerLevel> byName = delegate(Helper_Classes.cWebCustomerLevel pLevel) {
                            return pLevel.Name == priceLevel.Name;
                        };
                        List<Helper_Classes.cWebCustomerLevel> cLevel = mCustomerLevel.FindAll(byName);
                        if (cLevel.Count > 0) {
                            if (!(mCustomerLevelUnused.Contains(cLevel[0]))) mCustomerLevelUnused.Add(cLevel[0]);
                            if (!(custLevelAvail.Contains(cLevel[0].Name))) custLevelAvail.Add(cLevel[0].Name);
                        }
                    } catch {
                    }

                    // Marks the row deleted before removing it from the list. A row that was only
                    // added and never saved is also dropped from the persistence manager so it is
                    // not inserted later.
                    priceLevel.Deleted = true;
                    mInvWebPriceLevel.Remove(priceLevel);
                    mInvWebPriceLevelGV.RefreshData();
                    if (priceLevel.RowState == DataRowState.Added) Helper_Classes.cPersistenceHelper.RemoveEntityFromManager(priceLevel);
                } catch {
                }
            }
        }
        /// <summary>
        /// Returns true as soon as any level name appears on more than one row. For example, names
        /// Retail, Dealer, Retail return true on the first pass.
        /// </summary>
        bool CheckExtPriceDuplicates() {
            bool hasDuplicates = false;
            string levelName = "";
            // The predicate captures levelName as a variable, so each assignment in the loop
            // changes which name it matches.
            Predicate<InvWebPriceLevel> byName = delegate(InvWebPriceLevel pLevel) {
                return pLevel.Name == levelName;
            };
            foreach (InvWebPriceLevel priceLevel in mInvWebPriceLevel) {
                levelName = priceLevel.Name;
                List<InvWebPriceLevel> results = mInvWebPriceLevel.FindAll(byName);
                if (results.Count > 1) {
                    hasDuplicates = true;
                    break;
                }
            }
            return hasDuplicates;
        }

        /// <summary>
        /// Chooses the inventory row that supplies prices. It prefers the style main item, then a
        /// row with an empty size and attribute, then the first row. If the item has no inventory
        /// rows, the exception is swallowed and the price is left unchanged.
        /// </summary>
        void RetrievePriceInformation(InvWebPriceLevel pLevel) {
            try {
                EntityList<Inventory> tempList = new EntityList<Inventory>();
                tempList.ReplaceRange(mWebItem.Inventories);

                Predicate<Inventory> byStyleMainItem = delegate(Inventory pItem) {
                    if (pItem.IsStyleMainItem == true) return true; else return false;
                };
                List<Inventory> foundItems = tempList.FindAll(byStyleMainItem);
                if (foundItems.Count > 0) UpdatePriceInformation(pLevel, foundItems[0]);
                else {
                    Predicate<Inventory> byNoSize = delegate(Inventory pItem) {
                        if ((pItem.Size == "") && (pItem.Attribute == "")) return true; else return false;
                    };
                    foundItems = tempList.FindAll(byNoSize);
                    if (foundItems.Count > 0) UpdatePriceInformation(pLevel, foundItems[0]);
                    else UpdatePriceInformation(pLevel, tempList[0]);
                }
            } catch {
            }
        }
        /// <summary>
        /// Maps price levels 1 to 5 to the matching inventory price columns. Level 0, any other
        /// number, and a zero result all fall back to the base Price. For example, level 3 with
        /// PriceLevel3 at 0 and Price at 12.50 gives 12.50.
        /// </summary>
        void UpdatePriceInformation(InvWebPriceLevel pLevel, Inventory pItem) {
            decimal price = 0;
            switch (pLevel.PriceLevel) {
                case 0:
                    break;
                case 1:
                    price = Helper_Classes.cConvert.ToDecimal(pItem.PriceLevel1);
                    break;
                case 2:
                    price = Helper_Classes.cConvert.ToDecimal(pItem.PriceLevel2);
                    break;
                case 3:
                    price = Helper_Classes.cConvert.ToDecimal(pItem.PriceLevel3);
                    break;
                case 4:
                    price = Helper_Classes.cConvert.ToDecimal(pItem.PriceLevel4);
                    break;
                case 5:
                    price = Helper_Classes.cConvert.ToDecimal(pItem.PriceLevel5);
                    break;
                default:
                    price = Helper_Classes.cConvert.ToDecimal(pItem.Price);
                    break;
            }
            if (price == 0) price = Helper_Classes.cConvert.ToDecimal(pItem.Price);
            // PriceChanged is set only on a real difference, which is what WebFieldCheckChanges
            // reads.
            if (pLevel.Price != price) {
                pLevel.Price = price;
                pLevel.PriceChanged = true;
            }
        }

        /// <summary>
        /// Responds to edits in the price grid. A new name copies that customer level's GUID and
        /// ID, a new price level recalculates the price, and a direct price edit marks the price as
        /// changed. Errors, such as an unknown name, are ignored.
        /// </summary>
        void mInvWebPriceLevelGV_CellValueChanged(object sender, CellValueChangedEventArgs e) {
            Predicate<Helper_Classes.cWebCustomerLevel> byName = delegate(Helper_Classes.cWebCustomerLevel pLevel) {
                if (pLevel.Name.Trim() == (string)e.Value) return true; else return false;
            };
            if (e.Column == colName) {
                try {
                    Helper_Classes.cWebCustomerLevel cLevel = mCustomerLevel.Find(byName);
                    InvWebPriceLevel priceLevel = mInvWebPriceLevel[mInvWebPriceLevelGV.GetDataSourceRowIndex(mInvWebPriceLevelGV.FocusedRowHandle)];
                    priceLevel.WebGUID = cLevel.CustomerLevelGUID;
                    priceLevel.WebId = Helper_Classes.cConvert.ToInt64Var(cLevel.CustomerLevelID);
                } catch {
                }
            }
            if (e.Column == colPriceLevel) {
                try {
                    InvWebPriceLevel priceLevel = mInvWebPriceLevel[mInvWebPriceLevelGV.GetDataSourceRowIndex(mInvWebPriceLevelGV.FocusedRowHandle)];
                    RetrievePriceInformation(priceLevel);
                } catch {
                }
            }
            if (e.Column == colPrice1) {
                try {
                    InvWebPriceLevel priceLevel = mInvWebPriceLevel[mInvWebPriceLevelGV.GetDataSourceRowIndex(mInvWebPriceLevelGV.FocusedRowHandle)];
                    priceLevel.PriceChanged = true;
                } catch {
                }
            }
        }

        /// <summary>
        /// Flags a price-level change before the value is committed, by comparing the stored level
        /// with the incoming value. A value that cannot be cast to int is ignored by the catch.
        /// </summary>
        void mInvWebPriceLevelGV_CellValueChanging(object sender, CellValueChangedEventArgs e) {
            if (e.Column == colPriceLevel) {
                try {
                    InvWebPriceLevel priceLevel = mInvWebPriceLevel[mInvWebPriceLevelGV.GetDataSourceRowIndex(mInvWebPriceLevelGV.FocusedRowHandle)];
                    if (priceLevel.PriceLevel != (int)e.Value) priceLevel.PriceLevelChanged = true;
                } catch {
                }
            }
        }

        private void mInvWebPriceLevelGV_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e) {

        }

        private void mInvWebPriceLevelGV_ShownEditor(object sender, EventArgs e) {
        }

        /// <summary>
        /// Disposes the form's clone object when the grid editor closes and clears the reference,
        /// so a later check sees null.
        /// </summary>
        private void mInvWebPriceLevelGV_HiddenEditor(object sender, EventArgs e) {
            if (clone != null) {
                clone.Dispose();
                clone = null;
            }
        }
    }
}
