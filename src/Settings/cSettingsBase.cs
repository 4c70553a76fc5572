using System.ComponentModel;
using System.Configuration;

namespace WebOrderModule.Settings {
    /// <summary>
    /// Base of the settings classes. Before a save, every setting, read or not, is assigned its own value: Mono's settings provider writes an empty value for a setting that was never assigned,
    /// which the next start would read back as "" instead of the default.
    /// </summary>
    public abstract class cSettingsBase : ApplicationSettingsBase {
        protected override void OnSettingsSaving(object sender, CancelEventArgs e) {
            foreach (SettingsProperty property in Properties) this[property.Name] = this[property.Name];
            base.OnSettingsSaving(sender, e);
        }
    }
}
