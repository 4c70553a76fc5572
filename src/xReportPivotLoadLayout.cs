using System;
using DevExpress.XtraEditors;
using WebOrderModule.Settings;

namespace WebOrderModule
{
    /// <summary>
    /// Lists the built-in report layouts (PresetLayouts names, which start with its TagChar) and the
    /// saved layout files. Returns the chosen preset name, the chosen file's path, or "" when cancelled.
    /// </summary>
    public partial class xReportPivotLoadLayout : XtraForm
    {
        private string mResult = "";

        public xReportPivotLoadLayout()
        {
            InitializeComponent();
            this.Text = ProgramSettings.Default.ProgramName + " - Restore Layout";
            labelLayouts.Text = "Layouts (names starting with " + PresetLayouts.Default.TagChar + " are built in)";
            listLayouts.Items.Add(PresetLayouts.Default.SalesReport);
            listLayouts.Items.Add(PresetLayouts.Default.CustomerSales);
            listLayouts.Items.Add(PresetLayouts.Default.VendorSales);
            listLayouts.Items.Add(PresetLayouts.Default.TimeToShip);
            listLayouts.Items.AddRange(xReportPivotSaveLayout.SavedLayoutNames());
            if (listLayouts.Items.Count > 0) listLayouts.SelectedIndex = 0;
        }

        public static string ShowForm()
        {
            xReportPivotLoadLayout frm = new xReportPivotLoadLayout();
            frm.ShowDialog();
            string aResult = frm.mResult;
            frm.Dispose();
            return aResult;
        }

        private void buttonLoad_Click(object sender, EventArgs e)
        {
            if (listLayouts.SelectedItem == null) return;
            string aName = listLayouts.SelectedItem.ToString();
            // The first four entries are the presets; the rest are file names in the layout folder.
            mResult = listLayouts.SelectedIndex < 4 ? aName : xReportPivotSaveLayout.LayoutFolder + aName + ".xml";
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            mResult = "";
            this.Close();
        }
    }
}
