namespace CALDARIO.LifeCheck.Properties {
    
    internal sealed partial class Settings {
        
        // Mono saves a setting that still holds its default as an empty value, read back as "" on the next
        // start (InitialScreen, the column layouts...); every value is set again before a save so it is written.
        public Settings() {
            this.SettingsSaving += (sender, e) => {
                foreach (global::System.Configuration.SettingsProperty property in this.Properties)
                    this[property.Name] = this[property.Name];
            };
        }
    }
}
