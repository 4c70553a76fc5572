using System;
using System.Configuration;

namespace WebOrderModule.Settings {
    /// <summary>
    /// Connection bookkeeping.
    /// </summary>
    public sealed partial class AuthSettings : cSettingsBase {
        private static AuthSettings defaultInstance = (AuthSettings)Synchronized(new AuthSettings());
        public static AuthSettings Default { get { return defaultInstance; } }

        /// <summary>Time of the last successful connect to the data server.</summary>
        [UserScopedSetting][DefaultSettingValue("0001-01-01T00:00:00")]
        public DateTime LastConnectionTime { get { return (DateTime)this["LastConnectionTime"]; } set { this["LastConnectionTime"] = value; } }
    }
}
