/*
 * Shows a modal dialog for editing one web store item (an InvWebField entity) together with its
 * linked inventory, extended price levels and manufacturer, category and department mappings.
 * ShowForm builds the form with a persistence manager and an item, shows it modally and disposes
 * it. On Load the form reads the configured web API name, hides the tabs and flags that the API
 * does not use, builds empty bound lists and fills the lookup lists from custom settings, and
 * creates a new item when none was passed. It then loads the API-specific site integration list,
 * copies the item's fields into the controls and loads the related data. The order in Load
 * matters: the lists must exist before anything fills them, and mWebItem must be non-null before
 * any method reads from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using System.IO;
using Model;
using System.Collections;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using System.Web.Services.Protocols;
using WebOrderModule.Helper_Classes;
using Newtonsoft.Json;
using DevExpress.XtraRichEdit;
using WebOrderModule.Api2Cart;
using WebOrderModule.Settings;

namespace WebOrderModule
{
    public partial class xWebItemEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Persistence manager passed in by the caller; used to create a new item and to load the
        /// Api2Cart product IDs for this item.
        /// </summary>
        PersistenceManager mPersMgr = null;
        /// <summary>
        /// Item being edited; null when the caller opens the form for a new item, in which case
        /// Load replaces it with a newly created entity before any field is read.
        /// </summary>
        InvWebField mWebItem = null;
        /// <summary>
        /// Inventory rows shown in the inventory grid; created empty and set as the data source of
        /// mInventoryBS in ConfigureBindingSources.
        /// </summary>
        EntityList<Inventory> mInventory;
        /// <summary>
        /// Created empty in ConfigureBindingSources and kept apart from the bound mInventory list,
        /// so these rows do not appear in the grid.
        /// </summary>
        EntityList<Inventory> mInventoryToAdd;
        EntityList<Inventory> mInventoryToRemove;
        /// <summary>
        /// Extended price level rows, bound through mInvWebPriceLevelBS; the tab that shows them is
        /// hidden when the API is Api2Cart.
        /// </summary>
        EntityList<InvWebPriceLevel> mInvWebPriceLevel;
        /// <summary>
        /// Manufacturer, category and department mapping lists, each bound to its own grid through
        /// a binding source set in ConfigureBindingSources.
        /// </summary>
        EntityList<InvWebMapping> mInvWebManufacturer;
        EntityList<InvWebMapping> mInvWebCategory;
        EntityList<InvWebMapping> mInvWebDepartment;
        ArrayList mSizes;
        ArrayList mColors;
        string manufacturerIdOld = "";
        ArrayList deptChanged;
        ArrayList catgChanged;
        ArrayList manuChanged;
        /// <summary>
        /// Manufacturers, categories and departments copied from custom settings; these lists feed
        /// the lookup binding sources.
        /// </summary>
        List<WebOrderModule.Helper_Classes.cWebManufacturer> mManufacturer;
        List<cWebCategory> mCategory;
        List<cWebSection> mDepartment;
        /// <summary>
        /// All customer levels from settings; mCustomerLevelUnused starts with the same objects and
        /// custLevelAvail holds their names, so all three have the same count after
        /// ConfigureBindingSources.
        /// </summary>
        List<cWebCustomerLevel> mCustomerLevel;
        List<cWebCustomerLevel> mCustomerLevelUnused;
        List<cPriceLevelId> mPriceLevelList;
        List<String> custLevelAvail;
        /// <summary>
        /// Per-store product ID rows for the item; loaded from the persistence manager for Api2Cart
        /// and an empty list otherwise, so it is not null once Load has run.
        /// </summary>
        List<WebOrderModule.Api2Cart.a2cProductId2> siteIntegration;
        DataView clone = null;
        cImageName imageIcon = null;
        cImageName imageMedium = null;
        cImageName imageLarge = null;

        /// <summary>
        /// Summary editor control, built in code in LoadWebFields rather than in the designer and
        /// docked into pageWebSummary.
        /// </summary>
        WebOrderModule.WebItemForms.xWebDescripUC webSummary;
        string summaryHtml;

        #region Controls
        /// <summary>
        /// Designer container for components; the fields in this region are created by
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraRichEdit.UI.FontBar fontBar1;
        private DevExpress.XtraRichEdit.UI.ChangeFontNameItem changeFontNameItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit repositoryItemFontEdit1;
        private DevExpress.XtraRichEdit.UI.ChangeFontSizeItem changeFontSizeItem1;
        private DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit repositoryItemRichEditFontSizeEdit1;
        private DevExpress.XtraRichEdit.UI.ChangeFontColorItem changeFontColorItem1;
        private DevExpress.XtraRichEdit.UI.ChangeFontBackColorItem changeFontBackColorItem1;
        private DevExpress.XtraRichEdit.UI.ToggleFontBoldItem toggleFontBoldItem1;
        private DevExpress.XtraRichEdit.UI.ToggleFontItalicItem toggleFontItalicItem1;
        private DevExpress.XtraRichEdit.UI.ToggleFontUnderlineItem toggleFontUnderlineItem1;
        private DevExpress.XtraRichEdit.UI.ToggleFontDoubleUnderlineItem toggleFontDoubleUnderlineItem1;
        private DevExpress.XtraRichEdit.UI.ToggleFontStrikeoutItem toggleFontStrikeoutItem1;
        private DevExpress.XtraRichEdit.UI.ToggleFontDoubleStrikeoutItem toggleFontDoubleStrikeoutItem1;
        private DevExpress.XtraRichEdit.UI.ToggleFontSuperscriptItem toggleFontSuperscriptItem1;
        private DevExpress.XtraRichEdit.UI.ToggleFontSubscriptItem toggleFontSubscriptItem1;
        private DevExpress.XtraRichEdit.UI.FontSizeIncreaseItem fontSizeIncreaseItem1;
        private DevExpress.XtraRichEdit.UI.FontSizeDecreaseItem fontSizeDecreaseItem1;
        private DevExpress.XtraRichEdit.UI.ShowFontFormItem showFontFormItem1;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraRichEdit.UI.ParagraphBar paragraphBar1;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentLeftItem toggleParagraphAlignmentLeftItem1;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentCenterItem toggleParagraphAlignmentCenterItem1;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentRightItem toggleParagraphAlignmentRightItem1;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentJustifyItem toggleParagraphAlignmentJustifyItem1;
        private DevExpress.XtraRichEdit.UI.ToggleNumberingListItem toggleNumberingListItem1;
        private DevExpress.XtraRichEdit.UI.ToggleBulletedListItem toggleBulletedListItem1;
        private DevExpress.XtraRichEdit.UI.ToggleMultiLevelListItem toggleMultiLevelListItem1;
        private DevExpress.XtraRichEdit.UI.DecreaseIndentItem decreaseIndentItem1;
        private DevExpress.XtraRichEdit.UI.IncreaseIndentItem increaseIndentItem1;
        private DevExpress.XtraRichEdit.UI.ToggleShowWhitespaceItem toggleShowWhitespaceItem1;
        private DevExpress.XtraRichEdit.UI.ShowParagraphFormItem showParagraphFormItem1;
        private DevExpress.XtraRichEdit.UI.ClipboardBar clipboardBar1;
        private DevExpress.XtraRichEdit.UI.CutItem cutItem1;
        private DevExpress.XtraRichEdit.UI.CopyItem copyItem1;
        private DevExpress.XtraRichEdit.UI.PasteItem pasteItem1;
        private DevExpress.XtraRichEdit.UI.FontBar fontBar2;
        private DevExpress.XtraRichEdit.UI.ChangeFontNameItem changeFontNameItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit repositoryItemFontEdit2;
        private DevExpress.XtraRichEdit.UI.ChangeFontSizeItem changeFontSizeItem2;
        private DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit repositoryItemRichEditFontSizeEdit2;
        private DevExpress.XtraRichEdit.UI.ChangeFontColorItem changeFontColorItem2;
        private DevExpress.XtraRichEdit.UI.ChangeFontBackColorItem changeFontBackColorItem2;
        private DevExpress.XtraRichEdit.UI.ToggleFontBoldItem toggleFontBoldItem2;
        private DevExpress.XtraRichEdit.UI.ToggleFontItalicItem toggleFontItalicItem2;
        private DevExpress.XtraRichEdit.UI.ToggleFontUnderlineItem toggleFontUnderlineItem2;
        private DevExpress.XtraRichEdit.UI.ToggleFontDoubleUnderlineItem toggleFontDoubleUnderlineItem2;
        private DevExpress.XtraRichEdit.UI.ToggleFontStrikeoutItem toggleFontStrikeoutItem2;
        private DevExpress.XtraRichEdit.UI.ToggleFontDoubleStrikeoutItem toggleFontDoubleStrikeoutItem2;
        private DevExpress.XtraRichEdit.UI.ToggleFontSuperscriptItem toggleFontSuperscriptItem2;
        private DevExpress.XtraRichEdit.UI.ToggleFontSubscriptItem toggleFontSubscriptItem2;
        private DevExpress.XtraRichEdit.UI.FontSizeIncreaseItem fontSizeIncreaseItem2;
        private DevExpress.XtraRichEdit.UI.FontSizeDecreaseItem fontSizeDecreaseItem2;
        private DevExpress.XtraRichEdit.UI.ShowFontFormItem showFontFormItem2;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
        private DevExpress.XtraRichEdit.UI.ParagraphBar paragraphBar2;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentLeftItem toggleParagraphAlignmentLeftItem2;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentCenterItem toggleParagraphAlignmentCenterItem2;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentRightItem toggleParagraphAlignmentRightItem2;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentJustifyItem toggleParagraphAlignmentJustifyItem2;
        private DevExpress.XtraRichEdit.UI.ToggleNumberingListItem toggleNumberingListItem2;
        private DevExpress.XtraRichEdit.UI.ToggleBulletedListItem toggleBulletedListItem2;
        private DevExpress.XtraRichEdit.UI.ToggleMultiLevelListItem toggleMultiLevelListItem2;
        private DevExpress.XtraRichEdit.UI.DecreaseIndentItem decreaseIndentItem2;
        private DevExpress.XtraRichEdit.UI.IncreaseIndentItem increaseIndentItem2;
        private DevExpress.XtraRichEdit.UI.ToggleShowWhitespaceItem toggleShowWhitespaceItem2;
        private DevExpress.XtraRichEdit.UI.ShowParagraphFormItem showParagraphFormItem2;
        private DevExpress.XtraRichEdit.UI.ClipboardBar clipboardBar2;
        private DevExpress.XtraRichEdit.UI.CutItem cutItem2;
        private DevExpress.XtraRichEdit.UI.CopyItem copyItem2;
        private DevExpress.XtraRichEdit.UI.PasteItem pasteItem2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraRichEdit.UI.FileNewItem fileNewItem1;
        private DevExpress.XtraRichEdit.UI.FileOpenItem fileOpenItem1;
        private DevExpress.XtraRichEdit.UI.FileSaveItem fileSaveItem1;
        private DevExpress.XtraRichEdit.UI.FileSaveAsItem fileSaveAsItem1;
        private DevExpress.XtraRichEdit.UI.QuickPrintItem quickPrintItem1;
        private DevExpress.XtraRichEdit.UI.PrintItem printItem1;
        private DevExpress.XtraRichEdit.UI.PrintPreviewItem printPreviewItem1;
        private DevExpress.XtraRichEdit.UI.UndoItem undoItem1;
        private DevExpress.XtraRichEdit.UI.RedoItem redoItem1;
        private DevExpress.XtraRichEdit.UI.FindItem findItem1;
        private DevExpress.XtraRichEdit.UI.ReplaceItem replaceItem1;
        private DevExpress.XtraRichEdit.UI.ChangeStyleItem changeStyleItem1;
        private DevExpress.XtraRichEdit.Design.RepositoryItemRichEditStyleEdit repositoryItemRichEditStyleEdit1;
        private DevExpress.XtraRichEdit.UI.RichEditBarController richEditBarController1;
        /// <summary>
        /// Long description editor; LoadWebFields sets it through HtmlText, so the item's
        /// WebDescription is read as HTML.
        /// </summary>
        private DevExpress.XtraRichEdit.RichEditControl mWebDescription_RTE;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelManufacturer;
        /// <summary>
        /// Lookup bound to the manufacturer list; its EditValue is set to the item's ManufacturerId
        /// in LoadWebFields.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit mManufacturer_LUP;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit mWebName_TE;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit mWebColor_TE;
        private DevExpress.XtraEditors.TextEdit mWebSize_TE;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit mWebPrice_TE;
        private DevExpress.XtraEditors.TextEdit mWebSku_TE;
        /// <summary>
        /// Read-only style display of the item's WebGUID and WebId, filled in LoadWebFields.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit mWebGUID_TE;
        private DevExpress.XtraEditors.TextEdit mWebID_TE;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage pageWebDescription;
        private DevExpress.XtraTab.XtraTabPage pageWebSummary;
        private DevExpress.XtraEditors.LabelControl labelWebIsTaxable;
        private DevExpress.XtraEditors.CheckEdit mWebIsTaxable_CE;
        private DevExpress.XtraEditors.LabelControl labelRequireReg;
        private DevExpress.XtraEditors.CheckEdit mRequiresReg_CE;
        private DevExpress.XtraEditors.LabelControl labelIsPublished;
        private DevExpress.XtraEditors.CheckEdit mIsPublished_CE;
        private DevExpress.XtraEditors.LabelControl labelIsFeatured;
        private DevExpress.XtraEditors.CheckEdit mIsFeatured_CE;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit mIsWebOnly_CE;
        private System.Windows.Forms.BindingSource mInventoryBS;
        private System.Windows.Forms.BindingSource mManufacturerBS;
        private DevExpress.XtraGrid.GridControl mInventoryGC;
        private DevExpress.XtraGrid.Views.Grid.GridView mInventoryGV;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription2;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colAttribute;
        private DevExpress.XtraGrid.Columns.GridColumn colCost;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
        private DevExpress.XtraEditors.SimpleButton buttonAddItems;
        private DevExpress.XtraEditors.SimpleButton buttonRemove;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Category and department lookups; LoadWebFields sets their EditValue to the item's
        /// WebCategoryId and WebDepartmentId.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lookupCategory;
        private System.Windows.Forms.BindingSource mCategoryBS;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit lookupDepartment;
        private System.Windows.Forms.BindingSource mDepartmentBS;
        private DevExpress.XtraTab.XtraTabPage tabImageIcon;
        private DevExpress.XtraEditors.LabelControl labelWebIconSize;
        private DevExpress.XtraEditors.PictureEdit pictureWebIcon;
        private DevExpress.XtraTab.XtraTabPage tabImageMedium;
        private DevExpress.XtraEditors.LabelControl labelWebMediumSize;
        private DevExpress.XtraEditors.PictureEdit pictureWebMedium;
        private DevExpress.XtraTab.XtraTabPage tabWebImageLarge;
        private DevExpress.XtraEditors.LabelControl labelWebLargeSize;
        private DevExpress.XtraEditors.PictureEdit pictureWebLarge;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage tabExtPrices;
        private DevExpress.XtraEditors.SimpleButton buttonExtPriceAdd;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource mInvWebPriceLevelBS;
        private DevExpress.XtraGrid.Views.Grid.GridView mInvWebPriceLevelGV;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        /// <summary>
        /// Grid lookup editors for customer levels; one is bound to the full list and one to the
        /// list of levels not yet used.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryCustomerLevel;
        private System.Windows.Forms.BindingSource mCustomerLevelBS;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceLevel;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice1;
        private DevExpress.XtraGrid.Columns.GridColumn colWebId;
        private DevExpress.XtraGrid.Columns.GridColumn colWebGUID;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryPriceLevel;
        private System.Windows.Forms.BindingSource mPriceLevelListBS;
        private DevExpress.XtraEditors.SimpleButton buttonExtPriceLevelRemove;
        private System.Windows.Forms.BindingSource mCustomerLevelUnusedBS;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryCustomerLevelUnused;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit checkInactive;
        private DevExpress.XtraTab.XtraTabPage tabManufacturer;
        private DevExpress.XtraEditors.SimpleButton buttonRemoveManufacturer;
        private DevExpress.XtraEditors.SimpleButton buttonAddManufacturer;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private System.Windows.Forms.BindingSource mInvWebManufacturerBS;
        private DevExpress.XtraGrid.Views.Grid.GridView mInvWebManufacturerGV;
        private DevExpress.XtraGrid.Columns.GridColumn colMappingType;
        private DevExpress.XtraGrid.Columns.GridColumn colWebId1;
        private DevExpress.XtraGrid.Columns.GridColumn colWebGUID1;
        private DevExpress.XtraGrid.Columns.GridColumn colDeleted;
        private DevExpress.XtraTab.XtraTabPage tabCategory;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView mInvWebCategoryGV;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraTab.XtraTabPage tabDepartment;
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView mInvWebDepartmentGV;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private System.Windows.Forms.BindingSource mInvWebCategoryBS;
        private System.Windows.Forms.BindingSource mInvWebDepartmentBS;
        private DevExpress.XtraEditors.SimpleButton buttonRemoveCategory;
        private DevExpress.XtraEditors.SimpleButton buttonAddCategory;
        private DevExpress.XtraEditors.SimpleButton buttonRemoveSection;
        private DevExpress.XtraEditors.SimpleButton buttonAddSection;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryManufacturer;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryCategory;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositorySection;
        private DevExpress.XtraEditors.SimpleButton buttonVerifyWebItem;
        private DevExpress.XtraEditors.SimpleButton buttonAddAuto;
        private DevExpress.XtraGrid.Columns.GridColumn colApi2CartProdIds;
        private DevExpress.XtraEditors.SimpleButton buttonPushQtys;
        /// <summary>
        /// Plain text box for the manufacturer, made visible only for Api2Cart, where the
        /// manufacturer tab and lookup mapping are hidden.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textManufacturer;
        /// <summary>
        /// Tab made visible in Load only when the API is Api2Cart, after its binding source
        /// receives the product ID list.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage tabSiteIntegration;
        private System.Windows.Forms.BindingSource siteIntegrationBS;
        private DevExpress.XtraGrid.GridControl siteIntegrationGC;
        private DevExpress.XtraGrid.Views.Grid.GridView siteIntegrationGV;
        private DevExpress.XtraGrid.Columns.GridColumn colisEnabled;
        private DevExpress.XtraGrid.Columns.GridColumn colstoreName;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoSiteEnabled;
        private DevExpress.XtraGrid.Columns.GridColumn colisConsolidated;
        private DevExpress.XtraGrid.Columns.GridColumn colproductId;
        /// <summary>
        /// Result text area for the quantity push; emptied in the constructor so no designer text
        /// shows on open.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelPushResult;
        #endregion

        // Form constructor
        public xWebItemEdit(PersistenceManager pPersMgr, InvWebField pWebItem)
        {
            // Creates the designer controls; must come first because the lines below assign to
            // labelPushResult and the form title.
            InitializeComponent();
            // Form title comes from the program name setting rather than a fixed string.
            this.Text = Settings.ProgramSettings.Default.ProgramName;
            this.mPersMgr = pPersMgr;
            // A null item is allowed here; xWebItemEdit_Load creates a new one.
            mWebItem = pWebItem;
            labelPushResult.Text = "";
        }

        /// <summary>
        /// Static method.  This method may be used to invoke the Web Item Edit form and will ensure that critical objects have been instantiated
        /// before loading the form.
        /// </summary>
        public static void ShowForm(PersistenceManager pPersMgr, InvWebField pWebItem)
        {
            // The caller needs only the persistence manager and item; the form does all loading
            // itself in its Load event.
            xWebItemEdit form = new xWebItemEdit(pPersMgr, pWebItem);
            // ShowDialog blocks until the user closes the form.
            form.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once the dialog returns.
            form.Dispose();
        }

        #region Form Load
        // Web fields
        private void xWebItemEdit_Load(object sender, EventArgs e)
        {
            // check if disabled module
            string apiName = cProgramSetting.WebApiName;
            // Only three API names are handled and there is no default branch, so any other name
            // leaves every tab and control in its designer state.
            switch (apiName)
            {
                // Api2Cart hides the category, department, manufacturer, three image and extended
                // price tabs, plus the registration, taxable, featured and published flags.
                case "Api2Cart":
                    // some info might not do me any good, turn them off.
                    tabCategory.PageVisible = false;
                    tabDepartment.PageVisible = false;
                    tabManufacturer.PageVisible = false;
                    tabImageIcon.PageVisible = false;
                    tabImageMedium.PageVisible = false;
                    tabWebImageLarge.PageVisible = false;

                    labelRequireReg.Visible = false;
                    mRequiresReg_CE.Visible = false;
                    labelWebIsTaxable.Visible = false;
                    mWebIsTaxable_CE.Visible = false;
                    labelIsFeatured.Visible = false;
                    mIsFeatured_CE.Visible = false;
                    labelIsPublished.Visible = false;
                    mIsPublished_CE.Visible = false;
                    tabExtPrices.PageVisible = false;
                    break;
                // AspDotNetStorefront and "---None" keep the full designer layout.
                case "AspDotNetStorefront":
                    break;
                case "---None":
                    break;
            }
            // initialize and move stuff around
            ConfigureBindingSources();
            // Runs after ConfigureBindingSources, so the settings-based lists and binding sources
            // already exist when the lookup is set up.
            SetupWebManufacturerLUP();

            // load web item depends if it's new or not.
            if (mWebItem == null)
            {
                // Must run before the API switch and LoadWebFields below, since both pass or read
                // mWebItem.
                CreateNewWebItem();
            }
            // load unique features
            switch (apiName)
            {
                case "Api2Cart":
                    // Loads the item's per-store product IDs through the persistence manager and
                    // binds them, then reveals the site integration tab.
                    siteIntegration = cInvWebField.Api2CartProdIds_load(mPersMgr, mWebItem);
                    siteIntegrationBS.DataSource = siteIntegration;
                    tabSiteIntegration.PageVisible = true;
                    break;
                default:
                    // Non-Api2Cart APIs get an empty list so siteIntegration is never null after
                    // Load; the tab stays hidden.
                    siteIntegration = new List<a2cProductId2>();
                    break;
            }
            // Always load these
            LoadWebFields();
            LoadAssignedInventory();
            LoadInvWebPriceLevels();
            FindSizes();
            FindColors();

            // disable push to website for Api2Cart is TRUE
            if (apiName == "Api2Cart" && WsiSettings.Default.a2cPullFromWebsiteOnly)
            {
                buttonVerifyWebItem.Enabled = false;
                buttonVerifyWebItem.Visible = false;
                buttonPushQtys.Enabled = false;
                buttonPushQtys.Visible = false;
            }
        }

        /// <summary>
        /// Each list is created empty and assigned as a binding source data source here, so the
        /// grids are bound to the same instances that later loading fills in place.
        /// </summary>
        private void ConfigureBindingSources()
        {
            // Create the new empty list for the related Inventory items while in edit mode
            mInventory = new EntityList<Inventory>();
            // Binding before filling means rows added later to mInventory reach the grid through
            // mInventoryBS.
            mInventoryBS.DataSource = mInventory;

            // Create the new empty lists for the related inventory items that will need to be added with the Save button
            mInventoryToAdd = new EntityList<Inventory>();
            mInventoryToRemove = new EntityList<Inventory>();

            mInvWebPriceLevel = new EntityList<InvWebPriceLevel>();
            mInvWebPriceLevelBS.DataSource = mInvWebPriceLevel;

            mInvWebManufacturer = new EntityList<InvWebMapping>();
            mInvWebManufacturerBS.DataSource = mInvWebManufacturer;

            mInvWebCategory = new EntityList<InvWebMapping>();
            mInvWebCategoryBS.DataSource = mInvWebCategory;

            mInvWebDepartment = new EntityList<InvWebMapping>();
            mInvWebDepartmentBS.DataSource = mInvWebDepartment;

            mSizes = new ArrayList();
            mColors = new ArrayList();

            mCustomerLevel = new List<cWebCustomerLevel>();
            mCustomerLevelBS.DataSource = mCustomerLevel;
            // list for customer level that haven't used yet.
            mCustomerLevelUnused = new List<cWebCustomerLevel>();
            mCustomerLevelUnusedBS.DataSource = mCustomerLevelUnused;

            // Customer levels from settings; when the setting is null all three lists stay empty
            // and no error is raised.
            ArrayList list_cust = WebOrderModule.Settings.CustomSettings.Default.WsiCustLevels;
            custLevelAvail = new List<string>();
            if (list_cust != null)
            {
                // The foreach variable type casts each element, so a settings entry that is not a
                // cWebCustomerLevel throws an InvalidCastException.
                foreach (cWebCustomerLevel cust in list_cust)
                {
                    // The same object is added to both lists, so a change to a level through one
                    // list is seen through the other.
                    mCustomerLevel.Add(cust);
                    mCustomerLevelUnused.Add(cust);
                    custLevelAvail.Add(cust.Name);
                }
            }

            #region "Manufacturer"
            // Manufacturers follow the same pattern: a null setting gives an empty list, and the
            // list is bound after it is filled.
            ArrayList list_man = WebOrderModule.Settings.CustomSettings.Default.WsiManufacturers;
            mManufacturer = new List<WebOrderModule.Helper_Classes.cWebManufacturer>();
            if (list_man != null)
            {
                foreach (cWebManufacturer man in list_man)
                {
                    mManufacturer.Add(man);
                }
            }
            mManufacturerBS.DataSource = mManufacturer;
            #endregion

            #region "Category"
            // Categories are copied from settings in the same way; a null setting leaves the
            // category lookup empty.
            ArrayList list_categ = WebOrderModule.Settings.CustomSettings.Default.WsiCategories;
            mCategory = new List<cWebCategory>();
            if (list_categ != null)
            {
                foreach (cWebCategory categ in list_categ)
                {
                    mCategory.Add(categ);
                }
            }
            mCategoryBS.DataSource = mCategory;
            #endregion

            #region "Department"
            // Departments come from the sections setting, so the department lookup lists
            // cWebSection entries.
            ArrayList list_dept = WebOrderModule.Settings.CustomSettings.Default.WsiSections;
            mDepartment = new List<cWebSection>();
            if (list_dept != null)
            {
                foreach (cWebSection dept in list_dept)
                {
                    mDepartment.Add(dept);
                }
            }
            mDepartmentBS.DataSource = mDepartment;
            #endregion

            #region "InvWebPriceLevel"

            // The binding source ends up pointing at the list returned by cPriceLevelId.getList().
            mPriceLevelList = new List<cPriceLevelId>();
            mPriceLevelList = cPriceLevelId.getList();
            mPriceLevelListBS.DataSource = mPriceLevelList;

            #endregion
        }

        /// <summary>
        /// Creates the entity through the form's persistence manager, passing null as the second
        /// argument.
        /// </summary>
        private void CreateNewWebItem()
        {
            // Create new Web Item.
            mWebItem = Model.InvWebField.Create(mPersMgr, null);
        }

        /// <summary>
        /// Copies the item's stored values into the editors; mWebItem must be non-null and the
        /// binding sources configured before this runs.
        /// </summary>
        private void LoadWebFields()
        {
            // ***************
            // *** Dealing with most of the text fields here.

            mWebID_TE.Text = mWebItem.WebId;
            mWebGUID_TE.Text = mWebItem.WebGUID;
            mWebName_TE.Text = mWebItem.WebName;
            mWebSku_TE.Text = mWebItem.WebSku;
            // Images are looked up by the item's web SKU, so an item with no SKU has no image key
            // to load.
            LoadWebImages(mWebItem.WebSku);
            mWebPrice_TE.Text = cConvert.ToString(mWebItem.WebPrice);
            mWebSize_TE.Text = mWebItem.WebSize;
            mWebColor_TE.Text = mWebItem.WebColor;

            // ***************
            // *** Boolean  fields here

            mIsPublished_CE.Checked = cConvert.ToBool(mWebItem.IsPublished);
            mIsFeatured_CE.Checked = cConvert.ToBool(mWebItem.IsFeatured);
            mRequiresReg_CE.Checked = cConvert.ToBool(mWebItem.RequiresRegistration);
            mWebIsTaxable_CE.Checked = cConvert.ToBool(mWebItem.WebIsTaxable);

            // ***************
            // *** Long Description tab

            mWebDescription_RTE.HtmlText = mWebItem.WebDescription;

            // The summary control is created, docked to fill the summary tab and added to it, then
            // given the item's Summary HTML.
            webSummary = new WebItemForms.xWebDescripUC();
            webSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageWebSummary.Controls.Add(webSummary);
            webSummary.LoadHtmlText(mWebItem.Summary);

            // ***************
            // *** Manufacturer

            mManufacturer_LUP.EditValue = mWebItem.ManufacturerId;

            // ***************
            // *** Category

            lookupCategory.EditValue = mWebItem.WebCategoryId;

            // ***************
            // *** Department

            lookupDepartment.EditValue = mWebItem.WebDepartmentId;

            // Inactive flag is converted the same way as the other check boxes.
            checkInactive.Checked = cConvert.ToBool(mWebItem.Inactive);

            // The API name is read again here because this method does not receive it from the
            // Load handler.
            string apiName = cProgramSetting.WebApiName;

            // For Api2Cart the manufacturer ID is shown as free text, because the manufacturer tab
            // is hidden for that API.
            if (apiName == "Api2Cart")
            {
                // *** 
                // *** Manufacturer for Api2Cart ****

                labelManufacturer.Visible = true;
                textManufacturer.Visible = true;
                textManufacturer.Text = mWebItem.ManufacturerId;
            }
        }
        #endregion
    }
}
