namespace BrariVan.Application.TechnicianClient.AddIn.Inventory {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::BrariVan.Application.Framework.WinForms.BrariVanSettingsProvider))]
    internal sealed class HardwarePanelSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static HardwarePanelSettings defaultInstance = ((HardwarePanelSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new HardwarePanelSettings())));
        
        public HardwarePanelSettings() {
        }
        
        public HardwarePanelSettings(global::System.ComponentModel.IComponent owner) : base(owner) {
        }
        
        public HardwarePanelSettings(global::System.ComponentModel.IComponent owner, string settingsKey) : base(owner, settingsKey) {
        }
        
        public static HardwarePanelSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("626")]
        public int LastVisitedHardwareViewId {
            get {
                return ((int)(this["LastVisitedHardwareViewId"]));
            }
            set {
                this["LastVisitedHardwareViewId"] = value;
            }
        }
    }
}
