namespace Norrizo.Ralvivia.RuleSetProcessor.Properties {
    
    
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
        [global::System.Configuration.DefaultSettingValueAttribute("Dseta Client")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DefaultClientMainformTitle {
            get {
                return ((string)(this["DefaultClientMainformTitle"]));
            }
            set {
                this["DefaultClientMainformTitle"] = value;
            }
        }
    }
}
