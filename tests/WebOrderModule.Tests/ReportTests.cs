/*
 * Drives the report user control inside a real, shown form. It reads the control's pivot grid by
 * reflection and checks totals, layouts and printing against the test database and the local print
 * system. Report builds one form per test and records it in made so Dispose can free it. Shown
 * turns the visible fields into a compact string that the layout tests compare, and Export writes
 * the pivot to a temporary file and parses its table rows. Settings and print queues a test
 * changes are put back in finally blocks, because they outlive the test.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraPivotGrid;
using Model;
using WebOrderModule.Helper_Classes;
using WebOrderModule.Settings;
using Xunit;

namespace WebOrderModule.Tests {
    /// <summary>The Reports tab: the pivot over the web sales, layouts (saved, preset, cleared) and export.</summary>
    public class ReportTests : IDisposable {
        /// <summary>
        /// Every form a test opens is added here so Dispose can free it, including dialogs that are
        /// only shown and never closed.
        /// </summary>
        readonly System.Collections.Generic.List<Form> made = new System.Collections.Generic.List<Form>();

        /// <summary>
        /// xUnit builds a new instance of the class for each test and disposes it afterwards, so
        /// each test's forms are freed when that test ends.
        /// </summary>
        public void Dispose() { foreach (var f in made) f.Dispose(); }

        /// <summary>
        /// Builds a fresh session and hosts the report in a 1000 by 600 form that is shown, so the
        /// control's handles exist before its handlers are called. The pivot is read from the
        /// control's private field and returned through the out parameter.
        /// </summary>
        xReportPivot_UC Report(out PivotGridControl pivot) {
            var pm = WebOrderTests.Session();
            var form = new Form { ShowInTaskbar = false, Width = 1000, Height = 600 };
            made.Add(form);
            var report = new xReportPivot_UC(pm) { Dock = DockStyle.Fill };
            form.Controls.Add(report);
            form.Show();
            pivot = Reflect.Get<PivotGridControl>(report, "pivotGridControl1");
            return report;
        }

        /// <summary>The visible fields as "Area:Name" in area order.</summary>
        static string Shown(PivotGridControl pivot) {
            // The letter is the first character of the area name, so RowArea gives R, ColumnArea C
            // and DataArea D. Fields are ordered by area, then by their index within it. With no
            // visible field the result is an empty string, which the clear-layout check relies on.
            return string.Join(" ", pivot.Fields.Cast<PivotGridField>().Where(f => f.Visible).OrderBy(f => f.Area).ThenBy(f => f.AreaIndex)
                .Select(f => f.Area.ToString()[0] + ":" + f.Name));
        }

        /// <summary>The exported table's rows (cells of each HTML row).</summary>
        static string[][] Export(PivotGridControl pivot) {
            // A new GUID in the name keeps repeated or parallel runs from sharing a file.
            string path = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid() + ".xls");
            try {
                pivot.ExportToXls(path);   // what barExportExcel_ItemClick does with the file the dialog returns
                // The file is read as HTML table markup: each tr element becomes one row, and each
                // th or td cell inside it becomes one string. The lazy patterns stop at the first
                // closing tag, and since the dot does not match a newline, only rows written on a
                // single line are found.
                return Regex.Matches(File.ReadAllText(path), "<tr>(.*?)</tr>").Cast<Match>()
                    .Select(r => Regex.Matches(r.Groups[1].Value, "<t[hd]>(.*?)</t[hd]>").Cast<Match>().Select(c => c.Groups[1].Value).ToArray()).ToArray();
            } finally {
                // Runs even when export or parsing throws, so no temporary file is left behind.
                File.Delete(path);
            }
        }

        [Fact]
        public void PivotSumsWebSalesPerCategoryWithoutCancelledOrdersAndExportsThem() {
            // Starts from the fresh test database, then adds one category and one item priced 10
            // with cost 4, so its totals are easy to trace.
            TestDb.Make();
            TestDb.Sql("insert into categories (categorycode, companycode, description, departmentcode, inactive) values ('RPT', 1, 'Report Test', 'ACC', false);" +
                "insert into inventory (itemnum, companycode, sku, description, categorycode, departmentcode, vendorcode, inactive, cost, price) values " +
                "(9101, 1, 'RPT-1', 'Report Item', 'RPT', 'ACC', 'ACME', false, 4, 10)");
            // Four orders of the item are placed. The 2 and 3 units count; the 5 units are then
            // marked cancelled and the 7 units are moved three months back, so both drop out. The
            // category therefore sums to 5 units and 5 × 10 = 50.00.
            WebOrderTests.Order("R-1", false, false, 9101, 2);
            WebOrderTests.Order("R-2", true, true, 9101, 3);
            long cancelled = WebOrderTests.Order("R-3", false, false, 9101, 5);
            // The test marks the order cancelled by writing the helper's cancelled value into
            // shippedvia.
            TestDb.Sql("update weborderheader set shippedvia = '" + cWebOrderHelper.CancelledOrder + "' where id = " + cancelled);
            long old = WebOrderTests.Order("R-OLD", false, false, 9101, 7);   // before the report's start date (two months back)
            TestDb.Sql("update weborderheader set orderdate = now() - interval '3 months' where id = " + old);
            var report = Report(out var pivot);
            // The refresh handler is what fills the pivot, so it runs before every export.
            Reflect.Click(report, "buttonRefreshData_Click");
            var table = Export(pivot);
            // Single also checks that the category total row appears exactly once.
            var total = table.Single(r => r[0] == "Report Test Total");   // ExtPrice and Quantity are the last two columns
            Assert.Equal(new[] { "50.00", "5" }, total.Skip(total.Length - 2));
            // One more unit must raise the totals to 6 and 60.00 on the next refresh, so refresh
            // has to read the database again rather than keep the earlier result.
            WebOrderTests.Order("R-4", false, false, 9101, 1);   // made after the session loaded its cache
            Reflect.Click(report, "buttonRefreshData_Click");
            total = Export(pivot).Single(r => r[0] == "Report Test Total");
            Assert.Equal(new[] { "60.00", "6" }, total.Skip(total.Length - 2));
        }

        [Fact]
        public void SavedLayoutIsListedAndRestoredAfterClearLayout() {
            var report = Report(out var pivot);
            var customer = pivot.Fields.Cast<PivotGridField>().Single(f => f.Name == "fieldCustomerName");
            customer.Area = PivotArea.RowArea;   // as the field list would place it
            customer.AreaIndex = 0;
            customer.Visible = true;
            // A snapshot of the visible fields before saving, compared again after the restore.
            string layout = Shown(pivot);

            // A random eight-character suffix keeps this layout from colliding with one left by an
            // earlier run.
            string name = "Layout " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var save = new xReportPivotSaveLayout { ShowInTaskbar = false };
            made.Add(save);
            save.Show();
            Reflect.Get<DevExpress.XtraEditors.TextEdit>(save, "mLayoutName_TE").Text = name;
            Reflect.Click(save, "buttonSave_Click");
            // The save dialog's answer is the file path for the typed name. The test writes the
            // layout there itself and deletes it in finally.
            string path = Reflect.Get<string>(save, "mResult");
            try {
                pivot.SaveLayoutToXml(path);   // what mSaveLayoutButton_Click does with the dialog's answer
                Reflect.Click(report, "mClearLayoutButton_Click");
                // Clearing hides every field, so the snapshot is empty.
                Assert.Equal("", Shown(pivot));

                var load = new xReportPivotLoadLayout { ShowInTaskbar = false };
                made.Add(load);
                load.Show();
                var list = Reflect.Get<ListBox>(load, "listLayouts");
                // Selecting by the typed name also checks that the saved file is listed.
                list.SelectedItem = name;
                Reflect.Click(load, "buttonLoad_Click");
                string chosen = Reflect.Get<string>(load, "mResult");
                // The load dialog must hand back the same path the save dialog produced.
                Assert.Equal(path, chosen);
                pivot.RestoreLayoutFromXml(chosen);   // what mRestoreLayoutButton_Click does with a file answer
                Assert.Equal(layout, Shown(pivot));
            } finally {
                File.Delete(path);
            }
        }

        [Fact]
        public void PresetLayoutsPlaceTheirFieldsInTheirAreas() {
            var report = Report(out var pivot);
            Reflect.Click(report, "buttonRefreshData_Click");
            var presets = new[] {
                new[] { PresetLayouts.Default.SalesReport, "R:fieldOrderYear R:fieldOrderMonth D:fieldQuantity D:fieldExtPrice D:fieldExtCost D:fieldMargin" },
                new[] { PresetLayouts.Default.VendorSales, "R:fieldVendorName C:fieldOrderYear D:fieldQuantity D:fieldExtPrice D:fieldMargin" },
                new[] { PresetLayouts.Default.TimeToShip, "R:fieldShipYear R:fieldShipMonth D:fieldHoursTillShip D:fieldOrderNumber" },
                new[] { PresetLayouts.Default.CustomerSales, "R:fieldCustomerIDName C:fieldOrderYear D:fieldQuantity D:fieldExtPrice" } };
            foreach (var preset in presets) {
                // mRestoreLayoutButton_Click with a preset answer: all fields hidden, then the built-in layout.
                report.ClearLayout();
                // LoadFactoryReportStream takes the preset name and returns the built-in layout as
                // a MemoryStream. Clearing first means any field the preset does not place stays
                // hidden, so the string must match exactly.
                pivot.RestoreLayoutFromStream((MemoryStream)Reflect.Call(report, "LoadFactoryReportStream", preset[0]));
                Assert.Equal(preset[1], Shown(pivot));
            }
            // Each year's column header names its data field on the one line the grid shows.
            var headers = pivot.Controls.OfType<DataGridView>().Single().Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText);
            // The refresh above supplies the year columns; each header is the current year
            // followed by the data field name.
            Assert.Contains(DateTime.Today.Year + " Quantity", headers);
        }

        static string Run(string command, string arguments) {
            // Standard output is read to the end before WaitForExit, so a child that fills the
            // pipe cannot block waiting for a reader. The text is returned for the caller to
            // inspect.
            using (var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(command, arguments) { UseShellExecute = false, RedirectStandardOutput = true })) {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void PrintWritesTheReportToThePrinterOfPrinterSetup() {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // Files already in the PDF output folder are recorded so the new one can be told
            // apart.
            var before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            // A second PDF queue beside the default one, chosen in Printer Setup.
            Run("lpadmin", "-p ReportPDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd");
            // The current report printer is kept so finally can put it back and save it.
            string kept = ProgramSettings.Default.ReportPrinter;
            try {
                using (var setup = new xPrintSetup()) {
                    // The load handler fills the printer list before the queue is picked; save
                    // then writes the choice to the settings.
                    Reflect.Click(setup, "xPrintSetup_Load");
                    Reflect.Get<DevExpress.XtraEditors.ComboBoxEdit>(setup, "comboReportPrinter").EditValue = "ReportPDF";
                    Reflect.Click(setup, "buttonSave_Click");
                }
                var report = Report(out var pivot);
                Reflect.Click(report, "buttonRefreshData_Click");
                // The print dialog, modal, is answered OK once it shows.
                var answer = new Timer { Interval = 300 };
                answer.Tick += (s, e) => {
                    // The dialog is found as the last open form that has an accept button. Until
                    // it appears, the tick returns and the timer keeps polling every 300 ms.
                    // Stopping before clicking keeps a later tick from clicking again.
                    var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.AcceptButton != null);
                    if (dialog == null) return;
                    answer.Stop();
                    dialog.AcceptButton.PerformClick();
                };
                answer.Start();
                // The click blocks inside the modal dialog's message loop, which is where the
                // timer ticks run.
                Reflect.Click(report, "mPrintButton_Click");
                answer.Dispose();
                string done = "";
                // Polls the queue's completed jobs every 200 ms, up to 100 times (about 20
                // seconds), until a job id starting with the queue name shows up.
                for (int i = 0; i < 100 && !done.Contains("ReportPDF-"); i++) {
                    System.Threading.Thread.Sleep(200);
                    done = Run("lpstat", "-W completed -o ReportPDF");
                }
                Assert.Contains("ReportPDF-", done);
                // Exactly one new PDF must have been written for the printed report.
                Assert.Single(Directory.GetFiles(folder).Except(before));
            } finally {
                // The printer setting is restored and saved even on failure, and then the extra
                // queue is removed, so later tests and runs see the machine as before.
                ProgramSettings.Default.ReportPrinter = kept;
                ProgramSettings.Default.Save();
                Run("lpadmin", "-x ReportPDF");
            }
        }
    }
}
