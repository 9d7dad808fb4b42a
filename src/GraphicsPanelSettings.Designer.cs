namespace BrariVan.Application.TechnicianClient.AddIn.Inventory {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::BrariVan.Application.Framework.WinForms.BrariVanSettingsProvider))]
    internal sealed class GraphicsPanelSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static GraphicsPanelSettings defaultInstance = ((GraphicsPanelSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new GraphicsPanelSettings())));
        
        public GraphicsPanelSettings() {
        }
        
        public GraphicsPanelSettings(global::System.ComponentModel.IComponent owner) : base(owner) {
        }
        
        public GraphicsPanelSettings(global::System.ComponentModel.IComponent owner, string settingsKey) : base(owner, settingsKey) {
        }
        
        public static GraphicsPanelSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool StretchImage {
            get {
                return ((bool)(this["StretchImage"]));
            }
            set {
                this["StretchImage"] = value;
            }
        }
    }
}
