using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WebOrderModule
{
    /// <summary>
    /// Asks for the name of a pivot report layout and returns the path of its XML file in the
    /// layout folder, or "" when cancelled. Picking a listed layout overwrites it after asking.
    /// </summary>
    public partial class xReportPivotSaveLayout : XtraForm
    {
        private string mResult = "";

        /// <summary>The folder xReportPivot_UC keeps layout files in: CommonAppData/Company/Layouts/Module/.</summary>
        internal static string LayoutFolder
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    Settings.ProgramSettings.Default.CompanyName, "Layouts", Settings.ProgramSettings.Default.ModuleName) + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>The names (without .xml) of the saved layouts, sorted.</summary>
        internal static string[] SavedLayoutNames()
        {
            if (!Directory.Exists(LayoutFolder)) return new string[0];
            string[] aFiles = Directory.GetFiles(LayoutFolder, "*.xml", SearchOption.TopDirectoryOnly);
            for (int i = 0; i < aFiles.Length; i++) aFiles[i] = Path.GetFileNameWithoutExtension(aFiles[i]);
            Array.Sort(aFiles, StringComparer.CurrentCultureIgnoreCase);
            return aFiles;
        }

        public xReportPivotSaveLayout()
        {
            InitializeComponent();
            this.Text = Settings.ProgramSettings.Default.ProgramName + " - Save Layout";
            listLayouts.Items.AddRange(SavedLayoutNames());
        }

        public static string ShowForm()
        {
            xReportPivotSaveLayout frm = new xReportPivotSaveLayout();
            frm.ShowDialog();
            string aResult = frm.mResult;
            frm.Dispose();
            return aResult;
        }

        private void listLayouts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listLayouts.SelectedItem != null) mLayoutName_TE.Text = listLayouts.SelectedItem.ToString();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string aName = mLayoutName_TE.Text.Trim();
            // A name may not start with the preset mark (the caller would read it as a preset) nor
            // hold characters a file name cannot.
            if (aName == "" || aName.StartsWith(Settings.PresetLayouts.Default.TagChar) || aName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || aName.IndexOf('\\') >= 0)
            {
                XtraMessageBox.Show("Enter a layout name that is a valid file name and does not start with '" + Settings.PresetLayouts.Default.TagChar + "'.");
                return;
            }
            string aPath = LayoutFolder + aName + ".xml";
            if (File.Exists(aPath) && XtraMessageBox.Show("Layout '" + aName + "' exists. Replace it?", "Save Layout", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            if (!Directory.Exists(LayoutFolder)) Directory.CreateDirectory(LayoutFolder);
            mResult = aPath;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            mResult = "";
            this.Close();
        }
    }
}
