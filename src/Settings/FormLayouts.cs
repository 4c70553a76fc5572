/*
 * Keeps each grid's saved layout per user as a raw byte array, shared through one synchronized
 * Default instance.
 */
using System.Configuration;

namespace WebOrderModule.Settings {
    /// <summary>
    /// Saved grid layouts, one per grid, as the bytes the grid's SaveLayoutToStream wrote.
    /// </summary>
    public sealed partial class FormLayouts : cSettingsBase {
        private static FormLayouts defaultInstance = (FormLayouts)Synchronized(new FormLayouts());
        public static FormLayouts Default { get { return defaultInstance; } }

        /// <summary>
        /// There is no DefaultSettingValue, so the value stays null until a layout is first stored.
        /// A reader must check for null before restoring it.
        /// </summary>
        [UserScopedSetting]
        public byte[] InvSelectMulti { get { return (byte[])this["InvSelectMulti"]; } set { this["InvSelectMulti"] = value; } }
        [UserScopedSetting]
        public byte[] WebItemEdit_Inv { get { return (byte[])this["WebItemEdit_Inv"]; } set { this["WebItemEdit_Inv"] = value; } }
        [UserScopedSetting]
        public byte[] WebOrderList { get { return (byte[])this["WebOrderList"]; } set { this["WebOrderList"] = value; } }
    }
}
