/*
 * Opens the setup dialogs modelessly, edits their controls by reflection and checks what their
 * save, close and cancel handlers leave in the settings objects and their saved files. Each test
 * records the values it touches, then writes them back and saves in finally, because saving
 * persists them beyond the test.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using WebOrderModule.Settings;
using WebOrderModule.Technician;
using Xunit;

namespace WebOrderModule.Tests {
    /// <summary>Setup dialogs that keep terminal settings: WSI Setup, Terminal Setup and Printer Setup (shown modelessly).</summary>
    public class SetupTests {
        [Fact]
        public void TerminalSetupSaveKeepsTheChoicesAndCloseDropsThem() {
            var settings = ProgramSettings.Default;
            // The starting values of every setting the dialog may change are kept for the finally
            // block.
            bool match = settings.MatchOnAssign, ship = DebugSettings.Default.ShipOrder;
            int batch = settings.PushPricesBatchSize;
            try {
                // The dialog must open showing the stored batch size and match flag.
                var form = Reflect.Shown(new xTermSetup());
                Assert.Equal(batch.ToString(), Reflect.Get<SpinEdit>(form, "spinPushPricesBatchSize").Text);
                var matchOnAssign = Reflect.Get<CheckEdit>(form, "checkMatchOnAssign");
                Assert.Equal(match, matchOnAssign.Checked);
                matchOnAssign.Checked = !match;
                Reflect.Get<SpinEdit>(form, "spinPushPricesBatchSize").Value = 250;
                Reflect.Get<CheckEdit>(form, "checkDebugShipOrder").Checked = !ship;
                Reflect.Click(form, "buttonSave_Click");
                // A new instance reads the saved file, so this checks what was persisted rather
                // than the in-memory defaults.
                var saved = new ProgramSettings();   // read back from the saved file
                Assert.Equal(!match, saved.MatchOnAssign);
                Assert.Equal(250, saved.PushPricesBatchSize);
                Assert.Equal(!ship, new DebugSettings().ShipOrder);

                form = Reflect.Shown(new xTermSetup());
                Reflect.Get<CheckEdit>(form, "checkMatchOnAssign").Checked = match;
                // Close discards the edit: the shared default still holds the value saved above,
                // not the one just set back.
                Reflect.Click(form, "buttonClose_Click");
                Assert.Equal(!match, settings.MatchOnAssign);
            } finally {
                settings.MatchOnAssign = match;
                settings.PushPricesBatchSize = batch;
                settings.Save();
                DebugSettings.Default.ShipOrder = ship;
                DebugSettings.Default.Save();
            }
        }

        [Fact]
        public void WsiSetupOpensOnTheStoredServicesPageWithItsTimerAndSaveKeepsIt() {
            var pm = WebOrderTests.Session();
            string api = ProgramSettings.Default.WebApiName;
            long timer = WsiSettings.Default.AsyncTimer;
            try {
                // The timer editors on both service tabs must show this stored value as 7.
                WsiSettings.Default.AsyncTimer = 4200;   // 7 minutes
                // Each entry gives a stored service name, the tab it must select and that tab's
                // timer editor.
                foreach (var page in new[] { new[] { "AspDotNetStorefront", "tabAspDotNetStorefront", "mAsyncTimer_SE" }, new[] { "Api2Cart", "tabApi2Cart", "mAsyncTimer_SE2" } }) {
                    ProgramSettings.Default.WebApiName = page[0];
                    using (var form = Reflect.Shown(new xWebApiSetup(pm))) {
                        var tabs = Reflect.Get<XtraTabControl>(form, "xtraTabControl1");
                        Assert.Same(Reflect.Get<XtraTabPage>(form, page[1]), tabs.SelectedTabPage);
                        Assert.Equal(7m, decimal.Parse(Reflect.Get<SpinEdit>(form, page[2]).Text));
                        // Saving without edits leaves the stored timer unchanged.
                        Reflect.Click(form, "mSaveButton_Click");
                        Assert.Equal(4200, WsiSettings.Default.AsyncTimer);
                    }
                }
                using (var form = Reflect.Shown(new xWebApiSetup(pm))) {   // the user picks another service
                    // Choosing the first entry switches the dialog to the empty tab at once,
                    // before any save.
                    Reflect.Get<ComboBoxEdit>(form, "comboWebService").SelectedIndex = 0;
                    Assert.Same(Reflect.Get<XtraTabPage>(form, "tabNone"), Reflect.Get<XtraTabControl>(form, "xtraTabControl1").SelectedTabPage);
                    Reflect.Click(form, "mCancelButton_Click");
                }
                // The longest new-order timer the dialog allows starts the main form's order timer.
                using (var form = Reflect.Shown(new xWebApiSetup(pm))) {
                    // An entry of 1000 minutes becomes 1000 × 60 × 1000 = 60,000,000 ms on the
                    // main form's timer.
                    Reflect.Get<SpinEdit>(form, "mAsyncTimer_SE2").Text = "1000";
                    Reflect.Click(form, "mSaveButton_Click");
                }
                using (var main = new xMainForm()) {
                    Reflect.Call(main, "timerApiOrder_Start");
                    var orderTimer = Reflect.Get<Timer>(main, "timerApiOrder");
                    // Stopped at once so the order timer cannot fire during the test.
                    orderTimer.Stop();
                    Assert.Equal(1000 * 60 * 1000, orderTimer.Interval);
                }
            } finally {
                ProgramSettings.Default.WebApiName = api;
                ProgramSettings.Default.Save();
                WsiSettings.Default.AsyncTimer = timer;
                WsiSettings.Default.Save();
            }
        }

        [Fact]
        public void PrinterSetupKeepsAReportPrinterNoLongerInstalled() {
            var settings = ProgramSettings.Default;
            string report = settings.ReportPrinter;
            try {
                // A name that no installed printer has.
                settings.ReportPrinter = "Removed Laser";
                var form = Reflect.Shown(new xPrintSetup());
                var reportCombo = Reflect.Get<ComboBoxEdit>(form, "comboReportPrinter");
                // The dialog adds the stored name to the list and selects it, so saving writes it
                // back instead of dropping it.
                Assert.True(reportCombo.Properties.Items.Contains("Removed Laser"));
                Assert.Equal("Removed Laser", reportCombo.EditValue);

                Reflect.Click(form, "buttonSave_Click");
                var saved = new ProgramSettings();   // read back from the saved file
                Assert.Equal("Removed Laser", saved.ReportPrinter);
            } finally {
                settings.ReportPrinter = report;
                settings.Save();
            }
        }
    }
}
