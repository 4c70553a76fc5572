/*
 * Static properties that read and write individual values on ProgramSettings.Default, with
 * SaveSettings persisting them. A setter changes the in-memory value immediately, so later readers
 * see it before any save. Values pass through unchanged; PushPricesBatchSize, for example, gets no
 * range check here.
 */
namespace WebOrderModule {
    public class cProgramSetting {
        public static bool LoadCacheFile {
            get { return WebOrderModule.Settings.ProgramSettings.Default.LoadCacheFile; }
            set { WebOrderModule.Settings.ProgramSettings.Default.LoadCacheFile = value; }
        }
        public static bool QtyUpdateStoredProc {
            get { return WebOrderModule.Settings.ProgramSettings.Default.QtyUpdateStoredProc; }
            set { WebOrderModule.Settings.ProgramSettings.Default.QtyUpdateStoredProc = value; }
        }
        public static int PushPricesBatchSize {
            get { return WebOrderModule.Settings.ProgramSettings.Default.PushPricesBatchSize; }
            set { WebOrderModule.Settings.ProgramSettings.Default.PushPricesBatchSize = value; }
        }

        /// <summary>
        /// Call after changing any of these properties to keep the new values.
        /// </summary>
        public static void SaveSettings() {
            WebOrderModule.Settings.ProgramSettings.Default.Save();
        }

        public static string WebApiName {
            get { return WebOrderModule.Settings.ProgramSettings.Default.WebApiName; }
            set { WebOrderModule.Settings.ProgramSettings.Default.WebApiName = value; }
        }
    }
}
