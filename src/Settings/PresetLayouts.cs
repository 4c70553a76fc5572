using System.Configuration;

namespace WebOrderModule.Settings {
    /// <summary>
    /// Names of the pivot report layouts built into the program (Properties.Resources). Each name starts
    /// with TagChar, which tells them apart from layout file paths.
    /// </summary>
    public sealed partial class PresetLayouts : cSettingsBase {
        private static PresetLayouts defaultInstance = (PresetLayouts)Synchronized(new PresetLayouts());
        public static PresetLayouts Default { get { return defaultInstance; } }

        [UserScopedSetting][DefaultSettingValue("*")]
        public string TagChar { get { return (string)this["TagChar"]; } set { this["TagChar"] = value; } }
        [UserScopedSetting][DefaultSettingValue("*Sales")]
        public string SalesReport { get { return (string)this["SalesReport"]; } set { this["SalesReport"] = value; } }
        [UserScopedSetting][DefaultSettingValue("*Customer Sales")]
        public string CustomerSales { get { return (string)this["CustomerSales"]; } set { this["CustomerSales"] = value; } }
        [UserScopedSetting][DefaultSettingValue("*Vendor Sales")]
        public string VendorSales { get { return (string)this["VendorSales"]; } set { this["VendorSales"] = value; } }
        [UserScopedSetting][DefaultSettingValue("*Time To Ship")]
        public string TimeToShip { get { return (string)this["TimeToShip"]; } set { this["TimeToShip"] = value; } }
    }
}
