/*
 * Holds per-user trace switches as bools, all off by default. One shared instance from Default
 * serves every caller, so a switch changed there is seen by the next check anywhere in the
 * process. A change lasts beyond the running process only once Save is called.
 */
using System.Configuration;

namespace WebOrderModule.Settings {
    /// <summary>
    /// Trace switches, read through cDebug at call time.
    /// </summary>
    public sealed partial class DebugSettings : cSettingsBase {
        /// <summary>
        /// Wrapped by Synchronized so reads and writes made through the indexer are serialized when
        /// more than one thread touches the switches.
        /// </summary>
        private static DebugSettings defaultInstance = (DebugSettings)Synchronized(new DebugSettings());
        public static DebugSettings Default { get { return defaultInstance; } }

        /// <summary>
        /// The key passed to this[...] must equal the property name. A mismatched key is not caught
        /// at compile time and throws on first access instead.
        /// </summary>
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool Api2Cart { get { return (bool)this["Api2Cart"]; } set { this["Api2Cart"] = value; } }
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool Connection { get { return (bool)this["Connection"]; } set { this["Connection"] = value; } }
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool General { get { return (bool)this["General"]; } set { this["General"] = value; } }
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool ShipOrder { get { return (bool)this["ShipOrder"]; } set { this["ShipOrder"] = value; } }
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool TrackCheckpoints { get { return (bool)this["TrackCheckpoints"]; } set { this["TrackCheckpoints"] = value; } }
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool ValidationInternal { get { return (bool)this["ValidationInternal"]; } set { this["ValidationInternal"] = value; } }
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool WsiLogRawRequest { get { return (bool)this["WsiLogRawRequest"]; } set { this["WsiLogRawRequest"] = value; } }
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool WsiPushPrices { get { return (bool)this["WsiPushPrices"]; } set { this["WsiPushPrices"] = value; } }
    }
}
