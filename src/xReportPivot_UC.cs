/*
 * Loads the current user's company's web order headers, with their detail records, for a chosen
 * date range and shows them in a pivot grid with one row for each detail line of every order that
 * is not cancelled. The constructor builds the controls and binds the grid to an in-memory row
 * list through a binding source. The refresh button then calls LoadData, which fills the header
 * list, and then PopulateReportData, which rebuilds the row list from that header list, so the
 * second step only ever sees what the last load fetched. Other buttons save and restore grid
 * layouts as XML files or from embedded preset resources, clear the layout, export to Excel or
 * PDF, and print or preview the grid.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

using IdeaBlade.Persistence;
using System.IO;
using DevExpress.XtraPrinting;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using IdeaBlade.Persistence.Rdb;
using WebOrderModule.Helper_Classes;
using Model;

#endregion

namespace WebOrderModule
{
	/// <summary>
	/// A control that displays web order sales in a pivot report.
	/// </summary>
    public class xReportPivot_UC : DevExpress.XtraEditors.XtraUserControl
	{
		#region fixups
		/// <summary>
		/// Supplied by the caller and used only by LoadData for its query, so a refresh depends on
		/// it being set by the constructor.
		/// </summary>
		private IdeaBlade.Persistence.PersistenceManager mPersMgr = null;
        /// <summary>
        /// The single row list bound to the grid: PopulateReportData clears and refills this same
        /// instance rather than replacing it.
        /// </summary>
        private System.Collections.ArrayList mReportData = null;
        /// <summary>
        /// Headers fetched by the most recent LoadData; it stays empty until the first refresh, so
        /// populating before any load yields no rows.
        /// </summary>
        private EntityList<WebOrderHeader> mWebOrderHeader;

		#endregion

        #region Controls

        /// <summary>
        /// Each pivot field below reads a cReportElement property named by its FieldName; several
        /// read one date with different value formats, e.g. OrderDate is shown as year ("yyyy"),
        /// month ("MMMM"), day of month ("dd") and day of week ("dddd").
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private System.Windows.Forms.BindingSource mReportDataBS;
        private DevExpress.XtraEditors.SimpleButton mSaveLayoutButton;
        private DevExpress.XtraEditors.SimpleButton mRestoreLayoutButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraEditors.SimpleButton mFieldListButton;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCategory;
        private DevExpress.XtraPivotGrid.PivotGridField fieldPrice;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCost;
        private DevExpress.XtraPivotGrid.PivotGridField fieldExtPrice;
        private DevExpress.XtraPivotGrid.PivotGridField fieldQuantity;
        private DevExpress.XtraPivotGrid.PivotGridField fieldMargin;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDepartment;
        private DevExpress.XtraPivotGrid.PivotGridField fieldUsername;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAttribute;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDescription;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDescription2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOrderDate;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOrderDayOfWeek;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShipDate;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShipDayOfWeek;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShipMonth;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSize;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSku;
        private DevExpress.XtraPivotGrid.PivotGridField fieldWebID;
        private DevExpress.XtraPivotGrid.PivotGridField fieldWebName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldWebSku;
        private DevExpress.XtraPivotGrid.PivotGridField fieldHoursTillShip;
        private DevExpress.XtraPivotGrid.PivotGridField fieldExtCost;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTax;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustomerName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustomerIDName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustomerID;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustomerEmail;
        private DevExpress.XtraPivotGrid.PivotGridField fieldVendorName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldMarginPerc;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOrderYear;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShipYear;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOrderNumber;
        private DevExpress.XtraEditors.DropDownButton mExportButton;
        private DevExpress.XtraBars.PopupMenu popupExport;
        private DevExpress.XtraBars.BarButtonItem barExportExcel;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.SaveFileDialog exportDialog;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem1;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1;
        private DevExpress.XtraEditors.SimpleButton mPrintPreviewButton;
        private DevExpress.XtraEditors.SimpleButton mPrintButton;
        private DevExpress.XtraBars.BarButtonItem barExportPdf;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOrderMonth;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOrderDayOfMonth;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShipDayOfMonth;
        private DevExpress.XtraEditors.SimpleButton mClearLayoutButton;
        private WebOrderModule.WSI.AspDotNetStorefrontImportWebService aspDotNetStorefrontImportWebService1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShipStatus;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustomerPhone;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShippedVia;
        private DevExpress.XtraPivotGrid.PivotGridField fieldStoreAssigned;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShippingAddress1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShippingAddress2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShippingCity;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShippingState;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShippingZip;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShippingCountry;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit dateEnd;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dateStart;
        private DevExpress.XtraEditors.SimpleButton buttonRefreshData;
        private System.ComponentModel.IContainer components = null;

        #endregion

		#region Construction and Load

        /// <summary>
        /// InitializeComponent has to run first because every later step sets properties on
        /// controls it creates; the grid stays empty until the refresh button loads data.
        /// </summary>
        public xReportPivot_UC(PersistenceManager pPersMgr)
		{
            InitializeComponent();

            mPersMgr = pPersMgr;
			// Replaces the binding source's design-time element type with the empty row list.
			ConfigureBindingSources();

            string fullpath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            // Builds the layout folder as the common application data folder followed by
            // CompanyName, "Layouts" and ModuleName from program settings, ending in a backslash.
            fullpath += "\\" + Settings.ProgramSettings.Default.CompanyName + "\\Layouts\\" + Settings.ProgramSettings.Default.ModuleName + "\\";
            if (!System.IO.Directory.Exists(fullpath))
            {
                // CreateDirectory also creates any missing parent folders, so the first run on a
                // machine sets up the whole path.
                System.IO.Directory.CreateDirectory(fullpath);
            }
            openFileDialog1.Filter = "XML Files|*.xml";
            saveFileDialog1.Filter = "XML Files|*.xml";

            openFileDialog1.InitialDirectory = fullpath;
            saveFileDialog1.InitialDirectory = fullpath;
            // Makes saved layouts include appearance settings as well as where each field is
            // placed.
            pivotGridControl1.OptionsLayout.StoreAppearance = true;
            exportDialog.InitialDirectory = "C:\\";

            // Set initial dates for report.
            dateStart.DateTime = DateTime.Today.AddMonths(-2);
            // The default range runs from two months before today through the whole of today,
            // because LoadData extends the end date to the last millisecond of that day.
            dateEnd.DateTime = DateTime.Today;
        }

		private void xReportPivot_UC_Load(object sender, System.EventArgs e)
		{
        }

		/// <summary>
		/// Called once from the constructor; it creates the row list and the header list that later
		/// refreshes reuse.
		/// </summary>
		private void ConfigureBindingSources()
		{
            mReportData = new System.Collections.ArrayList();
            mReportDataBS.DataSource = mReportData;
            mWebOrderHeader = new EntityList<WebOrderHeader>();
		}

        /// <summary>
        /// Must run before PopulateReportData, which reads only mWebOrderHeader. The date range is
        /// inclusive at both ends through the Between clause.
        /// </summary>
        public void LoadData()
        {
            // Get the data for the report.  This will be Web Order Headers with their respective Web Order Detail records
            DateTime lStart = dateStart.DateTime;
            DateTime lEnd;
            DateTime lEndtmp = dateEnd.DateTime;
            lEndtmp = lEndtmp.AddDays(1);
            // When the end date has no time part, this makes the range end at 23:59:59.999 on that
            // day: a day D at midnight plus one day, minus one millisecond. Orders placed late on
            // D are therefore still included.
            lEnd = lEndtmp.AddMilliseconds(-1);
            mReportDataBS.DataSource = mReportData;

            RdbQuery lCustomerQuery = new RdbQuery(typeof(WebOrderHeader));
            // Limits the query to the company code of the current user, which is cast to
            // EmployeeDataRow.
            lCustomerQuery.AddClause("CompanyCode", EntityQueryOp.EQ, ((EmployeeDataRow)CommonUser.CurrentUser).CompanyCode);
            lCustomerQuery.AddClause(WebOrderHeaderDataRow.OrderDateEntityColumn, EntityQueryOp.Between, new object[] { lStart, lEnd });
            // The span fetches each header's detail records with it, so PopulateReportData can
            // walk WebOrderDetails after the query.
            lCustomerQuery.AddSpan(EntityRelations.WebOrderHeader_WebOrderDetail);
            // Normal queries the database as well as the persistence manager's cache, so orders not
            // yet cached also appear. ReplaceRange drops the previous range so a
            // refresh never accumulates headers from earlier date ranges.
            mWebOrderHeader.ReplaceRange(mPersMgr.GetEntities<WebOrderHeader>(lCustomerQuery, QueryStrategy.Normal));
        }

        /// <summary>
        /// Turns every detail of each kept header into one cReportElement row, so a header with
        /// three details adds three rows and a header with none adds no rows.
        /// </summary>
        public void PopulateReportData()
        {
            // Clear the list first
            mReportData.Clear();

            Predicate<WebOrderHeader> lWebOrderHeaderPredicate = pHeader => {
                // An order counts as cancelled when its ShippedVia equals
                // cWebOrderHelper.CancelledOrder; all other values, including other shipping
                // methods, are kept.
                if (pHeader.ShippedVia == cWebOrderHelper.CancelledOrder) return false;
                return true;
            };
            // Filter out any cancelled orders
            List<WebOrderHeader> lWebOrderHeaderList = mWebOrderHeader.FindAll(lWebOrderHeaderPredicate);

            foreach (WebOrderHeader lHeader in lWebOrderHeaderList)
            {
                foreach (WebOrderDetail lDetail in lHeader.WebOrderDetails)
                {
                    cReportElement lReportElement = new cReportElement(lDetail);
                    mReportData.Add(lReportElement);
                }
            }

            mReportDataBS.DataSource = mReportData;
            // An ArrayList raises no list-change notifications, so the data source is reassigned
            // and RefreshData is called to make the grid recompute its summaries from the refilled
            // list.
            pivotGridControl1.DataSource = mReportDataBS;
            pivotGridControl1.RefreshData();
        }

        #endregion

        private void mSaveLayoutButton_Click(object sender, EventArgs e)
        {
            // An empty string skips saving; any other value is passed to SaveLayoutToXml as the
            // file path, unchanged.
            string lReportName = xReportPivotSaveLayout.ShowForm();
            if (lReportName != "")
            {
                string fullpath = lReportName;
                pivotGridControl1.SaveLayoutToXml(fullpath);
            }
        }

        private void mRestoreLayoutButton_Click(object sender, EventArgs e)
        {
            string lReportName = xReportPivotLoadLayout.ShowForm();
            if (lReportName != "")
            {
                // Every field is hidden before restoring, so fields the loaded layout does not
                // mention stay hidden instead of keeping their current placement.
                foreach (PivotGridField lField in pivotGridControl1.Fields) lField.Visible = false;
                // A name that begins with the preset tag character is taken from embedded
                // resources; any other name is read as an XML file path.
                if (lReportName.StartsWith(Settings.PresetLayouts.Default.TagChar))
                {
                    System.IO.MemoryStream lReport = LoadFactoryReportStream(lReportName);
                    pivotGridControl1.RestoreLayoutFromStream(lReport);
                }
                else
                {
                    string fullpath = lReportName;
                    pivotGridControl1.RestoreLayoutFromXml(fullpath);
                }
            }
        }

        private void mFieldListButton_Click(object sender, EventArgs e)
        {
            // Set the size of the list so the drag / drop areas will be viewable
            pivotGridControl1.CustomizationFormBounds = new System.Drawing.Rectangle(0,0, 500,500);
            pivotGridControl1.FieldsCustomization();
        }

        /// <summary>
        /// Compares the full name, tag character included, with each preset name in settings and
        /// wraps the matching resource bytes in a MemoryStream. A name that matches no preset
        /// returns null.
        /// </summary>
        private System.IO.MemoryStream LoadFactoryReportStream(string pReport)
        {
            System.IO.MemoryStream lReport = null;
            if (pReport == Settings.PresetLayouts.Default.SalesReport)
            {
                lReport = new System.IO.MemoryStream(WebOrderModule.Properties.Resources.SalesReport);
            }
            else if (pReport == Settings.PresetLayouts.Default.CustomerSales)
            {
                lReport = new System.IO.MemoryStream(WebOrderModule.Properties.Resources.CustomerSales);
            }
            else if (pReport == Settings.PresetLayouts.Default.VendorSales)
            {
                lReport = new System.IO.MemoryStream(WebOrderModule.Properties.Resources.VendorSales);
            }
            else if (pReport == Settings.PresetLayouts.Default.TimeToShip)
            {
                lReport = new System.IO.MemoryStream(WebOrderModule.Properties.Resources.TimeToShip);
            }
            return lReport;
        }

        private void barExportExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Both exports share one dialog, so the filter has to be set each time before it is
            // shown; cancelling the dialog exports nothing.
            exportDialog.Filter = "XLS Files|*.xls";
            System.Windows.Forms.DialogResult lResult = exportDialog.ShowDialog();
            if (lResult == System.Windows.Forms.DialogResult.OK)
            {
                string FilePath = exportDialog.FileName;
                pivotGridControl1.ExportToXls(FilePath);
            }
        }

        private void barExportPdf_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The same shared-dialog pattern as the Excel export, here with a PDF filter and
            // ExportToPdf.
            exportDialog.Filter = "PDF Files|*.pdf";
            System.Windows.Forms.DialogResult lResult = exportDialog.ShowDialog();
            if (lResult == System.Windows.Forms.DialogResult.OK)
            {
                string FilePath = exportDialog.FileName;
                pivotGridControl1.ExportToPdf(FilePath);
            }
        }

        private void mPrintPreviewButton_Click(object sender, EventArgs e)
        {
            // The printer is set before CreateDocument so the document is built for that printer's
            // page settings. CreateDocument renders the grid as it currently stands, with the
            // current layout and data.
            printingSystem1.PageSettings.PrinterName = Settings.ProgramSettings.Default.ReportPrinter;
            printableComponentLink1.CreateDocument();
            printableComponentLink1.ShowRibbonPreviewDialog(LookAndFeel);
        }

        private void mPrintButton_Click(object sender, EventArgs e)
        {
            // Uses the same printer and document steps as the preview, then opens the print dialog
            // instead of the preview window.
            printingSystem1.PageSettings.PrinterName = Settings.ProgramSettings.Default.ReportPrinter;
            printableComponentLink1.CreateDocument();
            printableComponentLink1.PrintDlg();
        }

        private void mExportButton_Click(object sender, EventArgs e)
        {

        }

        private void mClearLayoutButton_Click(object sender, EventArgs e)
        {
            ClearLayout();
        }

        /// <summary>
        /// Clear the layout of the Pivot Control so that all fields are initially hidden
        /// </summary>
        public void ClearLayout()
        {
            // Only Visible is changed; each field keeps its area and area index.
            foreach (PivotGridField lField in pivotGridControl1.Fields) lField.Visible = false;
        }

        private void buttonRefreshData_Click(object sender, EventArgs e)
        {
            // Buttons are disabled for the whole load, which runs on the UI thread, so no layout,
            // export or second refresh can start until both steps finish in order.
            SetButtonEnabled(false);
            LoadData();
            PopulateReportData();
            SetButtonEnabled(true);
        }

        private void SetButtonEnabled(bool aStatus)
        {
            buttonRefreshData.Enabled = aStatus;
            mSaveLayoutButton.Enabled = aStatus;
            mRestoreLayoutButton.Enabled = aStatus;
            mClearLayoutButton.Enabled = aStatus;
            mFieldListButton.Enabled = aStatus;
            mExportButton.Enabled = aStatus;
            mPrintButton.Enabled = aStatus;
            mPrintPreviewButton.Enabled = aStatus;
            // Repaints at once so the disabled buttons show before the query blocks the UI thread.
            this.Refresh();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the binding source, popup menu, bar manager and
            // printing system, so disposing it releases them along with the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Initially the row area shows Category, Order Year, Order Month, Order Day of Month and
        /// Ship Status, and the data area shows Price, Cost, ExtPrice and Quantity; Margin and
        /// every other field start hidden. HoursTillShip and MarginPerc show average custom totals
        /// instead of sums.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraPivotGrid.PivotGridCustomTotal pivotGridCustomTotal1 = new DevExpress.XtraPivotGrid.PivotGridCustomTotal();
            DevExpress.XtraPivotGrid.PivotGridCustomTotal pivotGridCustomTotal2 = new DevExpress.XtraPivotGrid.PivotGridCustomTotal();
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.mReportDataBS = new System.Windows.Forms.BindingSource(this.components);
            this.fieldCategory = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldOrderYear = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldPrice = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldCost = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldExtPrice = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldQuantity = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldMargin = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldDepartment = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldUsername = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAttribute = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldDescription = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldDescription2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldOrderDate = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldOrderDayOfWeek = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldShipDate = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldShipDayOfWeek = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldShipMonth = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldSize = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldSku = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldWebID = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldWebName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldWebSku = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldHoursTillShip = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldExtCost = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTax = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldCustomerName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldCustomerIDName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldCustomerID = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldCustomerEmail = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldVendorName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldMarginPerc = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldShipYear = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldOrderNumber = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldOrderMonth = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldOrderDayOfMonth = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldShipDayOfMonth = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldShipStatus = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldCustomerPhone = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldShippedVia = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldStoreAssigned = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldShippingAddress1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldShippingAddress2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldShippingCity = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldShippingState = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldShippingZip = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldShippingCountry = new DevExpress.XtraPivotGrid.PivotGridField();
            this.mSaveLayoutButton = new DevExpress.XtraEditors.SimpleButton();
            this.mRestoreLayoutButton = new DevExpress.XtraEditors.SimpleButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.mFieldListButton = new DevExpress.XtraEditors.SimpleButton();
            this.mExportButton = new DevExpress.XtraEditors.DropDownButton();
            this.popupExport = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barExportExcel = new DevExpress.XtraBars.BarButtonItem();
            this.barExportPdf = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.exportDialog = new System.Windows.Forms.SaveFileDialog();
            this.printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.mPrintPreviewButton = new DevExpress.XtraEditors.SimpleButton();
            this.mPrintButton = new DevExpress.XtraEditors.SimpleButton();
            this.mClearLayoutButton = new DevExpress.XtraEditors.SimpleButton();
            this.aspDotNetStorefrontImportWebService1 = new WebOrderModule.WSI.AspDotNetStorefrontImportWebService();
            this.dateStart = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dateEnd = new DevExpress.XtraEditors.DateEdit();
            this.buttonRefreshData = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReportDataBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pivotGridControl1
            // 
            this.pivotGridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pivotGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pivotGridControl1.DataSource = this.mReportDataBS;
            this.pivotGridControl1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.fieldCategory,
            this.fieldPrice,
            this.fieldCost,
            this.fieldExtPrice,
            this.fieldQuantity,
            this.fieldMargin,
            this.fieldDepartment,
            this.fieldUsername,
            this.fieldAttribute,
            this.fieldDescription,
            this.fieldDescription2,
            this.fieldOrderDate,
            this.fieldOrderDayOfWeek,
            this.fieldShipDate,
            this.fieldShipDayOfWeek,
            this.fieldShipMonth,
            this.fieldSize,
            this.fieldSku,
            this.fieldWebID,
            this.fieldWebName,
            this.fieldWebSku,
            this.fieldHoursTillShip,
            this.fieldExtCost,
            this.fieldTax,
            this.fieldCustomerName,
            this.fieldCustomerIDName,
            this.fieldCustomerID,
            this.fieldCustomerEmail,
            this.fieldVendorName,
            this.fieldMarginPerc,
            this.fieldOrderYear,
            this.fieldShipYear,
            this.fieldOrderNumber,
            this.fieldOrderMonth,
            this.fieldOrderDayOfMonth,
            this.fieldShipDayOfMonth,
            this.fieldShipStatus,
            this.fieldCustomerPhone,
            this.fieldShippedVia,
            this.fieldStoreAssigned,
            this.fieldShippingAddress1,
            this.fieldShippingAddress2,
            this.fieldShippingCity,
            this.fieldShippingState,
            this.fieldShippingZip,
            this.fieldShippingCountry});
            this.pivotGridControl1.Location = new System.Drawing.Point(0, 3);
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.Size = new System.Drawing.Size(914, 528);
            this.pivotGridControl1.TabIndex = 0;
            // 
            // mReportDataBS
            // 
            this.mReportDataBS.DataSource = typeof(WebOrderModule.Helper_Classes.cReportElement);
            // 
            // fieldCategory
            // 
            this.fieldCategory.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldCategory.AreaIndex = 0;
            this.fieldCategory.FieldName = "Category";
            this.fieldCategory.Name = "fieldCategory";
            this.fieldCategory.SortBySummaryInfo.Field = this.fieldOrderYear;
            // 
            // fieldOrderYear
            // 
            this.fieldOrderYear.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldOrderYear.AreaIndex = 1;
            this.fieldOrderYear.Caption = "Order Year";
            this.fieldOrderYear.FieldName = "OrderDate";
            this.fieldOrderYear.Name = "fieldOrderYear";
            this.fieldOrderYear.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;
            this.fieldOrderYear.ValueFormat.FormatString = "yyyy";
            this.fieldOrderYear.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldOrderYear.Width = 108;
            // 
            // fieldPrice
            // 
            this.fieldPrice.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldPrice.AreaIndex = 0;
            this.fieldPrice.FieldName = "Price";
            this.fieldPrice.Name = "fieldPrice";
            // 
            // fieldCost
            // 
            this.fieldCost.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldCost.AreaIndex = 1;
            this.fieldCost.FieldName = "Cost";
            this.fieldCost.Name = "fieldCost";
            // 
            // fieldExtPrice
            // 
            this.fieldExtPrice.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldExtPrice.AreaIndex = 2;
            this.fieldExtPrice.FieldName = "ExtPrice";
            this.fieldExtPrice.Name = "fieldExtPrice";
            // 
            // fieldQuantity
            // 
            this.fieldQuantity.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldQuantity.AreaIndex = 3;
            this.fieldQuantity.FieldName = "Quantity";
            this.fieldQuantity.Name = "fieldQuantity";
            // 
            // fieldMargin
            // 
            this.fieldMargin.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldMargin.AreaIndex = 4;
            this.fieldMargin.FieldName = "Margin";
            this.fieldMargin.Name = "fieldMargin";
            this.fieldMargin.Visible = false;
            // 
            // fieldDepartment
            // 
            this.fieldDepartment.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldDepartment.AreaIndex = 0;
            this.fieldDepartment.FieldName = "Department";
            this.fieldDepartment.Name = "fieldDepartment";
            this.fieldDepartment.Visible = false;
            // 
            // fieldUsername
            // 
            this.fieldUsername.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldUsername.AreaIndex = 0;
            this.fieldUsername.FieldName = "Username";
            this.fieldUsername.Name = "fieldUsername";
            this.fieldUsername.Visible = false;
            // 
            // fieldAttribute
            // 
            this.fieldAttribute.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldAttribute.AreaIndex = 0;
            this.fieldAttribute.FieldName = "Attribute";
            this.fieldAttribute.Name = "fieldAttribute";
            this.fieldAttribute.Visible = false;
            // 
            // fieldDescription
            // 
            this.fieldDescription.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldDescription.AreaIndex = 0;
            this.fieldDescription.FieldName = "Description";
            this.fieldDescription.Name = "fieldDescription";
            this.fieldDescription.Visible = false;
            // 
            // fieldDescription2
            // 
            this.fieldDescription2.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldDescription2.AreaIndex = 0;
            this.fieldDescription2.FieldName = "Description2";
            this.fieldDescription2.Name = "fieldDescription2";
            this.fieldDescription2.Visible = false;
            // 
            // fieldOrderDate
            // 
            this.fieldOrderDate.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldOrderDate.AreaIndex = 0;
            this.fieldOrderDate.FieldName = "OrderDate";
            this.fieldOrderDate.Name = "fieldOrderDate";
            this.fieldOrderDate.Visible = false;
            // 
            // fieldOrderDayOfWeek
            // 
            this.fieldOrderDayOfWeek.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldOrderDayOfWeek.AreaIndex = 0;
            this.fieldOrderDayOfWeek.Caption = "Order Day of Week";
            this.fieldOrderDayOfWeek.FieldName = "OrderDate";
            this.fieldOrderDayOfWeek.Name = "fieldOrderDayOfWeek";
            this.fieldOrderDayOfWeek.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;
            this.fieldOrderDayOfWeek.ValueFormat.FormatString = "dddd";
            this.fieldOrderDayOfWeek.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldOrderDayOfWeek.Visible = false;
            // 
            // fieldShipDate
            // 
            this.fieldShipDate.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldShipDate.AreaIndex = 0;
            this.fieldShipDate.FieldName = "ShipDate";
            this.fieldShipDate.Name = "fieldShipDate";
            this.fieldShipDate.Visible = false;
            // 
            // fieldShipDayOfWeek
            // 
            this.fieldShipDayOfWeek.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldShipDayOfWeek.AreaIndex = 0;
            this.fieldShipDayOfWeek.Caption = "Ship Day of Week";
            this.fieldShipDayOfWeek.FieldName = "ShipDate";
            this.fieldShipDayOfWeek.Name = "fieldShipDayOfWeek";
            this.fieldShipDayOfWeek.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;
            this.fieldShipDayOfWeek.ValueFormat.FormatString = "dddd";
            this.fieldShipDayOfWeek.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldShipDayOfWeek.Visible = false;
            // 
            // fieldShipMonth
            // 
            this.fieldShipMonth.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldShipMonth.AreaIndex = 0;
            this.fieldShipMonth.Caption = "Ship Month";
            this.fieldShipMonth.FieldName = "ShipDate";
            this.fieldShipMonth.Name = "fieldShipMonth";
            this.fieldShipMonth.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;
            this.fieldShipMonth.ValueFormat.FormatString = "MMMM";
            this.fieldShipMonth.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldShipMonth.Visible = false;
            // 
            // fieldSize
            // 
            this.fieldSize.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldSize.AreaIndex = 0;
            this.fieldSize.FieldName = "Size";
            this.fieldSize.Name = "fieldSize";
            this.fieldSize.Visible = false;
            // 
            // fieldSku
            // 
            this.fieldSku.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldSku.AreaIndex = 0;
            this.fieldSku.FieldName = "Sku";
            this.fieldSku.Name = "fieldSku";
            this.fieldSku.Visible = false;
            // 
            // fieldWebID
            // 
            this.fieldWebID.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldWebID.AreaIndex = 0;
            this.fieldWebID.FieldName = "WebID";
            this.fieldWebID.Name = "fieldWebID";
            this.fieldWebID.Visible = false;
            // 
            // fieldWebName
            // 
            this.fieldWebName.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldWebName.AreaIndex = 0;
            this.fieldWebName.FieldName = "WebName";
            this.fieldWebName.Name = "fieldWebName";
            this.fieldWebName.Visible = false;
            // 
            // fieldWebSku
            // 
            this.fieldWebSku.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldWebSku.AreaIndex = 0;
            this.fieldWebSku.FieldName = "WebSku";
            this.fieldWebSku.Name = "fieldWebSku";
            this.fieldWebSku.Visible = false;
            // 
            // fieldHoursTillShip
            // 
            this.fieldHoursTillShip.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldHoursTillShip.AreaIndex = 0;
            pivotGridCustomTotal1.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Average;
            this.fieldHoursTillShip.CustomTotals.AddRange(new DevExpress.XtraPivotGrid.PivotGridCustomTotal[] {
            pivotGridCustomTotal1});
            this.fieldHoursTillShip.FieldName = "HoursTillShip";
            this.fieldHoursTillShip.Name = "fieldHoursTillShip";
            this.fieldHoursTillShip.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.CustomTotals;
            this.fieldHoursTillShip.Visible = false;
            // 
            // fieldExtCost
            // 
            this.fieldExtCost.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldExtCost.AreaIndex = 0;
            this.fieldExtCost.FieldName = "ExtCost";
            this.fieldExtCost.Name = "fieldExtCost";
            this.fieldExtCost.Visible = false;
            // 
            // fieldTax
            // 
            this.fieldTax.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldTax.AreaIndex = 0;
            this.fieldTax.FieldName = "Tax";
            this.fieldTax.Name = "fieldTax";
            this.fieldTax.Visible = false;
            // 
            // fieldCustomerName
            // 
            this.fieldCustomerName.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldCustomerName.AreaIndex = 0;
            this.fieldCustomerName.FieldName = "CustomerName";
            this.fieldCustomerName.Name = "fieldCustomerName";
            this.fieldCustomerName.Visible = false;
            // 
            // fieldCustomerIDName
            // 
            this.fieldCustomerIDName.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldCustomerIDName.AreaIndex = 0;
            this.fieldCustomerIDName.FieldName = "CustomerIDName";
            this.fieldCustomerIDName.Name = "fieldCustomerIDName";
            this.fieldCustomerIDName.Visible = false;
            // 
            // fieldCustomerID
            // 
            this.fieldCustomerID.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldCustomerID.AreaIndex = 0;
            this.fieldCustomerID.FieldName = "CustomerID";
            this.fieldCustomerID.Name = "fieldCustomerID";
            this.fieldCustomerID.Visible = false;
            // 
            // fieldCustomerEmail
            // 
            this.fieldCustomerEmail.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldCustomerEmail.AreaIndex = 0;
            this.fieldCustomerEmail.FieldName = "CustomerEmail";
            this.fieldCustomerEmail.Name = "fieldCustomerEmail";
            this.fieldCustomerEmail.Visible = false;
            // 
            // fieldVendorName
            // 
            this.fieldVendorName.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldVendorName.AreaIndex = 0;
            this.fieldVendorName.FieldName = "VendorName";
            this.fieldVendorName.Name = "fieldVendorName";
            this.fieldVendorName.Visible = false;
            // 
            // fieldMarginPerc
            // 
            this.fieldMarginPerc.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldMarginPerc.AreaIndex = 0;
            this.fieldMarginPerc.Caption = "Margin %";
            this.fieldMarginPerc.CellFormat.FormatString = "0.00";
            this.fieldMarginPerc.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridCustomTotal2.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Average;
            this.fieldMarginPerc.CustomTotals.AddRange(new DevExpress.XtraPivotGrid.PivotGridCustomTotal[] {
            pivotGridCustomTotal2});
            this.fieldMarginPerc.FieldName = "MarginPerc";
            this.fieldMarginPerc.GrandTotalCellFormat.FormatString = "0.00";
            this.fieldMarginPerc.GrandTotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldMarginPerc.Name = "fieldMarginPerc";
            this.fieldMarginPerc.TotalCellFormat.FormatString = "0.00";
            this.fieldMarginPerc.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldMarginPerc.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.CustomTotals;
            this.fieldMarginPerc.TotalValueFormat.FormatString = "0.00";
            this.fieldMarginPerc.TotalValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldMarginPerc.Visible = false;
            // 
            // fieldShipYear
            // 
            this.fieldShipYear.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldShipYear.AreaIndex = 1;
            this.fieldShipYear.Caption = "Ship Year";
            this.fieldShipYear.FieldName = "ShipDate";
            this.fieldShipYear.Name = "fieldShipYear";
            this.fieldShipYear.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;
            this.fieldShipYear.ValueFormat.FormatString = "yyyy";
            this.fieldShipYear.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldShipYear.Visible = false;
            // 
            // fieldOrderNumber
            // 
            this.fieldOrderNumber.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldOrderNumber.AreaIndex = 0;
            this.fieldOrderNumber.FieldName = "OrderNumber";
            this.fieldOrderNumber.Name = "fieldOrderNumber";
            this.fieldOrderNumber.Visible = false;
            // 
            // fieldOrderMonth
            // 
            this.fieldOrderMonth.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldOrderMonth.AreaIndex = 2;
            this.fieldOrderMonth.Caption = "Order Month";
            this.fieldOrderMonth.FieldName = "OrderDate";
            this.fieldOrderMonth.Name = "fieldOrderMonth";
            this.fieldOrderMonth.SortBySummaryInfo.Field = this.fieldOrderYear;
            this.fieldOrderMonth.ValueFormat.FormatString = "MMMM";
            this.fieldOrderMonth.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // fieldOrderDayOfMonth
            // 
            this.fieldOrderDayOfMonth.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldOrderDayOfMonth.AreaIndex = 3;
            this.fieldOrderDayOfMonth.Caption = "Order Day of Month";
            this.fieldOrderDayOfMonth.FieldName = "OrderDate";
            this.fieldOrderDayOfMonth.Name = "fieldOrderDayOfMonth";
            this.fieldOrderDayOfMonth.SortBySummaryInfo.Field = this.fieldOrderMonth;
            this.fieldOrderDayOfMonth.ValueFormat.FormatString = "dd";
            this.fieldOrderDayOfMonth.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // fieldShipDayOfMonth
            // 
            this.fieldShipDayOfMonth.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldShipDayOfMonth.AreaIndex = 0;
            this.fieldShipDayOfMonth.Caption = "Ship Day of Month";
            this.fieldShipDayOfMonth.FieldName = "ShipDate";
            this.fieldShipDayOfMonth.Name = "fieldShipDayOfMonth";
            this.fieldShipDayOfMonth.ValueFormat.FormatString = "dd";
            this.fieldShipDayOfMonth.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldShipDayOfMonth.Visible = false;
            // 
            // fieldShipStatus
            // 
            this.fieldShipStatus.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldShipStatus.AreaIndex = 4;
            this.fieldShipStatus.Caption = "Ship Status";
            this.fieldShipStatus.FieldName = "ShipStatus";
            this.fieldShipStatus.Name = "fieldShipStatus";
            // 
            // fieldCustomerPhone
            // 
            this.fieldCustomerPhone.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldCustomerPhone.AreaIndex = 0;
            this.fieldCustomerPhone.FieldName = "CustomerPhone";
            this.fieldCustomerPhone.Name = "fieldCustomerPhone";
            this.fieldCustomerPhone.Options.AllowEdit = false;
            this.fieldCustomerPhone.Visible = false;
            // 
            // fieldShippedVia
            // 
            this.fieldShippedVia.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldShippedVia.AreaIndex = 0;
            this.fieldShippedVia.FieldName = "ShippedVia";
            this.fieldShippedVia.Name = "fieldShippedVia";
            this.fieldShippedVia.Options.AllowEdit = false;
            this.fieldShippedVia.Visible = false;
            // 
            // fieldStoreAssigned
            // 
            this.fieldStoreAssigned.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldStoreAssigned.AreaIndex = 0;
            this.fieldStoreAssigned.FieldName = "StoreAssigned";
            this.fieldStoreAssigned.Name = "fieldStoreAssigned";
            this.fieldStoreAssigned.Options.AllowEdit = false;
            this.fieldStoreAssigned.Visible = false;
            // 
            // fieldShippingAddress1
            // 
            this.fieldShippingAddress1.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldShippingAddress1.AreaIndex = 0;
            this.fieldShippingAddress1.FieldName = "ShippingAddress1";
            this.fieldShippingAddress1.Name = "fieldShippingAddress1";
            this.fieldShippingAddress1.Options.AllowEdit = false;
            this.fieldShippingAddress1.Visible = false;
            // 
            // fieldShippingAddress2
            // 
            this.fieldShippingAddress2.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldShippingAddress2.AreaIndex = 0;
            this.fieldShippingAddress2.FieldName = "ShippingAddress2";
            this.fieldShippingAddress2.Name = "fieldShippingAddress2";
            this.fieldShippingAddress2.Options.AllowEdit = false;
            this.fieldShippingAddress2.Visible = false;
            // 
            // fieldShippingCity
            // 
            this.fieldShippingCity.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldShippingCity.AreaIndex = 0;
            this.fieldShippingCity.FieldName = "ShippingCity";
            this.fieldShippingCity.Name = "fieldShippingCity";
            this.fieldShippingCity.Options.AllowEdit = false;
            this.fieldShippingCity.Visible = false;
            // 
            // fieldShippingState
            // 
            this.fieldShippingState.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldShippingState.AreaIndex = 0;
            this.fieldShippingState.FieldName = "ShippingState";
            this.fieldShippingState.Name = "fieldShippingState";
            this.fieldShippingState.Options.AllowEdit = false;
            this.fieldShippingState.Visible = false;
            // 
            // fieldShippingZip
            // 
            this.fieldShippingZip.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldShippingZip.AreaIndex = 0;
            this.fieldShippingZip.FieldName = "ShippingZip";
            this.fieldShippingZip.Name = "fieldShippingZip";
            this.fieldShippingZip.Options.AllowEdit = false;
            this.fieldShippingZip.Visible = false;
            // 
            // fieldShippingCountry
            // 
            this.fieldShippingCountry.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldShippingCountry.AreaIndex = 0;
            this.fieldShippingCountry.FieldName = "ShippingCountry";
            this.fieldShippingCountry.Name = "fieldShippingCountry";
            this.fieldShippingCountry.Options.AllowEdit = false;
            this.fieldShippingCountry.Visible = false;
            // 
            // mSaveLayoutButton
            // 
            this.mSaveLayoutButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mSaveLayoutButton.Appearance.Options.UseTextOptions = true;
            this.mSaveLayoutButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.mSaveLayoutButton.Location = new System.Drawing.Point(920, 152);
            this.mSaveLayoutButton.Name = "mSaveLayoutButton";
            this.mSaveLayoutButton.Size = new System.Drawing.Size(75, 45);
            this.mSaveLayoutButton.TabIndex = 2;
            this.mSaveLayoutButton.Text = "Save Layout";
            this.mSaveLayoutButton.Click += new System.EventHandler(this.mSaveLayoutButton_Click);
            // 
            // mRestoreLayoutButton
            // 
            this.mRestoreLayoutButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mRestoreLayoutButton.Appearance.Options.UseTextOptions = true;
            this.mRestoreLayoutButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.mRestoreLayoutButton.Location = new System.Drawing.Point(920, 203);
            this.mRestoreLayoutButton.Name = "mRestoreLayoutButton";
            this.mRestoreLayoutButton.Size = new System.Drawing.Size(75, 45);
            this.mRestoreLayoutButton.TabIndex = 3;
            this.mRestoreLayoutButton.Text = "Restore Layout";
            this.mRestoreLayoutButton.Click += new System.EventHandler(this.mRestoreLayoutButton_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // mFieldListButton
            // 
            this.mFieldListButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mFieldListButton.Appearance.Options.UseTextOptions = true;
            this.mFieldListButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.mFieldListButton.Location = new System.Drawing.Point(920, 305);
            this.mFieldListButton.Name = "mFieldListButton";
            this.mFieldListButton.Size = new System.Drawing.Size(75, 45);
            this.mFieldListButton.TabIndex = 4;
            this.mFieldListButton.Text = "Field List";
            this.mFieldListButton.Click += new System.EventHandler(this.mFieldListButton_Click);
            // 
            // mExportButton
            // 
            this.mExportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mExportButton.Appearance.Options.UseTextOptions = true;
            this.mExportButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.mExportButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.mExportButton.DropDownControl = this.popupExport;
            this.mExportButton.Location = new System.Drawing.Point(920, 356);
            this.mExportButton.Name = "mExportButton";
            this.mExportButton.Size = new System.Drawing.Size(75, 45);
            this.mExportButton.TabIndex = 5;
            this.mExportButton.Text = "Export To:";
            this.mExportButton.Click += new System.EventHandler(this.mExportButton_Click);
            // 
            // popupExport
            // 
            this.popupExport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barExportExcel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barExportPdf)});
            this.popupExport.Manager = this.barManager1;
            this.popupExport.Name = "popupExport";
            // 
            // barExportExcel
            // 
            this.barExportExcel.Caption = "Export To Excel";
            this.barExportExcel.Id = 0;
            this.barExportExcel.Name = "barExportExcel";
            this.barExportExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barExportExcel_ItemClick);
            // 
            // barExportPdf
            // 
            this.barExportPdf.Caption = "Export To PDF";
            this.barExportPdf.Id = 1;
            this.barExportPdf.Name = "barExportPdf";
            this.barExportPdf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barExportPdf_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barExportExcel,
            this.barExportPdf});
            this.barManager1.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1004, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 535);
            this.barDockControlBottom.Size = new System.Drawing.Size(1004, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 535);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1004, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 535);
            // 
            // printingSystem1
            // 
            this.printingSystem1.Links.AddRange(new object[] {
            this.printableComponentLink1});
            // 
            // printableComponentLink1
            // 
            this.printableComponentLink1.Component = this.pivotGridControl1;
            this.printableComponentLink1.Landscape = true;
            this.printableComponentLink1.PrintingSystemBase = this.printingSystem1;
            // 
            // mPrintPreviewButton
            // 
            this.mPrintPreviewButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mPrintPreviewButton.Appearance.Options.UseTextOptions = true;
            this.mPrintPreviewButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.mPrintPreviewButton.Location = new System.Drawing.Point(920, 407);
            this.mPrintPreviewButton.Name = "mPrintPreviewButton";
            this.mPrintPreviewButton.Size = new System.Drawing.Size(75, 45);
            this.mPrintPreviewButton.TabIndex = 10;
            this.mPrintPreviewButton.Text = "Print Preview";
            this.mPrintPreviewButton.Click += new System.EventHandler(this.mPrintPreviewButton_Click);
            // 
            // mPrintButton
            // 
            this.mPrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mPrintButton.Location = new System.Drawing.Point(920, 458);
            this.mPrintButton.Name = "mPrintButton";
            this.mPrintButton.Size = new System.Drawing.Size(75, 44);
            this.mPrintButton.TabIndex = 11;
            this.mPrintButton.Text = "Print";
            this.mPrintButton.Click += new System.EventHandler(this.mPrintButton_Click);
            // 
            // mClearLayoutButton
            // 
            this.mClearLayoutButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mClearLayoutButton.Appearance.Options.UseTextOptions = true;
            this.mClearLayoutButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.mClearLayoutButton.Location = new System.Drawing.Point(920, 254);
            this.mClearLayoutButton.Name = "mClearLayoutButton";
            this.mClearLayoutButton.Size = new System.Drawing.Size(75, 45);
            this.mClearLayoutButton.TabIndex = 12;
            this.mClearLayoutButton.Text = "Clear Layout";
            this.mClearLayoutButton.Click += new System.EventHandler(this.mClearLayoutButton_Click);
            // 
            // aspDotNetStorefrontImportWebService1
            // 
            this.aspDotNetStorefrontImportWebService1.Credentials = null;
            this.aspDotNetStorefrontImportWebService1.Url = "http://store.example/ipx.asmx";
            this.aspDotNetStorefrontImportWebService1.UseDefaultCredentials = false;
            // 
            // dateStart
            // 
            this.dateStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateStart.EditValue = new System.DateTime(2014, 11, 21, 9, 41, 0, 0);
            this.dateStart.Location = new System.Drawing.Point(920, 30);
            this.dateStart.MenuManager = this.barManager1;
            this.dateStart.Name = "dateStart";
            this.dateStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateStart.Size = new System.Drawing.Size(81, 20);
            this.dateStart.TabIndex = 17;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.Location = new System.Drawing.Point(920, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(50, 13);
            this.labelControl1.TabIndex = 18;
            this.labelControl1.Text = "Start Date";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Location = new System.Drawing.Point(920, 56);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(44, 13);
            this.labelControl2.TabIndex = 20;
            this.labelControl2.Text = "End Date";
            // 
            // dateEnd
            // 
            this.dateEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateEnd.EditValue = new System.DateTime(2014, 11, 21, 9, 41, 0, 0);
            this.dateEnd.Location = new System.Drawing.Point(920, 75);
            this.dateEnd.MenuManager = this.barManager1;
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEnd.Size = new System.Drawing.Size(81, 20);
            this.dateEnd.TabIndex = 19;
            // 
            // buttonRefreshData
            // 
            this.buttonRefreshData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRefreshData.Appearance.Options.UseTextOptions = true;
            this.buttonRefreshData.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonRefreshData.Location = new System.Drawing.Point(920, 101);
            this.buttonRefreshData.Name = "buttonRefreshData";
            this.buttonRefreshData.Size = new System.Drawing.Size(75, 45);
            this.buttonRefreshData.TabIndex = 21;
            this.buttonRefreshData.Text = "Refresh Data";
            this.buttonRefreshData.Click += new System.EventHandler(this.buttonRefreshData_Click);
            // 
            // xReportPivot_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonRefreshData);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.dateEnd);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.dateStart);
            this.Controls.Add(this.mClearLayoutButton);
            this.Controls.Add(this.mPrintButton);
            this.Controls.Add(this.mPrintPreviewButton);
            this.Controls.Add(this.mExportButton);
            this.Controls.Add(this.mFieldListButton);
            this.Controls.Add(this.mRestoreLayoutButton);
            this.Controls.Add(this.mSaveLayoutButton);
            this.Controls.Add(this.pivotGridControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xReportPivot_UC";
            this.Size = new System.Drawing.Size(1004, 535);
            this.Load += new System.EventHandler(this.xReportPivot_UC_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReportDataBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
