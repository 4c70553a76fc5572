using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Model;
using WebOrderModule.Api2Cart;
using WebOrderModule.Helper_Classes;
using WebOrderModule.Settings;

namespace WebOrderModule
{
    /// <summary>
    /// Web Items tab: the company's web items (InvWebField) in a grid, the item editor, the
    /// dialogs that act on all web items, and the timed push of items saved in the editor.
    /// </summary>
    public partial class xWebItemsUC : XtraUserControl
    {
        /// <summary>
        /// Filled by xWebItemEdit's Save (one entry per saved web item id); timerUpdate sends the
        /// recorded items to the web store and removes their entries.
        /// </summary>
        public static Dictionary<long, cEntityChange> _timerUpdateDictionary = new Dictionary<long, cEntityChange>();

        private PersistenceManager mPersMgr;
        private EntityList<InvWebField> mInvWebFields;
        private bool mSending = false;

        public xWebItemsUC(PersistenceManager pPersMgr)
        {
            InitializeComponent();
            mPersMgr = pPersMgr;
            mInvWebFields = new EntityList<InvWebField>();
            mInvWebFieldBS.DataSource = mInvWebFields;
            RestoreSavedLayout();
        }

        public void LoadData()
        {
            RdbQuery q = new RdbQuery(typeof(InvWebField));
            q.AddClause(cPersistenceHelper.CompanyCodeClause);
            mInvWebFields.ReplaceRange(mPersMgr.GetEntities<InvWebField>(q));

            string apiName = cProgramSetting.WebApiName;
            // The site settings exist only for Api2Cart; the quantity push only when it is enabled.
            mMultiSiteButton.Enabled = apiName == "Api2Cart";
            mQtyUpdateButton.Enabled = WsiSettings.Default.EnableUpdateQtyQuery | WsiSettings.Default.a2cUpdateQty;
            gridView1.RefreshData();
        }

        private InvWebField FocusedItem()
        {
            int i = gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle);
            if (i < 0 || i >= mInvWebFields.Count) return null;
            return mInvWebFields[i];
        }

        private void mEditButton_Click(object sender, EventArgs e)
        {
            InvWebField item = FocusedItem();
            if (item == null) return;
            xWebItemEdit.ShowForm(mPersMgr, item);
            LoadData();
        }

        private void mNewButton_Click(object sender, EventArgs e)
        {
            xWebItemEdit.ShowForm(mPersMgr, null);
            LoadData();
        }

        private void mMultiSiteButton_Click(object sender, EventArgs e)
        {
            SetSiteFlags(xApi2CartMultiSiteSet.ShowForm(mPersMgr));
        }

        /// <summary>
        /// Sets the sites' enabled flags on every visible web item, sends each to the sites (a site switched
        /// off gets quantity 0) and saves the items with the product ids of sites that added them. An empty
        /// list means the dialog was closed without saving.
        /// </summary>
        private void SetSiteFlags(List<a2cProductId2> sites)
        {
            if (sites == null || sites.Count == 0) return;

            EntityList<InvWebField> changed = new EntityList<InvWebField>();
            for (int index = 0; index < gridView1.RowCount; index++)
            {
                int handle = gridView1.GetVisibleRowHandle(index);
                if (handle < 0) continue;
                int i = gridView1.GetDataSourceRowIndex(handle);
                if (i < 0 || i >= mInvWebFields.Count) continue;
                InvWebField item = mInvWebFields[i];
                // Each item keeps its product ids; only the enabled flag per site is set.
                List<a2cProductId2> itemSites = cInvWebField.Api2CartProdIds_load(mPersMgr, item);
                foreach (a2cProductId2 site in sites)
                {
                    a2cProductId2 found = itemSites.Find(s => s.store_key == site.store_key);
                    if (found != null) found.isEnabled = site.isEnabled;
                    else itemSites.Add(site);
                }
                cInvWebField.Api2CartProdIds_set(item, itemSites);
                changed.Add(item);
            }
            foreach (InvWebField item in changed)
                a2cInterface.UpdateProduct(mPersMgr, item, new a2cProductUpdate(item.WebId) { inactive = item.Inactive == true }, false);
            if (changed.Count > 0) cPersistenceHelper.SaveAllChanges_General(mPersMgr, changed, 5);
            LoadData();
        }

        private void mQtyUpdateButton_Click(object sender, EventArgs e)
        {
            xWebInvQtyUpdate.ShowForm(mPersMgr);
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            if (mSending || _timerUpdateDictionary.Count == 0) return;
            mSending = true;
            try
            {
                SendWebItemChanges();
            }
            finally
            {
                mSending = false;
            }
        }

        /// <summary>
        /// Sends the web items recorded by xWebItemEdit to the store named in the settings and
        /// clears their entries, so the next save of an item is recorded again.
        /// </summary>
        private void SendWebItemChanges()
        {
            EntityList<InvWebField> items = new EntityList<InvWebField>();
            foreach (long id in new List<long>(_timerUpdateDictionary.Keys))
            {
                _timerUpdateDictionary.Remove(id);
                InvWebField item = cInvWebField.getSingle(mPersMgr, id);
                if (item != null) items.Add(item);
            }
            if (items.Count == 0) return;

            try
            {
                string apiName = cProgramSetting.WebApiName;
                if (apiName == "Api2Cart")
                {
                    if (WsiSettings.Default.a2cPullFromWebsiteOnly) return;
                    foreach (InvWebField item in items)
                    {
                        a2cProductUpdate pRow = new a2cProductUpdate(item.WebId);
                        pRow.inactive = item.Inactive == true;
                        if (item.Inactive != true)
                        {
                            pRow.name = item.WebName;
                            pRow.price = item.WebPrice;
                            pRow.description = item.WebDescription;
                            pRow.short_description = item.Summary;
                        }
                        a2cInterface.UpdateProduct(mPersMgr, item, pRow, false);
                    }
                }
                else if (apiName == "AspDotNetStorefront")
                {
                    string xml = new cWsiXmlBuilder().BuildProductUpdateMultiXml(mPersMgr, items);
                    WSI.AspDotNetStorefrontImportWebService wsiSvc = new WSI.AspDotNetStorefrontImportWebService();
                    cWsi.DoItUsernamePwd(wsiSvc, WsiSettings.Default.Username, WsiSettings.Default.HashedPassword, xml);
                }
            }
            catch (Exception ex)
            {
                cDebug.log_ExMessage(ex, "xWebItemsUC.SendWebItemChanges");
            }
        }

        public void SaveCurrentLayout()
        {
            // Filters are not kept in the saved layout.
            foreach (GridColumn gc in gridView1.Columns)
            {
                gc.ClearFilter();
            }
            MemoryStream stream = new MemoryStream();
            gridView1.SaveLayoutToStream(stream);
            FormLayouts.Default.WebItemList = stream.ToArray();
            FormLayouts.Default.Save();
        }

        private void RestoreSavedLayout()
        {
            try
            {
                // No saved layout (null) throws here and the designer layout stays.
                MemoryStream stream = new MemoryStream(FormLayouts.Default.WebItemList as byte[]);
                if (stream.Length > 0)
                {
                    MemoryStream designLayout = new MemoryStream();
                    gridView1.SaveLayoutToStream(designLayout);
                    foreach (GridColumn gc in gridView1.Columns)
                    {
                        gc.Visible = false;
                    }
                    try
                    {
                        gridView1.RestoreLayoutFromStream(stream);
                    }
                    catch
                    {
                        designLayout.Seek(0, SeekOrigin.Begin);
                        gridView1.RestoreLayoutFromStream(designLayout);
                    }
                }
            }
            catch { }
        }
    }
}

namespace WebOrderModule.Settings
{
    public sealed partial class FormLayouts
    {
        /// <summary>Layout of the Web Items tab's grid (xWebItemsUC).</summary>
        [System.Configuration.UserScopedSetting]
        public byte[] WebItemList { get { return (byte[])this["WebItemList"]; } set { this["WebItemList"] = value; } }
    }
}
