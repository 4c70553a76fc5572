using System;
using System.Drawing.Printing;
using DevExpress.XtraEditors;
using WebOrderModule.Settings;

namespace WebOrderModule
{
    /// <summary>
    /// Chooses the printer the reports print to and keeps it in the terminal's settings.
    /// "(Default Printer)" stores "" and means the system's default printer.
    /// </summary>
    public partial class xPrintSetup : XtraForm
    {
        private const string DefaultPrinter = "(Default Printer)";

        public xPrintSetup()
        {
            InitializeComponent();
            this.Text = ProgramSettings.Default.ProgramName + " - Printer Setup";
        }

        public static void ShowForm()
        {
            xPrintSetup frm = new xPrintSetup();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void xPrintSetup_Load(object sender, EventArgs e)
        {
            FillPrinters(comboReportPrinter, ProgramSettings.Default.ReportPrinter);
        }

        private static void FillPrinters(ComboBoxEdit pCombo, string pCurrent)
        {
            pCombo.Properties.Items.Add(DefaultPrinter);
            try
            {
                foreach (string aPrinter in PrinterSettings.InstalledPrinters) pCombo.Properties.Items.Add(aPrinter);
            }
            catch
            {
                // No print system on this machine: only the default entry is offered.
            }
            // A kept printer that is no longer installed still shows, so saving does not lose it.
            if (!string.IsNullOrEmpty(pCurrent) && !pCombo.Properties.Items.Contains(pCurrent)) pCombo.Properties.Items.Add(pCurrent);
            pCombo.EditValue = string.IsNullOrEmpty(pCurrent) ? DefaultPrinter : pCurrent;
        }

        private static string SelectedPrinter(ComboBoxEdit pCombo)
        {
            string aPrinter = Convert.ToString(pCombo.EditValue);
            return aPrinter == DefaultPrinter ? "" : aPrinter;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            ProgramSettings.Default.ReportPrinter = SelectedPrinter(comboReportPrinter);
            ProgramSettings.Default.Save();
            this.Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
