/*
 * Keeps two per-user strings naming the last active view of a file panel and of a program panel,
 * persisted through BrariVanSettingsProvider. Callers normally use the shared Default instance,
 * while the constructors let a component own a separate instance. Each property reads and writes
 * the settings indexer under its own key, falling back to its declared default when nothing is
 * stored.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Inventory {
    
    
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::BrariVan.Application.Framework.WinForms.BrariVanSettingsProvider))]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class SoftwarePanelSettings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so the shared copy can be used from more than one
        /// thread.
        /// </summary>
        private static SoftwarePanelSettings defaultInstance = ((SoftwarePanelSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SoftwarePanelSettings())));
        
        public SoftwarePanelSettings() {
        }
        
        public SoftwarePanelSettings(global::System.ComponentModel.IComponent owner) : base(owner) {
        }
        
        /// <summary>
        /// A distinct settingsKey keeps separate values for several instances owned by the same
        /// kind of component.
        /// </summary>
        public SoftwarePanelSettings(global::System.ComponentModel.IComponent owner, string settingsKey) : base(owner, settingsKey) {
        }
        
        public static SoftwarePanelSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Stored per user through BrariVanSettingsProvider, so each technician reopens on the file
        /// view they last used.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SoftwareFilesPanel.AnomalilyFiles")]
        public string LastActiveFileView {
            get {
                // The cast holds because the property is declared as string; a key with no stored
                // value yields the default text.
                return ((string)(this["LastActiveFileView"]));
            }
            set {
                // Assignment changes only the in-memory value; it reaches the provider when Save
                // is called on the instance.
                this["LastActiveFileView"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SoftwareProgramPanel.AlertFiles")]
        public string LastActiveProgramView {
            get {
                return ((string)(this["LastActiveProgramView"]));
            }
            set {
                this["LastActiveProgramView"] = value;
            }
        }
    }
}
