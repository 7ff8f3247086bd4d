namespace Norrizo.Ralvivia.GenericClient.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("InternetExplorer")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string WebProxyType {
            get {
                return ((string)(this["WebProxyType"]));
            }
            set {
                this["WebProxyType"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string WebProxyDomain {
            get {
                return ((string)(this["WebProxyDomain"]));
            }
            set {
                this["WebProxyDomain"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string WebProxyLogin {
            get {
                return ((string)(this["WebProxyLogin"]));
            }
            set {
                this["WebProxyLogin"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string WebProxyAddress {
            get {
                return ((string)(this["WebProxyAddress"]));
            }
            set {
                this["WebProxyAddress"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("7000")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int WebProxyPort {
            get {
                return ((int)(this["WebProxyPort"]));
            }
            set {
                this["WebProxyPort"] = value;
            }
        }
    }
}
