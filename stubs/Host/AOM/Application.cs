// Stand-in for the host program's application object model (add-ins, modules, entities, editors, explorers), written from the add-in's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Business.Inventory;
using BrariVan.Core.Configuration;
using BrariVan.Core.Credential;
using BrariVan.Core.Localization;

namespace BrariVan.Application.Framework.AOM
{
    public enum EditableObjectChangeType
    {
        None,
        Add,
        AddNew,
        Cloning,
        CreateNew,
        Creation,
        Delete,
        Deleted,
        Edit,
        Edit_tce,
        New,
        Save,
        Update,
        UpdateModify
    }

    public class EditableObjectChangeEventArgs : EventArgs
    {
        public EditableObjectChangeEventArgs(object editableObject, EditableObjectChangeType editableObjectChangeType)
        {
            EditableObject = editableObject;
            EditableObjectChangeType = editableObjectChangeType;
        }

        public object EditableObject { get; private set; }

        public EditableObjectChangeType EditableObjectChangeType { get; private set; }
    }

    public class EditableObjectSelectionChangeEventArgs : EventArgs
    {
        private readonly List<int> _selectedObjectIds = new List<int>();

        public List<int> SelectedObjectIds
        {
            get { return _selectedObjectIds; }
        }

        public void Add(int id)
        {
            _selectedObjectIds.Add(id);
        }
    }

    public class ItemEventArgs : EventArgs
    {
    }

    public class SaveAsEventArgs : EventArgs
    {
        // The name typed, for a thing of the given type (which no handler asks for).
        public SaveAsEventArgs(string input, object type)
        {
            Input = input;
            IsValid = true;
        }

        public string Input { get; private set; }

        public bool IsValid { get; set; }
    }

    public interface IEditor
    {
        void Activate();
    }

    // A business object opened in an editor.
    public abstract class ApplicationEntity
    {
        protected ApplicationEntity(object bomObject, EditableObjectChangeType changeType)
        {
            BomObject = bomObject;
            ChangeType = EditorChangeType(changeType);
        }

        // The editor knows two modes, as the host's entities give them: an object being created
        // (Creation, CreateNew, New, AddNew) opens as Add, an existing one opened as is (None) as Edit.
        private static EditableObjectChangeType EditorChangeType(EditableObjectChangeType changeType)
        {
            switch (changeType)
            {
                case EditableObjectChangeType.Creation:
                case EditableObjectChangeType.CreateNew:
                case EditableObjectChangeType.New:
                case EditableObjectChangeType.AddNew:
                    return EditableObjectChangeType.Add;
                case EditableObjectChangeType.None:
                    return EditableObjectChangeType.Edit;
                default:
                    return changeType;
            }
        }

        public object BomObject { get; private set; }

        public EditableObjectChangeType ChangeType { get; private set; }

        protected abstract IEditor CreateEditorCore();

        public void Activate()
        {
            IEditor editor = CreateEditorCore();
            TDE.RegisterEditor(editor);
            Form form = editor as Form;
            if (form != null && !form.Visible)
            {
                form.Show();
            }
            editor.Activate();
        }
    }

    // A configured argument of a custom command: <parameter name="..." property="..."/> of the CustomCommandArgumentBinding section.
    public class CustomCommandArgumentBinding
    {
        public CustomCommandArgumentBinding(string name, string propertyName)
        {
            Name = name;
            PropertyName = propertyName;
        }

        public string Name { get; private set; }

        public string PropertyName { get; private set; }
    }

    public class EntitySearchMetadata
    {
        public int FormId { get; set; }
        public int DescriptionLabelId { get; set; }
        public int SearchTextBoxId { get; set; }
        public int SearchInComboBoxId { get; set; }
        public int SearchButtonId { get; set; }
        public int GridLabelId { get; set; }
        public int GridViewComboBoxId { get; set; }
        public int NewButtinId { get; set; }
        public int AcceptButtonIdForEntitySearch { get; set; }
        public int AcceptButtonIdForModuleSearch { get; set; }
        public int CancelButtonId { get; set; }
        public int HelpButtonId { get; set; }
    }

    public class EntitySearchItemCollection : Collection<EntitySearchItem>
    {
        // null when no item has that key.
        public EntitySearchItem this[string key]
        {
            get { return this.FirstOrDefault(i => i.Key == key); }
        }
    }

    public class CommandObserverDictionary : Dictionary<string, CommandObserver>
    {
        public new void Add(string key, CommandObserver observer)
        {
            this[key] = observer;
        }
    }

    // What a module sees of the application: the signed-in technician's credentials.
    public class ApplicationHost
    {
        public ClientCredentials Credentials
        {
            get { return TDE.Credentials; }
        }
    }

    public class ApplicationConsole
    {
        public ApplicationConsole(string identifier)
        {
            Identifier = identifier;
        }

        public string Identifier { get; private set; }
    }

    public abstract class ApplicationModule : IDisposable
    {
        private static readonly ApplicationHost _application = new ApplicationHost();
        private readonly CommandCollection _commands = new CommandCollection();
        private readonly CommandCollection _menuItemsCommands = new CommandCollection();
        private readonly CommandObserverDictionary _menuItemsCommandObservers = new CommandObserverDictionary();
        private readonly EntitySearchItemCollection _entitySearchItems = new EntitySearchItemCollection();
        private bool _initialized;

        protected ApplicationModule(string name, ApplicationAddIn addIn)
        {
            Name = name;
            AddIn = addIn;
            IsVisible = true;
        }

        public string Name { get; private set; }

        public ApplicationAddIn AddIn { get; private set; }

        public ApplicationHost Application
        {
            get { return _application; }
        }

        public CommandCollection Commands
        {
            get { return _commands; }
        }

        public CommandCollection MenuItemsCommands
        {
            get { return _menuItemsCommands; }
        }

        public CommandObserverDictionary MenuItemsCommandObservers
        {
            get { return _menuItemsCommandObservers; }
        }

        public EntitySearchItemCollection EntitySearchItems
        {
            get { return _entitySearchItems; }
        }

        public bool IsVisible { get; set; }

        public object SecureableOperations { get; set; }

        public virtual int NameMetadataId
        {
            get { return 0; }
        }

        public virtual int MenuNameMetadataId
        {
            get { return 0; }
        }

        public virtual Type EntityType
        {
            get { return null; }
        }

        public virtual object EntityObject
        {
            get { return null; }
        }

        public virtual CustomCommandArgumentBinding[] EntityArgumentBindings
        {
            get { return new CustomCommandArgumentBinding[0]; }
        }

        // What the host runs for a module, in this order.
        public void Initialize()
        {
            if (_initialized)
            {
                return;
            }
            _initialized = true;
            RegisterSecureableOperations();
            InitializeCore();
            LoadCommands();
        }

        public virtual void RegisterSecureableOperations()
        {
        }

        protected virtual void InitializeCore()
        {
        }

        protected virtual void LoadCommands()
        {
        }

        public virtual IExplorer CreateExplorer(CommandBarCollection commandBars)
        {
            return null;
        }

        public virtual NavigationBarItem CreateNavigationBarItem()
        {
            return null;
        }

        public virtual void AddCommonMenuItems(CommandBarCollection commandBars)
        {
        }

        public virtual string ResolveCustomCommandArgumentBinding(object obj, string propertyName)
        {
            return null;
        }

        public string FormatMenuCommandKey(object consoleIdentifier, string commandName)
        {
            return Convert.ToString(consoleIdentifier) + "." + commandName;
        }

        public CustomCommandArgumentBinding[] LoadEntityArgumentBindings(ConfigurationSection section)
        {
            if (section == null)
            {
                return new CustomCommandArgumentBinding[0];
            }
            return section.GetParameters().Values
                .Select(p => new CustomCommandArgumentBinding(p.Name, p.GetAttributeValue("property") ?? p.Value))
                .ToArray();
        }

        protected virtual void DisposeCore()
        {
        }

        public void Dispose()
        {
            DisposeCore();
            foreach (ApplicationCommand command in _commands)
            {
                command.Dispose();
            }
        }
    }

    public class ModuleCollection : IEnumerable<ApplicationModule>
    {
        private readonly List<ApplicationModule> _modules = new List<ApplicationModule>();

        internal void Add(ApplicationModule module)
        {
            _modules.Add(module);
        }

        // null when no module has that key.
        public ApplicationModule this[string key]
        {
            get { return _modules.FirstOrDefault(m => m.Name == key); }
        }

        public IEnumerator<ApplicationModule> GetEnumerator()
        {
            return _modules.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public abstract class ApplicationAddIn : IDisposable
    {
        private readonly ModuleCollection _modules = new ModuleCollection();
        private readonly ILocalizer _localizer = new BrariVan.Core.Localization.Localizer();
        private ConfigurationSection _configuration;
        private bool _initialized;

        protected ApplicationAddIn()
        {
        }

        public virtual int NameMetadataId
        {
            get { return 0; }
        }

        public ModuleCollection Modules
        {
            get { return _modules; }
        }

        public ILocalizer Localizer
        {
            get { return _localizer; }
        }

        // The add-in's settings: <assembly name>.settings.xml beside the add-in's assembly or the program
        // (format in ConfigurationSection.Load); empty when there is no such file.
        public ConfigurationSection Configuration
        {
            get
            {
                if (_configuration == null)
                {
                    _configuration = ConfigurationSection.Load(SettingsFile, GetType().Name);
                }
                return _configuration;
            }
        }

        public string SettingsFile
        {
            get
            {
                string fileName = GetType().Assembly.GetName().Name + ".settings.xml";
                string assemblyDirectory = Path.GetDirectoryName(GetType().Assembly.Location) ?? string.Empty;
                string path = Path.Combine(assemblyDirectory, fileName);
                if (!File.Exists(path))
                {
                    path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
                }
                return path;
            }
        }

        // What the host runs for an add-in: InitializeCore, LoadModules, then each module's Initialize.
        public void Initialize()
        {
            if (_initialized)
            {
                return;
            }
            _initialized = true;
            InitializeCore();
            LoadModules();
            foreach (ApplicationModule module in _modules.ToArray())
            {
                module.Initialize();
            }
        }

        protected virtual void InitializeCore()
        {
        }

        public virtual void LoadModules()
        {
        }

        public ApplicationModule AddModule(ApplicationModule module)
        {
            if (_modules[module.Name] == null)
            {
                _modules.Add(module);
            }
            return _modules[module.Name];
        }

        public DialogResult ShowDialog(int messageMetadataId, int titleMetadataId, MessageBoxButtons buttons, MessageBoxIcon icon, params object[] args)
        {
            string message = _localizer.GetLabelLocalized(messageMetadataId);
            if (args != null && args.Length > 0)
            {
                string details = string.Join(Environment.NewLine, args.Select(a => Convert.ToString(a)));
                try
                {
                    string formatted = string.Format(message, args);
                    message = formatted == message ? message + Environment.NewLine + details : formatted;
                }
                catch (FormatException)
                {
                    message = message + Environment.NewLine + details;
                }
            }
            return TDE.ShowDialog(message, _localizer.GetLabelLocalized(titleMetadataId), buttons, icon);
        }

        protected virtual void DisposeCore()
        {
        }

        public void Dispose()
        {
            foreach (ApplicationModule module in _modules)
            {
                module.Dispose();
            }
            DisposeCore();
        }
    }

    public class AddInCollection : IEnumerable<ApplicationAddIn>
    {
        private readonly Dictionary<string, ApplicationAddIn> _addIns = new Dictionary<string, ApplicationAddIn>();

        public void Add(string key, ApplicationAddIn addIn)
        {
            _addIns[key] = addIn;
        }

        // null when no add-in is registered under that key.
        public ApplicationAddIn this[string key]
        {
            get
            {
                ApplicationAddIn addIn;
                return key != null && _addIns.TryGetValue(key, out addIn) ? addIn : null;
            }
        }

        public IEnumerator<ApplicationAddIn> GetEnumerator()
        {
            return _addIns.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
