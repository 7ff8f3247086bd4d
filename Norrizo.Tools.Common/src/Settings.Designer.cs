namespace Norrizo.Tools.Common {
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
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LogTreeViewWrapText {
            get {
                return ((bool)(this["LogTreeViewWrapText"]));
            }
            set {
                this["LogTreeViewWrapText"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Log4NetConfigFile {
            get {
                return ((string)(this["Log4NetConfigFile"]));
            }
            set {
                this["Log4NetConfigFile"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FullTraceMode {
            get {
                return ((bool)(this["FullTraceMode"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://mailingtools.example/MailingTools/WebServiceMailingTools.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Common_net_norrizo_mailingtool_WebServiceMailingTools {
            get {
                return ((string)(this["Common_net_norrizo_mailingtool_WebServiceMailingTools"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000")]
        public int LogDebugLowThreshold
        {
            get
            {
                return ((int)(this["LogDebugLowThreshold"]));
            }
            set
            {
                this["LogDebugLowThreshold"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5000")]
        public int LogDebugHighThreshold
        {
            get
            {
                return ((int)(this["LogDebugHighThreshold"]));
            }
            set
            {
                this["LogDebugHighThreshold"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int LogImportantLowThreshold
        {
            get
            {
                return ((int)(this["LogImportantLowThreshold"]));
            }
            set
            {
                this["LogImportantLowThreshold"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int LogImportantHighThreshold
        {
            get
            {
                return ((int)(this["LogImportantHighThreshold"]));
            }
            set
            {
                this["LogImportantHighThreshold"] = value;
            }
        }
    }
}
