using System.Collections;
using System.Configuration;

namespace WebOrderModule.Settings {
    /// <summary>
    /// Program-wide user settings (user.config). Setters change only the in-memory value until Save.
    /// </summary>
    public sealed partial class ProgramSettings : cSettingsBase {
        private static ProgramSettings defaultInstance = (ProgramSettings)Synchronized(new ProgramSettings());
        public static ProgramSettings Default { get { return defaultInstance; } }

        [UserScopedSetting][DefaultSettingValue("Web Order Module")]
        public string ProgramName { get { return (string)this["ProgramName"]; } set { this["ProgramName"] = value; } }
        /// <summary>Folder under the common application data folder that holds reports and layouts.</summary>
        [UserScopedSetting][DefaultSettingValue("DaldaRix")]
        public string CompanyName { get { return (string)this["CompanyName"]; } set { this["CompanyName"] = value; } }
        [UserScopedSetting][DefaultSettingValue("WebOrderModule")]
        public string ModuleName { get { return (string)this["ModuleName"]; } set { this["ModuleName"] = value; } }
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool Connected { get { return (bool)this["Connected"]; } set { this["Connected"] = value; } }
        /// <summary>The demo version never writes to the database.</summary>
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool isDemoVersion { get { return (bool)this["isDemoVersion"]; } set { this["isDemoVersion"] = value; } }
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool DebugAsync { get { return (bool)this["DebugAsync"]; } set { this["DebugAsync"] = value; } }
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool DebugLogin { get { return (bool)this["DebugLogin"]; } set { this["DebugLogin"] = value; } }
        /// <summary>LocationId of this workstation's store (CompanyLocation).</summary>
        [UserScopedSetting][DefaultSettingValue("")]
        public string CurrentStoreNum { get { return (string)this["CurrentStoreNum"]; } set { this["CurrentStoreNum"] = value; } }
        [UserScopedSetting][DefaultSettingValue("0")]
        public long InvGroupId { get { return (long)this["InvGroupId"]; } set { this["InvGroupId"] = value; } }
        /// <summary>LocationIds of the company's stores, refreshed after each location load.</summary>
        [UserScopedSetting]
        public ArrayList mCompanyStoreNums { get { return (ArrayList)this["mCompanyStoreNums"]; } set { this["mCompanyStoreNums"] = value; } }
        /// <summary>Vendor code that limits the inventory pick list; empty for all vendors.</summary>
        [UserScopedSetting][DefaultSettingValue("")]
        public string nVendor { get { return (string)this["nVendor"]; } set { this["nVendor"] = value; } }
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool MatchOnAssign { get { return (bool)this["MatchOnAssign"]; } set { this["MatchOnAssign"] = value; } }
        [UserScopedSetting][DefaultSettingValue("True")]
        public bool LoadCacheFile { get { return (bool)this["LoadCacheFile"]; } set { this["LoadCacheFile"] = value; } }
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool QtyUpdateStoredProc { get { return (bool)this["QtyUpdateStoredProc"]; } set { this["QtyUpdateStoredProc"] = value; } }
        [UserScopedSetting][DefaultSettingValue("100")]
        public int PushPricesBatchSize { get { return (int)this["PushPricesBatchSize"]; } set { this["PushPricesBatchSize"] = value; } }
        /// <summary>"Api2Cart", "AspDotNetStorefront" or "---None"; empty is read as AspDotNetStorefront.</summary>
        [UserScopedSetting][DefaultSettingValue("")]
        public string WebApiName { get { return (string)this["WebApiName"]; } set { this["WebApiName"] = value; } }
        /// <summary>Key for the encrypted local entity-set cache.</summary>
        [UserScopedSetting][DefaultSettingValue("WebOrderModule")]
        public string CacheKey { get { return (string)this["CacheKey"]; } set { this["CacheKey"] = value; } }
        /// <summary>Printer for reports; "" is the system's default printer.</summary>
        [UserScopedSetting][DefaultSettingValue("")]
        public string ReportPrinter { get { return (string)this["ReportPrinter"]; } set { this["ReportPrinter"] = value; } }
        /// <summary>Host pinged before the first connect.</summary>
        [UserScopedSetting][DefaultSettingValue("rt1.status-host.example")]
        public string PingHost { get { return (string)this["PingHost"]; } set { this["PingHost"] = value; } }
    }
}
