using System.Collections;
using System.Configuration;

namespace WebOrderModule.Settings {
    /// <summary>
    /// Look-up lists fetched from the web store, kept between runs. The lists hold the program's own
    /// objects, so they are stored binary.
    /// </summary>
    public sealed partial class CustomSettings : cSettingsBase {
        private static CustomSettings defaultInstance = (CustomSettings)Synchronized(new CustomSettings());
        public static CustomSettings Default { get { return defaultInstance; } }

        /// <summary>cWebManufacturer items.</summary>
        [UserScopedSetting][SettingsSerializeAs(SettingsSerializeAs.Binary)]
        public ArrayList WsiManufacturers { get { return (ArrayList)this["WsiManufacturers"]; } set { this["WsiManufacturers"] = value; } }
        /// <summary>cWebShippingMethod items.</summary>
        [UserScopedSetting][SettingsSerializeAs(SettingsSerializeAs.Binary)]
        public ArrayList WsiShippingMethods { get { return (ArrayList)this["WsiShippingMethods"]; } set { this["WsiShippingMethods"] = value; } }
        /// <summary>cWebCategory items.</summary>
        [UserScopedSetting][SettingsSerializeAs(SettingsSerializeAs.Binary)]
        public ArrayList WsiCategories { get { return (ArrayList)this["WsiCategories"]; } set { this["WsiCategories"] = value; } }
        /// <summary>cWebSection items.</summary>
        [UserScopedSetting][SettingsSerializeAs(SettingsSerializeAs.Binary)]
        public ArrayList WsiSections { get { return (ArrayList)this["WsiSections"]; } set { this["WsiSections"] = value; } }
        /// <summary>cWebCustomerLevel items.</summary>
        [UserScopedSetting][SettingsSerializeAs(SettingsSerializeAs.Binary)]
        public ArrayList WsiCustLevels { get { return (ArrayList)this["WsiCustLevels"]; } set { this["WsiCustLevels"] = value; } }
        /// <summary>cWebPriceLevel items.</summary>
        [UserScopedSetting][SettingsSerializeAs(SettingsSerializeAs.Binary)]
        public ArrayList WebPriceLevels { get { return (ArrayList)this["WebPriceLevels"]; } set { this["WebPriceLevels"] = value; } }
        /// <summary>Carrier id used as the key of the tracking number sent with an Api2Cart shipment.</summary>
        [UserScopedSetting][DefaultSettingValue("")]
        public string ShippedViaId { get { return (string)this["ShippedViaId"]; } set { this["ShippedViaId"] = value; } }
    }
}
