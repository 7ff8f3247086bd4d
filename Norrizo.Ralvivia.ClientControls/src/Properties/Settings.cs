using System.Configuration;

namespace Norrizo.Ralvivia.ClientControls.Properties {
    
    internal sealed partial class Settings {
        
        /// <summary>
        /// Saves the user settings. Mono's settings provider writes a setting that still holds its
        /// default value as an empty value, which is then read back instead of the default: each
        /// loaded value is therefore set explicitly before saving.
        /// </summary>
        public override void Save() {
            foreach (SettingsPropertyValue value in this.PropertyValues) {
                value.PropertyValue = value.PropertyValue;
            }
            base.Save();
        }
    }
}
