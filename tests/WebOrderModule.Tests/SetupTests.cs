using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WebOrderModule.Settings;
using WebOrderModule.Technician;
using Xunit;

namespace WebOrderModule.Tests {
    /// <summary>Setup dialogs that keep terminal settings: Terminal Setup and Printer Setup (shown modelessly).</summary>
    public class SetupTests {
        static T Shown<T>(T form) where T : Form { form.ShowInTaskbar = false; form.Show(); return form; }

        static void Click(object target, string handler) { Reflect.Call(target, handler, null, EventArgs.Empty); }

        [Fact]
        public void TerminalSetupSaveKeepsTheChoicesAndCloseDropsThem() {
            var settings = ProgramSettings.Default;
            bool match = settings.MatchOnAssign, ship = DebugSettings.Default.ShipOrder;
            int batch = settings.PushPricesBatchSize;
            try {
                var form = Shown(new xTermSetup());
                var matchOnAssign = Reflect.Get<CheckEdit>(form, "checkMatchOnAssign");
                Assert.Equal(match, matchOnAssign.Checked);
                matchOnAssign.Checked = !match;
                Reflect.Get<SpinEdit>(form, "spinPushPricesBatchSize").Value = 250;
                Reflect.Get<CheckEdit>(form, "checkDebugShipOrder").Checked = !ship;
                Click(form, "buttonSave_Click");
                var saved = new ProgramSettings();   // read back from the saved file
                Assert.Equal(!match, saved.MatchOnAssign);
                Assert.Equal(250, saved.PushPricesBatchSize);
                Assert.Equal(!ship, new DebugSettings().ShipOrder);

                form = Shown(new xTermSetup());
                Reflect.Get<CheckEdit>(form, "checkMatchOnAssign").Checked = match;
                Click(form, "buttonClose_Click");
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
        public void PrinterSetupKeepsPrintersAndOneNoLongerInstalled() {
            var settings = ProgramSettings.Default;
            string report = settings.ReportPrinter, receipt = settings.ReceiptPrinter;
            try {
                settings.ReportPrinter = "Removed Laser";
                settings.ReceiptPrinter = "Old Receipt";
                var form = Shown(new xPrintSetup());
                var reportCombo = Reflect.Get<ComboBoxEdit>(form, "comboReportPrinter");
                var receiptCombo = Reflect.Get<ComboBoxEdit>(form, "comboReceiptPrinter");
                Assert.True(reportCombo.Properties.Items.Contains("Removed Laser"));
                Assert.Equal("Removed Laser", reportCombo.EditValue);

                receiptCombo.EditValue = "(Default Printer)";
                Click(form, "buttonSave_Click");
                var saved = new ProgramSettings();   // read back from the saved file
                Assert.Equal("Removed Laser", saved.ReportPrinter);
                Assert.Equal("", saved.ReceiptPrinter);
            } finally {
                settings.ReportPrinter = report;
                settings.ReceiptPrinter = receipt;
                settings.Save();
            }
        }
    }
}
