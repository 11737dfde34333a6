using System.Configuration;

namespace Fentabex.Properties
{
    /// <summary>
    /// Mono's settings provider writes a setting that was never assigned as an empty value, which
    /// reads back as the type's empty value (a DateTime becomes 0001-01-01). Assigning each value to
    /// itself before a save makes it write the real value.
    /// </summary>
    public sealed partial class Settings
    {
        public Settings()
        {
            this.SettingsSaving += (sender, e) =>
            {
                foreach (SettingsProperty property in this.Properties)
                {
                    this[property.Name] = this[property.Name];
                }
            };
        }
    }
}
