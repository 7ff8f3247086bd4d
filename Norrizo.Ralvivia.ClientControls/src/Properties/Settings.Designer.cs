namespace Norrizo.Ralvivia.ClientControls.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        #region Singleton
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        #endregion

        #region User settings
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyAddress {
            get {
                return ((string)(this["ProxyAddress"]));
            }
            set {
                this["ProxyAddress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public decimal ProxyPort {
            get {
                return ((decimal)(this["ProxyPort"]));
            }
            set {
                this["ProxyPort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyDomain {
            get {
                return ((string)(this["ProxyDomain"]));
            }
            set {
                this["ProxyDomain"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyMode {
            get {
                return ((string)(this["ProxyMode"]));
            }
            set {
                this["ProxyMode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyLogin {
            get {
                return ((string)(this["ProxyLogin"]));
            }
            set {
                this["ProxyLogin"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NodeSetFile {
            get {
                return ((string)(this["NodeSetFile"]));
            }
            set {
                this["NodeSetFile"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("System.Data.SqlClient")]
        public string NodeSetSQLProviderName {
            get {
                return ((string)(this["NodeSetSQLProviderName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NodeSetSQLConnectionString {
            get {
                return ((string)(this["NodeSetSQLConnectionString"]));
            }
            set {
                this["NodeSetSQLConnectionString"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ChooseNodeSetFromFile {
            get {
                return ((bool)(this["ChooseNodeSetFromFile"]));
            }
            set {
                this["ChooseNodeSetFromFile"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ChooseNodeSetUseConnectionString {
            get {
                return ((bool)(this["ChooseNodeSetUseConnectionString"]));
            }
            set {
                this["ChooseNodeSetUseConnectionString"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ChooseNodeSetUseFields {
            get {
                return ((bool)(this["ChooseNodeSetUseFields"]));
            }
            set {
                this["ChooseNodeSetUseFields"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ChooseNodeSetFromSQL {
            get {
                return ((bool)(this["ChooseNodeSetFromSQL"]));
            }
            set {
                this["ChooseNodeSetFromSQL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        public global::System.Collections.Specialized.StringCollection NodeSetFileHistory {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["NodeSetFileHistory"]));
            }
            set {
                this["NodeSetFileHistory"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        public global::System.Collections.Specialized.StringCollection NodeSetConnectionStringHistory {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["NodeSetConnectionStringHistory"]));
            }
            set {
                this["NodeSetConnectionStringHistory"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int LazyLoadingLowThreshold {
            get {
                return ((int)(this["LazyLoadingLowThreshold"]));
            }
            set {
                this["LazyLoadingLowThreshold"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int LazyLoadingHighThreshold {
            get {
                return ((int)(this["LazyLoadingHighThreshold"]));
            }
            set {
                this["LazyLoadingHighThreshold"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int PropertyGridMedianLinePosition {
            get {
                return ((int)(this["PropertyGridMedianLinePosition"]));
            }
            set {
                this["PropertyGridMedianLinePosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FindCaseSensitive {
            get {
                return ((bool)(this["FindCaseSensitive"]));
            }
            set {
                this["FindCaseSensitive"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        public bool LazyLoadingAutomatic {
            get {
                return ((bool)(this["LazyLoadingAutomatic"]));
            }
            set {
                this["LazyLoadingAutomatic"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        public global::Norrizo.Ralvivia.Data.LazyLoadingThresholdType LazyLoadingThresholdType {
            get {
                return ((global::Norrizo.Ralvivia.Data.LazyLoadingThresholdType)(this["LazyLoadingThresholdType"]));
            }
            set {
                this["LazyLoadingThresholdType"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        public global::Norrizo.Ralvivia.Data.LazyLoadingMode LazyLoadingMode {
            get {
                return ((global::Norrizo.Ralvivia.Data.LazyLoadingMode)(this["LazyLoadingMode"]));
            }
            set {
                this["LazyLoadingMode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LogMessageAutoPopup {
            get {
                return ((bool)(this["LogMessageAutoPopup"]));
            }
            set {
                this["LogMessageAutoPopup"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color StatusColorDelete {
            get {
                return ((global::System.Drawing.Color)(this["StatusColorDelete"]));
            }
            set {
                this["StatusColorDelete"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("SkyBlue")]
        public global::System.Drawing.Color StatusColorUpdate {
            get {
                return ((global::System.Drawing.Color)(this["StatusColorUpdate"]));
            }
            set {
                this["StatusColorUpdate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("Chartreuse")]
        public global::System.Drawing.Color StatusColorInsert {
            get {
                return ((global::System.Drawing.Color)(this["StatusColorInsert"]));
            }
            set {
                this["StatusColorInsert"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool StatusColorEnabled {
            get {
                return ((bool)(this["StatusColorEnabled"]));
            }
            set {
                this["StatusColorEnabled"] = value;
            }
        }
        #endregion
    }
}
