using System.Configuration;
using System.Windows.Forms;

namespace WebOrderModule.Settings {
    /// <summary>
    /// Flags passed between forms during a run (the switch-user page and the main form's timer).
    /// </summary>
    public sealed partial class TempSettings : cSettingsBase {
        private static TempSettings defaultInstance = (TempSettings)Synchronized(new TempSettings());
        public static TempSettings Default { get { return defaultInstance; } }

        /// <summary>Set when the switch-user page closes; the main form's timer clears it.</summary>
        [UserScopedSetting][DefaultSettingValue("False")]
        public bool SwitchUserClosed { get { return (bool)this["SwitchUserClosed"]; } set { this["SwitchUserClosed"] = value; } }
        /// <summary>How the switch-user page closed; Cancel ends the program.</summary>
        [UserScopedSetting][DefaultSettingValue("None")]
        public DialogResult SwitchUserResult { get { return (DialogResult)this["SwitchUserResult"]; } set { this["SwitchUserResult"] = value; } }
    }
}
