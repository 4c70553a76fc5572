/*
 * Loads a web item's images, price levels, mapping rows and linked inventory into the edit form,
 * and handles the form's add, remove and save buttons. Images come from files named after the web
 * SKU. Everything else is fetched through mPersMgr and filtered by company code and mWebItem.Id.
 * The lists mInventory, mInventoryToAdd and mInventoryToRemove are kept in step by the add and
 * remove buttons, and UpdateInventoryLinks writes them onto each item's InvWebFieldId. The size
 * and colour lists are rebuilt from the linked inventory and written back to their text boxes as
 * comma-separated text. Saving copies links, records one changed column per web item for
 * xWebItemsUC, then commits all pending changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

using AppHelper;
using WebOrderModule.Settings;

using WebOrderModule.Common;
using WebOrderModule.Helper_Classes;
using WebOrderModule.Prompts;

namespace WebOrderModule
{
    public partial class xWebItemEdit : DevExpress.XtraEditors.XtraForm
    {
        #region Load Web Images
        /// <summary>
        /// Looks in three folders (icon, medium, large) for files named "&lt;trimmed SKU&gt;.*" and
        /// uses the first match in each. It keeps both the raw bytes and a decoded Image in a
        /// cImageName, shows a 265 by 265 preview and shows the unscaled size in a label. When no
        /// file matches, the field keeps whatever it already held, so an image loaded earlier is
        /// shown again.
        /// </summary>
        private void LoadWebImages(string itemWebSku)
        {
            // Creating any missing folder first means the GetFiles calls below find an empty
            // folder instead of throwing DirectoryNotFoundException on a new setup.
            if (!System.IO.Directory.Exists(cCompany.WebImageFolder))
            {
                System.IO.Directory.CreateDirectory(cCompany.WebImageFolder);
            }

            if (!System.IO.Directory.Exists(cCompany.WebImageFolderIcon))
            {
                System.IO.Directory.CreateDirectory(cCompany.WebImageFolderIcon);
            }

            if (!System.IO.Directory.Exists(cCompany.WebImageFolderMedium))
            {
                System.IO.Directory.CreateDirectory(cCompany.WebImageFolderMedium);
            }

            if (!System.IO.Directory.Exists(cCompany.WebImageFolderLarge))
            {
                System.IO.Directory.CreateDirectory(cCompany.WebImageFolderLarge);
            }


            // Load Icon..
            string fileName = itemWebSku.Trim() + ".*";
            // The ".*" pattern matches any extension. For example, SKU " AB12 " becomes "AB12.*",
            // which matches AB12.jpg or AB12.png.
            string[] imageFiles = System.IO.Directory.GetFiles(cCompany.WebImageFolderIcon, fileName, SearchOption.TopDirectoryOnly);

            if (imageFiles.Length != 0)
            {
                // Assumes array only returns 1 file..
                byte[] tmpImage = System.IO.File.ReadAllBytes(imageFiles[0]);
                // Image.FromFile keeps the file open for as long as the Image lives, while
                // tmpImage holds a separate in-memory copy of the file's bytes.
                System.Drawing.Image img = System.Drawing.Image.FromFile(imageFiles[0]);

                imageIcon = new cImageName(imageFiles[0], img, tmpImage);
            }
            
            if (imageIcon != null)
            {
                // The preview box gets the resized bitmap, but the label reads Image.Size, so it
                // reports the file's real pixel size, such as "{Width=800, Height=600}".
                pictureWebIcon.Image = (Image)imageIcon.ResizeBitmap(265, 265);
                labelWebIconSize.Text = imageIcon.Image.Size.ToString();
            }


            // Load Medium..
            imageFiles = System.IO.Directory.GetFiles(cCompany.WebImageFolderMedium, fileName, SearchOption.TopDirectoryOnly);

            if (imageFiles.Length != 0)
            {
                // Assumes array only returns 1 file..
                byte[] tmpImage = System.IO.File.ReadAllBytes(imageFiles[0]);
                System.Drawing.Image img = System.Drawing.Image.FromFile(imageFiles[0]);

                imageMedium = new cImageName(imageFiles[0], img, tmpImage);
            }

            if (imageMedium != null)
            {
                // Same display step as the icon, using the medium image.
                pictureWebMedium.Image = (Image)imageMedium.ResizeBitmap(265, 265);
                labelWebMediumSize.Text = imageMedium.Image.Size.ToString();
            }


            // Load Large..
            imageFiles = System.IO.Directory.GetFiles(cCompany.WebImageFolderLarge, fileName, SearchOption.TopDirectoryOnly);

            if (imageFiles.Length != 0)
            {
                // Assumes array only returns 1 file..
                byte[] tmpImage = System.IO.File.ReadAllBytes(imageFiles[0]);
                System.Drawing.Image img = System.Drawing.Image.FromFile(imageFiles[0]);

                imageLarge = new cImageName(imageFiles[0], img, tmpImage);
            }

            if (imageLarge != null)
            {
                // Same display step as the icon, using the large image.
                pictureWebLarge.Image = (Image)imageLarge.ResizeBitmap(265, 265);
                labelWebLargeSize.Text = imageLarge.Image.Size.ToString();
            }
        }
        #endregion Load Web Images

        #region LoadInvWebPriceLevels
        /// <summary>
        /// Runs four queries for the current company and web item, skipping rows flagged Deleted:
        /// price levels, then manufacturer, category and department mappings, told apart by their
        /// MappingType text. Each result replaces the contents of its list. The Id of every loaded
        /// mapping is also collected into a freshly created ArrayList per mapping type.
        /// </summary>
        private void LoadInvWebPriceLevels()
        {
            // Load Price Levels..
            var rq = new RdbQuery(typeof(Model.InvWebPriceLevel));
            rq.AddClause(Model.InvWebPriceLevelDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            rq.AddClause(Model.InvWebPriceLevelDataRow.InvWebFieldIdEntityColumn, EntityQueryOp.EQ, mWebItem.Id);
            rq.AddClause(Model.InvWebPriceLevelDataRow.DeletedEntityColumn, EntityQueryOp.EQ, false);
            mInvWebPriceLevel.ReplaceRange(mPersMgr.GetEntities<Model.InvWebPriceLevel>(rq));

            // Find Used/Unused In Drop Down..
            foreach (Model.InvWebPriceLevel vLevel in mInvWebPriceLevel)
            {
                try
                {
                    // Levels are matched only by exact Name, and only the first match is used. Any
                    // exception inside this block is ignored, so that level stays in the unused
                    // lists.
                    Predicate<cWebCustomerLevel> macthLevel = delegate(cWebCustomerLevel pLevel)
                    {
                        return ((pLevel.Name == vLevel.Name) ? true : false);
                    };

                    List<cWebCustomerLevel> tmpLevel = mCustomerLevel.FindAll(macthLevel);

                    if (tmpLevel.Count > 0)
                    {
                        // A level that already has a price row is dropped from both the object
                        // list and the name list, so those lists end up holding only levels the
                        // item has not priced yet.
                        if (mCustomerLevelUnused.Contains(tmpLevel[0])) mCustomerLevelUnused.Remove(tmpLevel[0]);
                        if (custLevelAvail.Contains(tmpLevel[0].Name)) custLevelAvail.Remove(tmpLevel[0].Name);
                    }
                }
                catch { }
            }


            // Load Manufacturer Mapping..
            rq = new RdbQuery(typeof(Model.InvWebMapping));
            rq.AddClause(Model.InvWebMappingDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            rq.AddClause(Model.InvWebMappingDataRow.InvWebFieldIdEntityColumn, EntityQueryOp.EQ, mWebItem.Id);
            rq.AddClause(Model.InvWebMappingDataRow.MappingTypeEntityColumn, EntityQueryOp.EQ, "Manufacturer");
            rq.AddClause(Model.InvWebMappingDataRow.DeletedEntityColumn, EntityQueryOp.EQ, false);
            mInvWebManufacturer.ReplaceRange(mPersMgr.GetEntities<Model.InvWebMapping>(rq));
            // Recreated on every load and seeded with the Id of every manufacturer mapping just
            // loaded.
            manuChanged = new ArrayList();
            foreach (Model.InvWebMapping mapping in mInvWebManufacturer)
            {
                manuChanged.Add(mapping.Id);
            }




            // Load Category Mapping..
            rq = new RdbQuery(typeof(Model.InvWebMapping));
            rq.AddClause(Model.InvWebMappingDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            rq.AddClause(Model.InvWebMappingDataRow.InvWebFieldIdEntityColumn, EntityQueryOp.EQ, mWebItem.Id);
            rq.AddClause(Model.InvWebMappingDataRow.MappingTypeEntityColumn, EntityQueryOp.EQ, "Category");
            rq.AddClause(Model.InvWebMappingDataRow.DeletedEntityColumn, EntityQueryOp.EQ, false);
            mInvWebCategory.ReplaceRange(mPersMgr.GetEntities<Model.InvWebMapping>(rq));
            catgChanged = new ArrayList();
            foreach (Model.InvWebMapping mapping in mInvWebCategory)
            {
                catgChanged.Add(mapping.Id);
            }






            // Load Department Mapping..
            rq = new RdbQuery(typeof(Model.InvWebMapping));
            rq.AddClause(Model.InvWebMappingDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            rq.AddClause(Model.InvWebMappingDataRow.InvWebFieldIdEntityColumn, EntityQueryOp.EQ, mWebItem.Id);
            // Department mappings are stored under the MappingType "Section", the same literal
            // buttonAddItems_Click uses when it creates one.
            rq.AddClause(Model.InvWebMappingDataRow.MappingTypeEntityColumn, EntityQueryOp.EQ, "Section");
            rq.AddClause(Model.InvWebMappingDataRow.DeletedEntityColumn, EntityQueryOp.EQ, false);
            mInvWebDepartment.ReplaceRange(mPersMgr.GetEntities<Model.InvWebMapping>(rq));
            deptChanged = new ArrayList();
            foreach (Model.InvWebMapping mapping in mInvWebDepartment)
            {
                deptChanged.Add(mapping.Id);
            }
        }
        #endregion LoadInvWebPriceLevels


        #region FindSizes
        /// <summary>
        /// Splits the size text box on commas and appends each trimmed piece to mSizes without
        /// clearing it first. Example: "S, M ,L" adds "S", "M" and "L". "S,,M" adds "S", "" and
        /// "M". A trailing comma adds nothing extra, because the remainder becomes "" and the loop
        /// stops. A null Text throws inside the try, which leaves mSizes unchanged.
        /// </summary>
        private void FindSizes()
        {
            string sizes;
            string size;
            int i;

            try
            {
                sizes = mWebSize_TE.Text;

                while(sizes.Length > 0)
                {
                    i = sizes.IndexOf(",");

                    if (i >= 0)
                    {
                        size = sizes.Substring(0, i);   // If it finds "," - split..
                        sizes = sizes.Remove(0, i + 1); // Remove upto comma..

                        mSizes.Add(size.Trim());
                    }
                    else
                    {
                        mSizes.Add(sizes.Trim());
                        sizes = "";
                    }
                }
            }
            catch { }
        }
        #endregion FindSizes

        #region FindColors
        /// <summary>
        /// Same comma-splitting rules as FindSizes, applied to the colour text box and appended to
        /// mColors.
        /// </summary>
        private void FindColors()
        {
            string colors;
            string color;
            int i;

            try
            {
                colors = mWebColor_TE.Text;

                while (colors.Length > 0)
                {
                    i = colors.IndexOf(",");

                    if (i >= 0)
                    {
                        color = colors.Substring(0, i);     // If it finds "," - split..
                        colors = colors.Remove(0, i + 1);   // Remove upto comma..

                        mColors.Add(color.Trim());
                    }
                    else
                    {
                        mColors.Add(colors.Trim());
                        colors = "";
                    }
                }
            }
            catch { }
        }
        #endregion FindColors

        #region LoadAssignedInventory
        /// <summary>
        /// Loads every inventory row in the current company whose InvWebFieldId equals this web
        /// item's Id. The saved grid layout is restored afterwards, so the grid has its data and
        /// columns when the layout is applied.
        /// </summary>
        private void LoadAssignedInventory()
        {
            var rq = new RdbQuery(typeof(Model.Inventory));
            rq.AddClause(cPersistenceHelper.CompanyCodeClause);
            rq.AddClause(Model.InventoryDataRow.InvWebFieldIdEntityColumn, EntityQueryOp.EQ, mWebItem.Id);
            mInventory.ReplaceRange(mPersMgr.GetEntities<Model.Inventory>(rq));

            //saved columns of grid layout.
            RestoreSavedLayout();
        }
        #endregion LoadAssignedInventory

        #region SetupWebManufacturerLUP
        /// <summary>
        /// Binds the manufacturer lookup to mManufacturerBS, showing Name and storing Id as the
        /// edit value. Each call appends two more columns to the lookup's column list.
        /// </summary>
        private void SetupWebManufacturerLUP()
        {
            // Manufacturer Drop Down..
            mManufacturer_LUP.Properties.DataSource = mManufacturerBS;
            mManufacturer_LUP.Properties.DisplayMember = "Name";
            mManufacturer_LUP.Properties.ValueMember = "Id";

            LookUpColumnInfo col1 = new LookUpColumnInfo("Id");
            LookUpColumnInfo col2 = new LookUpColumnInfo("Name");
            
            mManufacturer_LUP.Properties.Columns.Add(col1);
            mManufacturer_LUP.Properties.Columns.Add(col2);
        }
        #endregion SetupWebManufacturerLUP



        #region SaveCurrentLayout
        /// <summary>
        /// Clearing every column filter before saving means the stored layout carries no active
        /// filter, so rows are not hidden the next time the form opens.
        /// </summary>
        public void SaveCurrentLayout()
        {
            #region Remove all filters in the grids
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in mInventoryGV.Columns)
            {
                col.ClearFilter();
            }
            #endregion

            #region Capture the grid layout changes to a byte array and save to the FormLayouts, which saves to user.config
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                mInventoryGV.SaveLayoutToStream(ms);

                byte[] buffer = ms.ToArray();
                // The bytes go into the FormLayouts settings property, and Save() writes the
                // settings to disk.
                FormLayouts.Default.WebItemEdit_Inv = buffer;
                FormLayouts.Default.Save();
            }
            #endregion
        }
        #endregion

        #region RestoreSavedLayout
        /// <summary>
        /// Restores the inventory grid layout from the saved settings bytes. A null buffer makes
        /// the MemoryStream constructor throw, which the outer catch ignores. An empty buffer skips
        /// the restore. In both cases the grid keeps its designer layout.
        /// </summary>
        private void RestoreSavedLayout()
        {
            try
            {
                #region Get the byte array from FormLayouts.WebItemEdit_Inv and convert to an in-memory stream that can be read into the corresponding grid
                byte[] buffer;

                buffer = FormLayouts.Default.WebItemEdit_Inv as byte[];

                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
                {
                    if (ms.Length > 0)
                    {
                        // Captures the layout the grid has right now, before any column is hidden,
                        // so there is a fallback if the saved bytes cannot be read.
                        System.IO.MemoryStream designLayout = new System.IO.MemoryStream();
                        mInventoryGV.SaveLayoutToStream(designLayout);
                        #region Set all columns to Visible=False and restore the user layout
                        foreach(DevExpress.XtraGrid.Columns.GridColumn col in mInventoryGV.Columns)
                        {
                            // Hiding every column first means any column missing from the saved
                            // layout stays hidden instead of keeping its designer visibility.
                            col.Visible = false;
                        }
                        
                        try
                        {
                            mInventoryGV.RestoreLayoutFromStream(ms);
                        }
                        catch
                        {
                            // SaveLayoutToStream left the position at the end of the stream, so it
                            // must be rewound or the fallback restore would read nothing.
                            designLayout.Seek(0, System.IO.SeekOrigin.Begin);
                            mInventoryGV.RestoreLayoutFromStream(designLayout);
                        }
                        #endregion
                    }
                }
                #endregion
            }
            catch { }
        }
        #endregion



        // Button Events..
        #region Button Clicks

            // Close..
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

            // Save..
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // CheckRequiredFields returns true when a required field is missing, so true here
            // blocks the save.
            if (CheckRequiredFields())
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Required fields cannot be blank.");
            }
            else
            {
                // Web fields are copied first and the inventory links second. Both must run before
                // the RowState check and the final save, so those see every change.
                UpdateWebFields();

                UpdateInventoryLinks();



                #region Check for any column field changes, when saved, and store data..
                // Used for then creating xShopImportError..

                if (mWebItem.RowState == System.Data.DataRowState.Modified)
                {
                    // Set Unchanged Variables..
                    long webId = mWebItem.Id;


                    // For a modified web item, compares each column's current and original values
                    // as text. When one differs, a cEntityChange holding the column name and the
                    // old value is added under the web item's Id. Because of the ContainsKey
                    // check, only one entry is kept per Id. Example: if Name and Price both
                    // changed and Name comes first in the table, only Name is recorded, and an
                    // entry left by an earlier save is not replaced.
                    DataColumnCollection cols = mWebItem.Table.Columns;

                    foreach (DataColumn col in cols)
                    {
                        string name = col.ColumnName;

                        try
                        {
                            // Store Unchanged..
                            object newObj = mWebItem[name, DataRowVersion.Current];
                            object oldObj = mWebItem[name, DataRowVersion.Original];

                            // The values are compared as strings from cConvert.ToString, so values
                            // that convert to the same text count as unchanged.
                            string aNew = cConvert.ToString(newObj);
                            string aOld = cConvert.ToString(oldObj);
                            
                            if (aNew != aOld)
                            {
                                // Build Field Update Dictionary..
                                cEntityChange fieldChange = new cEntityChange(name, oldObj);
                                if (!xWebItemsUC._timerUpdateDictionary.ContainsKey(webId))
                                    xWebItemsUC._timerUpdateDictionary.Add(webId, fieldChange);
                            }
                        }
                        catch { }
                    }
                }
                #endregion
      
                // Commits every pending change held by mPersMgr, including inventory links and any
                // mapping rows created by the add button, then closes the form.
                cPersistenceHelper.SaveAllChanges_General(mPersMgr, 5);
                this.Close();
            }
        }

            // Add Items..
        private void buttonAddItems_Click(object sender, EventArgs e)
        {
            // xMainForm.webItemId holds this item's Id only while the selection dialog is open,
            // and is set back to null at the end of the handler.
            xMainForm.webItemId = mWebItem.Id;
            // A null result, for example when nothing is returned from the dialog, skips all of
            // the work below.
            ArrayList items = xInvSelectMulti.ShowForm(mPersMgr);

            if (items != null)
            {
                foreach (Model.Inventory item in items)
                {
                    mInventory.Add(item);
                    mInventoryToAdd.Add(item);

                    // Re-adding an item whose removal is still pending cancels that removal, so
                    // the item is not unlinked at save time.
                    if (mInventoryToRemove.Contains(item)) mInventoryToRemove.Remove(item);

                    // Sizes..
                    string aSize = item.Size;
                    if (!mSizes.Contains(aSize)) mSizes.Add(aSize);

                    // Colors..
                    string aColor = item.Attribute;
                    if (!mColors.Contains(aColor)) mColors.Add(aColor);
                }

                // Links are written to the new items right away, so their InvWebFieldId is set
                // before the save.
                UpdateInventoryLinks();
                
                if (items.Count > 0)
                {
                    try
                    {
                        #region Import Web Name, Item Sku with first item..
                        // mInventory[0] is the first row in the whole list, so when items were
                        // already linked it is an existing item, not the first one just selected.
                        Model.Inventory item = mInventory[0];

                        // Only assign if blank
                        if (mWebName_TE.Text == "") mWebName_TE.Text = item.Description;
                        if (mWebSku_TE.Text == "") mWebSku_TE.Text = item.Sku;


                        mWebPrice_TE.Text = cConvert.ToString(item.Price);
                        #endregion


                        #region Manufacturer Mapping When Blank
                        // A manufacturer mapping is created only when the item has none, by
                        // matching the trimmed vendor name against trimmed manufacturer names. If
                        // nothing matches, Find returns null and tmpMan.Id throws, and the catch
                        // leaves the item without a mapping.
                        if (mInvWebManufacturer.Count == 0)
                        {
                            // Link Catgeory And Manufacturer to WebItem
                            try
                            {
                                string mappingName = item.VendorName.Trim();

                                Predicate<cWebManufacturer> macthMapping = delegate(cWebManufacturer pMapping)
                                {
                                    return ((pMapping.Name.Trim() == mappingName) ? true : false);
                                };

                                cWebManufacturer tmpMan = mManufacturer.Find(macthMapping);

                                Model.InvWebMapping newMapping = Model.InvWebMapping.Create(mPersMgr, cCompany.CompanyCode, mWebItem.Id, cConvert.ToInt64Var(tmpMan.Id), tmpMan.GUID, "Manufacturer", tmpMan.Name);
                                mInvWebManufacturer.Add(newMapping);

                                mInvWebManufacturerGV.RefreshData();
                            }
                            catch { }
                        }
                        #endregion


                        #region Category Mapping When Blank
                        // Check how empty mapping table first..
                        if ((mInvWebCategory.Count == 0) & (item.DepartmentCode != null))
                        {
                            // The category mapping is looked up by the inventory item's
                            // DepartmentName in mCategory. The same null-on-no-match path applies
                            // here.
                            try
                            {
                                string mappingName = item.DepartmentName;

                                Predicate<cWebCategory> macthMapping = delegate(cWebCategory pMapping)
                                {
                                    return ((pMapping.Name.Trim() == mappingName) ? true : false);
                                };

                                cWebCategory tmpCatg = mCategory.Find(macthMapping);

                                Model.InvWebMapping newMapping = Model.InvWebMapping.Create(mPersMgr, cCompany.CompanyCode, mWebItem.Id, cConvert.ToInt64Var(tmpCatg.Id), tmpCatg.GUID, "Category", tmpCatg.Name);
                                mInvWebCategory.Add(newMapping);

                                mInvWebCategoryGV.RefreshData();
                            }
                            catch { }
                        }
                        #endregion

                        #region Department Mapping - Link When Blank
                        // Check how empty mapping table first..
                        if ((mInvWebDepartment.Count == 0) & (item.CategoryCode != null))
                        {
                            // Link Section And Department to WebItem
                            try
                            {
                                // The Section mapping is looked up by the inventory item's
                                // CategoryName in mDepartment.
                                string mappingName = item.CategoryName;

                                Predicate<cWebSection> macthMapping = delegate(cWebSection pMapping)
                                {
                                    return ((pMapping.Name.Trim() == mappingName) ? true : false);
                                };

                                cWebSection tmpSect = mDepartment.Find(macthMapping);

                                Model.InvWebMapping newMapping = Model.InvWebMapping.Create(mPersMgr, cCompany.CompanyCode, mWebItem.Id, cConvert.ToInt64Var(tmpSect.Id), tmpSect.GUID, "Section", tmpSect.Name);
                                mInvWebDepartment.Add(newMapping);

                                mInvWebCategoryGV.RefreshData();
                            }
                            catch { }
                        }
                        #endregion 

                        // Reloads the images under the SKU box's current text, which may have just
                        // been filled from the first item.
                        LoadWebImages(mWebSku_TE.Text.Trim());
                    }
                    catch { }

                    // These two calls sit outside the inner try, so sizes and colours are rebuilt
                    // from all linked inventory even if a mapping step failed.
                    ValidateSizes();
                    ValidateColors();
                }
            }

            xMainForm.webItemId = null;
        }

            // Remove Item..
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // The focused row handle is converted to a data source index, so the right item is
            // picked even when the grid is sorted or filtered. If no row is focused, the lookup
            // throws and the catch leaves everything unchanged.
            if (mInventory.Count > 0)
            {
                try
                {
                    Model.Inventory vItem = mInventory[mInventoryGV.GetDataSourceRowIndex(mInventoryGV.FocusedRowHandle)];

                    mInventory.Remove(vItem);
                    mInventoryToAdd.Remove(vItem);
                    // The item moves from the pending-add list to the pending-remove list, and its
                    // link is cleared at once, not only at save.
                    mInventoryToRemove.Add(vItem);

                    vItem.InvWebFieldId = null;


                    #region Remove Size/Color If Not Other Items..

                    // First Refresh Sizes for items being deleted..
                    // Update Size Array..
                    string aSize = vItem.Size;
                    // Matches other items with the same size, comparing by ItemNum so the removed
                    // item itself is never counted.
                    Predicate<Model.Inventory> macthSize = delegate(Model.Inventory pItem)
                    {
                        if (pItem.Size == aSize)
                            if (pItem.ItemNum != vItem.ItemNum) return true;
                        return false;
                    };

                    List<Model.Inventory> tmpSize = mInventory.FindAll(macthSize);
                    // The size is dropped only when no remaining item uses it. ValidateSizes then
                    // rebuilds the list from mInventory anyway.
                    if (tmpSize.Count == 0) if (mSizes.Contains(aSize)) mSizes.Remove(aSize);

                    // Update Color Array..
                    string aColor = vItem.Attribute;
                    Predicate<Model.Inventory> macthColor = delegate(Model.Inventory pItem)
                    {
                        if (pItem.Attribute == aColor)
                            if (pItem.ItemNum != vItem.ItemNum) return true;
                        return false;
                    };

                    List<Model.Inventory> tmpColor = mInventory.FindAll(macthColor);
                    if (tmpColor.Count == 0) if (mColors.Contains(aColor)) mColors.Remove(aColor);

                    ValidateSizes();
                    ValidateColors();
                    #endregion Remove Size/Color If Not Other Items..
                }
                catch { }
            }
        }
        #endregion Button Clicks


        // Check Required Fields..
        #region CheckRequiredFields
        private bool CheckRequiredFields()
        {
            // Only the web name is required; an empty string counts as missing.
            if (mWebName_TE.Text == "") return true;

            return false;
        }
        #endregion CheckRequiredFields



        #region Update Web Items Inv
        // Invoices
        private void UpdateInventoryLinks()
        {
            // Update Added List..
            foreach (Model.Inventory item in mInventoryToAdd)
            {
                // Both lists keep their items after this runs, so every call reapplies all pending
                // links and unlinks.
                item.InvWebFieldId = mWebItem.Id;
            }


            // Update Removed List..
            foreach (Model.Inventory item in mInventoryToRemove)
            {
                item.InvWebFieldId = null;
            }
        }

        // Sizes..
        private void UpdateSizes()
        {
            // Joins the sizes with ", ", so ["S","M"] becomes "S, M", which FindSizes can split
            // back into the same values.
            string sizes = "";

            foreach (string size in mSizes)
            {
                if (sizes != "") sizes += ", ";

                sizes += size;
            }

            mWebSize_TE.Text = sizes;
        }

        // Colors..
        private void UpdateColors()
        {
            string colors = "";

            foreach (string color in mColors)
            {
                if (colors != "") colors += ", ";

                colors += color;
            }

            mWebColor_TE.Text = colors;
        }

        // Validate Sizes..
        private void ValidateSizes()
        {
            // Rebuilds mSizes as the distinct sizes of the linked inventory, in order of first
            // appearance, then writes them to the text box.
            mSizes.Clear();

            foreach (Model.Inventory item in mInventory)
            {
                if (!mSizes.Contains(item.Size)) mSizes.Add(item.Size);
            }

            UpdateSizes();
        }

        // Validate Colors..
        private void ValidateColors()
        {
            // Same rebuild as ValidateSizes, using each item's Attribute as its colour.
            mColors.Clear();

            foreach (Model.Inventory item in mInventory)
            {
                if (!mColors.Contains(item.Attribute)) mColors.Add(item.Attribute);
            }

            UpdateColors();
        }
        #endregion Update Web Items Inv
    }
}
