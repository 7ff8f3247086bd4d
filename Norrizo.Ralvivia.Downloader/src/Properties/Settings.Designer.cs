#pragma warning disable 1591

namespace Norrizo.Ralvivia.Downloader.Properties {
	
	
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("xsL63mN4biDz5f7Wt544Am62WNFjcuMkUg4CJCaKTl3ON5yJeTOy6R/nCJWLjMJBXRjopJJ78KTIsECs8yrevzp7N8" +
            "FjqO/AXj6fIjvXiPM01yEastsHwaMFMMgzsKbVuzL+CLsUNQhbLakxB//fZFBJ0I+EfJmzDnR1oDXZbAc=")]
        public string DefaultModulus {
            get {
                return ((string)(this["DefaultModulus"]));
            }
            set {
                this["DefaultModulus"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AQAB")]
        public string DefaultExponent {
            get {
                return ((string)(this["DefaultExponent"]));
            }
            set {
                this["DefaultExponent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(DsetaUpdaterSettings.CstDsetaClientManifestURL)]
        public string DsetaClientManifestURL {
            get {
                return ((string)(this["DsetaClientManifestURL"]));
            }
            set {
                this["DsetaClientManifestURL"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(DsetaUpdaterSettings.CstDsetaClientUpdatingDictionariesURL)]
        public string DsetaClientUpdatingDictionariesURL {
            get {
                return ((string)(this["DsetaClientUpdatingDictionariesURL"]));
            }
            set {
                this["DsetaClientUpdatingDictionariesURL"] = value;
            }
        }
    }
}
