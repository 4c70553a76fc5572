using System.Configuration;
using WebOrderModule.Settings;

namespace WebOrderModule.Api2Cart {
    /// <summary>
    /// Single-store Api2Cart keys of the old setup form (xApi2CartSetup); several stores keep their keys in
    /// Api2CartCred rows instead.
    /// </summary>
    public sealed partial class Api2CartSettings : cSettingsBase {
        private static Api2CartSettings defaultInstance = (Api2CartSettings)Synchronized(new Api2CartSettings());
        public static Api2CartSettings Default { get { return defaultInstance; } }

        [UserScopedSetting][DefaultSettingValue("")]
        public string api_Key { get { return (string)this["api_Key"]; } set { this["api_Key"] = value; } }
        [UserScopedSetting][DefaultSettingValue("")]
        public string store_Key { get { return (string)this["store_Key"]; } set { this["store_Key"] = value; } }
    }
}
