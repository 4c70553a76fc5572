using System.Configuration;

namespace WebOrderModule.Settings {
    /// <summary>
    /// Api2Cart connector settings read by a2cSimpleConnector and a2cOrder.
    /// </summary>
    public sealed partial class WelvoliaSettings : cSettingsBase {
        private static WelvoliaSettings defaultInstance = (WelvoliaSettings)Synchronized(new WelvoliaSettings());
        public static WelvoliaSettings Default { get { return defaultInstance; } }

        /// <summary>Read-only mode: the connector skips every .add and .update method. Kept in WsiSettings, which WSI Setup writes.</summary>
        public bool a2cPullFromWebsiteOnly { get { return WsiSettings.Default.a2cPullFromWebsiteOnly; } set { WsiSettings.Default.a2cPullFromWebsiteOnly = value; } }
        public bool a2cShippedOnly { get { return WsiSettings.Default.a2cShippedOnly; } set { WsiSettings.Default.a2cShippedOnly = value; } }
        /// <summary>Base address of the Api2Cart REST methods; the method name and format follow it.</summary>
        [UserScopedSetting][DefaultSettingValue("https://api.api2cart.com/v1.0/")]
        public string Api2CartUrl { get { return (string)this["Api2CartUrl"]; } set { this["Api2CartUrl"] = value; } }
    }
}
