/*
 * Holds the per-user settings for reaching the web store and for what polling does: the WSI
 * address and credentials, the TLS choice, the polling period, and flags that turn each kind of
 * query and each Api2Cart action on or off. All values come from one synchronized Default
 * instance. Defaults such as "TLS 1.2", "3000" and "600" are written as attribute text and
 * converted into each property's type.
 */
using System.Configuration;

namespace WebOrderModule.Settings {
    /// <summary>
    /// Web store connection and polling settings (AspDotNetStorefront WSI and Api2Cart), edited in WSI Setup.
    /// </summary>
    public sealed partial class WsiSettings : cSettingsBase {
        /// <summary>
        /// Synchronized wraps the instance so its indexer is thread-safe. Every property below
        /// reads and writes through that indexer, with a key equal to its own name.
        /// </summary>
        private static WsiSettings defaultInstance = (WsiSettings)Synchronized(new WsiSettings());
        public static WsiSettings Default { get { return defaultInstance; } }

        /// <summary>WSI endpoint, the store's ipx.asmx.</summary>
        [UserScopedSetting][DefaultSettingValue("")]
        public string WebAddress { get { return (string)this["WebAddress"]; } set { this["WebAddress"] = value; } }
        /// <summary>
        /// Empty by default, like WebAddress and HashedPassword, so a fresh profile carries no
        /// credentials until WSI Setup fills them.
        /// </summary>
        [UserScopedSetting][DefaultSettingValue("")]
        public string Username { get { return (string)this["Username"]; } set { this["Username"] = value; } }
        /// <summary>Stored as typed in WSI Setup.</summary>
        [UserScopedSetting][DefaultSettingValue("")]
        public string HashedPassword { get { return (string)this["HashedPassword"]; } set { this["HashedPassword"] = value; } }
        /// <summary>"TLS 1.0", "TLS 1.1" or "TLS 1.2".</summary>
        [UserScopedSetting][DefaultSettingValue("TLS 1.2")]
        public string aspdnsSecurity { get { return (string)this["aspdnsSecurity"]; } set { this["aspdnsSecurity"] = value; } }
        /// <summary>Polling period in tenths of a second (3000 = 5 minutes).</summary>
        [UserScopedSetting][DefaultSettingValue("3000")]
        public long AsyncTimer { get { return (long)this["AsyncTimer"]; } set { this["AsyncTimer"] = value; } }
        /// <summary>
        /// Has the same long type as AsyncTimer. Its default of 600 is one fifth of AsyncTimer's
        /// default of 3000.
        /// </summary>
        [UserScopedSetting][DefaultSettingValue("600")]
        public long AsyncTimerMin { get { return (long)this["AsyncTimerMin"]; } set { this["AsyncTimerMin"] = value; } }
        /// <summary>
        /// All four Enable flags default to False, so each query type starts switched off in a new
        /// profile.
        /// </summary>
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool EnableNewOrderQuery { get { return (bool)this["EnableNewOrderQuery"]; } set { this["EnableNewOrderQuery"] = value; } }
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool EnableOrderUpdateQuery { get { return (bool)this["EnableOrderUpdateQuery"]; } set { this["EnableOrderUpdateQuery"] = value; } }
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool EnableProductUpdateQuery { get { return (bool)this["EnableProductUpdateQuery"]; } set { this["EnableProductUpdateQuery"] = value; } }
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool EnableUpdateQtyQuery { get { return (bool)this["EnableUpdateQtyQuery"]; } set { this["EnableUpdateQtyQuery"] = value; } }
        /// <summary>
        /// Only a2cUpdateQtyFirstAdd, further down, defaults to True. Every other flag in this
        /// class starts False.
        /// </summary>
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool a2cUpdateOrder { get { return (bool)this["a2cUpdateOrder"]; } set { this["a2cUpdateOrder"] = value; } }
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool a2cAutoAssign { get { return (bool)this["a2cAutoAssign"]; } set { this["a2cAutoAssign"] = value; } }
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool a2cAutoProcess { get { return (bool)this["a2cAutoProcess"]; } set { this["a2cAutoProcess"] = value; } }
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool a2cShippedOnly { get { return (bool)this["a2cShippedOnly"]; } set { this["a2cShippedOnly"] = value; } }
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool a2cUpdateQty { get { return (bool)this["a2cUpdateQty"]; } set { this["a2cUpdateQty"] = value; } }
        /// <summary>True until the one-time copy of EnableUpdateQtyQuery into a2cUpdateQty has run.</summary>
        [UserScopedSetting][DefaultSettingValue("True")]
        public bool a2cUpdateQtyFirstAdd { get { return (bool)this["a2cUpdateQtyFirstAdd"]; } set { this["a2cUpdateQtyFirstAdd"] = value; } }
        /// <summary>Read-only mode: nothing is added or updated on the web store.</summary>
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool a2cPullFromWebsiteOnly { get { return (bool)this["a2cPullFromWebsiteOnly"]; } set { this["a2cPullFromWebsiteOnly"] = value; } }
    }
}
