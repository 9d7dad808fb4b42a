// Stand-in for the host program's facade TDE (add-in registry, active windows, signed-in technician, licensing, dialogs) and its settings, written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Core.Credential;
using BrariVan.Core.Licensing;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.Framework.AOM
{
    // Settings: the environment variable first, then the program's app setting.
    public static class HostSettings
    {
        public static string Get(string environmentVariable, string appSettingKey)
        {
            string value = Environment.GetEnvironmentVariable(environmentVariable);
            if (string.IsNullOrEmpty(value))
            {
                try
                {
                    value = ConfigurationManager.AppSettings[appSettingKey];
                }
                catch (ConfigurationErrorsException)
                {
                    value = null;
                }
            }
            return string.IsNullOrEmpty(value) ? null : value;
        }

        // BRARIVAN_SHARE / "ShareDirectory": the product's deployment share; null when not set or absent.
        public static DirectoryInfo ShareDirectory
        {
            get
            {
                string path = Get("BRARIVAN_SHARE", "ShareDirectory");
                return path != null && Directory.Exists(path) ? new DirectoryInfo(path) : null;
            }
        }
    }

    public class ProductDeploymentValues
    {
        public DirectoryInfo ShareDirectory
        {
            get { return HostSettings.ShareDirectory; }
        }
    }

    public class ModuleLookup
    {
        // null when no registered add-in has a module with that key.
        public ApplicationModule this[string key]
        {
            get
            {
                return TDE.AddIns.Select(a => a.Modules[key]).FirstOrDefault(m => m != null);
            }
        }
    }

    public static class TDE
    {
        private static readonly AddInCollection _addIns = new AddInCollection();
        private static readonly ModuleLookup _modules = new ModuleLookup();
        private static readonly Dictionary<string, object> _cache = new Dictionary<string, object>();
        private static readonly List<IEditor> _editors = new List<IEditor>();
        private static readonly TechnicianSecurity _security = new TechnicianSecurity();
        private static readonly LicenseManager _licensing = new LicenseManager();
        private static readonly BrariVan.Application.Framework.UI.Integration _integration = new BrariVan.Application.Framework.UI.Integration();
        private static TechnicianSession _session;
        private static IExplorer _activeExplorer;
        private static IEditor _activeEditor;
        private static Form _activeWindow;

        public static event EventHandler<ExplorerEventArgs> ActiveExplorerChanged;

        public static AddInCollection AddIns
        {
            get { return _addIns; }
        }

        public static ModuleLookup Modules
        {
            get { return _modules; }
        }

        public static string ProductName
        {
            get { return "BrariVan!"; }
        }

        // True while the program runs (false only in a designer); the host may clear it on shutdown.
        public static bool IsRunning { get; set; } = true;

        public static Dictionary<string, object> Cache
        {
            get { return _cache; }
        }

        public static BrariVan.Application.Framework.UI.Integration Integration
        {
            get { return _integration; }
        }

        public static LicenseManager Licensing
        {
            get { return _licensing; }
        }

        public static TechnicianSecurity Security
        {
            get { return _security; }
        }

        // The signed-in technician: BRARIVAN_TECHNICIAN / "Technician" (default: the OS user), an
        // administrator with every right unless BRARIVAN_TECHNICIAN_ADMIN / "TechnicianIsAdministrator" is false;
        // BRARIVAN_TECHNICIAN_DENIED / "TechnicianDeniedOperations" lists refused operations (comma separated).
        public static TechnicianSession Session
        {
            get
            {
                if (_session == null)
                {
                    string login = HostSettings.Get("BRARIVAN_TECHNICIAN", "Technician") ?? Environment.UserName;
                    string admin = HostSettings.Get("BRARIVAN_TECHNICIAN_ADMIN", "TechnicianIsAdministrator");
                    string denied = HostSettings.Get("BRARIVAN_TECHNICIAN_DENIED", "TechnicianDeniedOperations");
                    bool isAdministrator = admin == null || !admin.Equals("false", StringComparison.OrdinalIgnoreCase);
                    _session = new TechnicianSession(login, isAdministrator,
                        denied == null ? new string[0] : denied.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()));
                }
                return _session;
            }
        }

        // Signs in another technician (e.g. one without some rights).
        public static TechnicianSession SignIn(string loginName, bool isAdministrator, params string[] deniedOperations)
        {
            _session = new TechnicianSession(loginName, isAdministrator, deniedOperations);
            return _session;
        }

        public static ClientCredentials Credentials
        {
            get { return Session.Credentials; }
        }

        public static ProductDeploymentValues ProductDeploymentValues
        {
            get { return new ProductDeploymentValues(); }
        }

        // BRARIVAN_BOOTSTRAPPER / "BootstrapperLocation"; default: the share's (else the program's) Bootstrapper/en/ folder.
        public static string BootstrapperLocation
        {
            get
            {
                string location = HostSettings.Get("BRARIVAN_BOOTSTRAPPER", "BootstrapperLocation");
                if (location != null)
                {
                    return location;
                }
                DirectoryInfo share = HostSettings.ShareDirectory;
                string root = share != null ? share.FullName : AppDomain.CurrentDomain.BaseDirectory;
                return new Uri(Path.Combine(Path.Combine(root, "Bootstrapper"), "en") + Path.DirectorySeparatorChar).AbsoluteUri;
            }
        }

        public static ApplicationConsole ActiveApplicationConsole { get; set; } = new ApplicationConsole("TechnicianClient");

        public static IExplorer ActiveExplorer
        {
            get { return _activeExplorer; }
            set
            {
                if (ReferenceEquals(_activeExplorer, value))
                {
                    return;
                }
                _activeExplorer = value;
                EventHandler<ExplorerEventArgs> handler = ActiveExplorerChanged;
                if (handler != null)
                {
                    handler(null, new ExplorerEventArgs(value));
                }
            }
        }

        // The last activated editor that is still open.
        public static IEditor ActiveEditor
        {
            get
            {
                Form form = _activeEditor as Form;
                if (form != null && form.IsDisposed)
                {
                    _activeEditor = null;
                }
                return _activeEditor;
            }
            set { _activeEditor = value; }
        }

        public static Form ActiveWindow
        {
            get
            {
                if (_activeWindow != null && !_activeWindow.IsDisposed)
                {
                    return _activeWindow;
                }
                return Form.ActiveForm ?? (ActiveEditor as Form) ?? (ActiveExplorer as Form);
            }
            set { _activeWindow = value; }
        }

        public static IEnumerable<IEditor> Editors
        {
            get
            {
                _editors.RemoveAll(e => e is Form && ((Form)e).IsDisposed);
                return _editors.ToArray();
            }
        }

        public static void RegisterEditor(IEditor editor)
        {
            if (!_editors.Contains(editor))
            {
                _editors.Add(editor);
                Form form = editor as Form;
                if (form != null)
                {
                    form.Activated += (sender, e) => _activeEditor = editor;
                    form.FormClosed += (sender, e) =>
                    {
                        _editors.Remove(editor);
                        if (ReferenceEquals(_activeEditor, editor))
                        {
                            _activeEditor = null;
                        }
                    };
                }
            }
            _activeEditor = editor;
        }

        // The open editor whose WindowIdentifier is the one given; null if none.
        public static IEditor FindOpenedEditor(string identifier)
        {
            foreach (IEditor editor in Editors)
            {
                System.Reflection.PropertyInfo property = editor.GetType().GetProperty("WindowIdentifier");
                if (property != null && Equals(property.GetValue(editor, null), identifier))
                {
                    return editor;
                }
            }
            return null;
        }

        public static DialogResult ShowDialog(string message, string caption)
        {
            return ShowDialog(message, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult ShowDialog(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Form owner = ActiveWindow;
            return owner != null && !owner.InvokeRequired
                ? MessageBox.Show(owner, message, caption, buttons, icon)
                : MessageBox.Show(message, caption, buttons, icon);
        }

        public static void ShowErrorDialog(ErrorCode errorCode, params object[] args)
        {
            string message = errorCode == null ? string.Empty : errorCode.FormatMessage(args);
            Log.Error("{0}: {1}", errorCode, message);
            ShowDialog(message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowErrorDialog(Exception exception)
        {
            if (exception == null)
            {
                return;
            }
            string message = exception.Message;
            BaseException baseException = exception as BaseException;
            if (baseException != null && baseException.ErrorCode != null)
            {
                message = baseException.ErrorCode.FormatMessage(baseException.Parameters);
            }
            if (exception.InnerException != null && exception.InnerException.Message != message)
            {
                message = message + Environment.NewLine + Environment.NewLine + exception.InnerException.Message;
            }
            Log.Error(exception);
            ShowDialog(message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // Shown in the active window's status bar when it has one.
        public static void ShowStatus(string message)
        {
            Log.Info(message);
            object window = (object)ActiveEditor ?? ActiveExplorer;
            if (window != null)
            {
                System.Reflection.MethodInfo method = window.GetType().GetMethod("ShowStatus", new[] { typeof(string) });
                if (method != null)
                {
                    method.Invoke(window, new object[] { message });
                }
            }
        }
    }
}

namespace BrariVan.Application.Framework.UI
{
    using BrariVan.Application.Framework.AOM;

    // The other add-ins an add-in may work with; null when that add-in is not registered.
    public class Integration
    {
        private const string InventoryAddInKey = "BrariVan.Application.TechnicianClient.AddIn.Inventory.InventoryAddIn";
        private const string InventoryModuleKey = "BrariVan.Application.TechnicianClient.AddIn.Inventory.InventoryModule";
        private const string PurchasingModuleKey = "BrariVan.Application.TechnicianClient.AddIn.Purchasing.PurchasingModule";

        public ApplicationAddIn InventoryAddIn
        {
            get { return TDE.AddIns[InventoryAddInKey]; }
        }

        public ApplicationModule InventoryModule
        {
            get { return TDE.Modules[InventoryModuleKey]; }
        }

        public ApplicationModule PurchasingModule
        {
            get { return TDE.Modules[PurchasingModuleKey]; }
        }

        public ApplicationCommand OpenSoftwareTitleCommand
        {
            get { return FindCommand("OpenSoftwareTitle"); }
        }

        public ApplicationCommand SelectSoftwareTitleCommand
        {
            get { return FindCommand("SelectSoftwareTitle"); }
        }

        public ApplicationCommand AssignLicenseCommand
        {
            get { return FindCommand("AssignLicense"); }
        }

        public ApplicationCommand RevokeLicenseCommand
        {
            get { return FindCommand("RevokeLicense"); }
        }

        public ApplicationCommand OpenLookupPurchaseOrderCommand
        {
            get { return FindCommand("OpenLookupPurchaseOrder"); }
        }

        private static ApplicationCommand FindCommand(string name)
        {
            return TDE.AddIns.SelectMany(a => a.Modules).Select(m => m.Commands[name]).FirstOrDefault(c => c != null);
        }

        public void ShowHelpAboutDialog()
        {
            TDE.ShowDialog(TDE.ProductName + " technician client" + Environment.NewLine +
                "Add-ins: " + string.Join(", ", TDE.AddIns.Select(a => a.GetType().Name)),
                TDE.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
