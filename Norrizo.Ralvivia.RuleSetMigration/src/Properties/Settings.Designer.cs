namespace Norrizo.Ralvivia.RuleSetMigration.Properties {
    
    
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
        [global::System.Configuration.DefaultSettingValueAttribute("../../../ClientMainForm/UpdatingDictionaries")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string UpdatingDictionariesFolder {
            get {
                return ((string)(this["UpdatingDictionariesFolder"]));
            }
            set {
                this["UpdatingDictionariesFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Norrizo.Ralvivia.ClientControls.NodeSetDescription SourceNodeSetDescription {
            get {
                return ((global::Norrizo.Ralvivia.ClientControls.NodeSetDescription)(this["SourceNodeSetDescription"]));
            }
            set {
                this["SourceNodeSetDescription"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Norrizo.Ralvivia.ClientControls.NodeSetDescription StructureNodeSetDescription {
            get {
                return ((global::Norrizo.Ralvivia.ClientControls.NodeSetDescription)(this["StructureNodeSetDescription"]));
            }
            set {
                this["StructureNodeSetDescription"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Norrizo.Ralvivia.ClientControls.NodeSetDescription TargetNodeSetDescription {
            get {
                return ((global::Norrizo.Ralvivia.ClientControls.NodeSetDescription)(this["TargetNodeSetDescription"]));
            }
            set {
                this["TargetNodeSetDescription"] = value;
            }
        }
    }
}
