/*
 * Builds folder paths under the machine-wide common application data folder by plain string
 * concatenation.
 */
using System;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;

namespace WebOrderModule {
    public class cFolder {
        static String CommonDataFolder { get { return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData); } }
        /// <summary>
        /// Uses the CompanyName setting as a subfolder; the path ends with a backslash, so a file
        /// name can be appended directly.
        /// </summary>
        public static string CompanyReportsFolder { get { return CommonDataFolder + @"\" + WebOrderModule.Settings.ProgramSettings.Default.CompanyName + @"\Reports\"; } }

        public static string DataFolder {
            // Unlike the other two paths, this has no trailing backslash.
            get { return CommonDataFolder + @"\DaldaRix"; }
        }
        public static string JournalFolder {
            get { return DataFolder + @"\Journals\"; }
        }
    }
}
