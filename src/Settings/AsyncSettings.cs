using System.Configuration;

namespace WebOrderModule.Settings {
    /// <summary>
    /// Background query settings.
    /// </summary>
    public sealed partial class AsyncSettings : cSettingsBase {
        private static AsyncSettings defaultInstance = (AsyncSettings)Synchronized(new AsyncSettings());
        public static AsyncSettings Default { get { return defaultInstance; } }

        /// <summary>Timer interval in milliseconds passed to GetEntitiesAsync.</summary>
        [UserScopedSetting][DefaultSettingValue("100")]
        public int AsyncPeriod { get { return (int)this["AsyncPeriod"]; } set { this["AsyncPeriod"] = value; } }
    }
}
