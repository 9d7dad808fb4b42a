// Stand-in for the host program's module explorer window (menu bar, toolbars, navigation bar, browse control, commands), written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Configuration.Process;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.Framework.AOM
{
    public interface IExplorer
    {
        UserControl BrowseControl { get; }

        object BrowseGrid { get; }
    }

    public class ExplorerEventArgs : EventArgs
    {
        public ExplorerEventArgs(IExplorer explorer)
        {
            Explorer = explorer;
        }

        public IExplorer Explorer { get; private set; }
    }

    public class ExplorerViewCollection : List<object>
    {
    }

    /// The commands an explorer registered, by name.
    public class ExplorerCommandCollection : Dictionary<string, ApplicationCommand>
    {
        public void ValidateCommandsState()
        {
            foreach (ApplicationCommand command in Values)
            {
                command.ValidateCommandState();
            }
        }
    }

    /// The observers that keep menu, toolbar and navigation items in step with a command, by command name.
    public class ExplorerCommandObserverCollection : Dictionary<string, ExplorerCommandObserver>
    {
    }

    /// The items that follow one explorer command's state; items can be taken away again.
    public class ExplorerCommandObserver
    {
        private readonly ApplicationCommand _command;
        private readonly List<object> _items = new List<object>();
        private CommandObserver _observer;

        public ExplorerCommandObserver(ApplicationCommand command)
        {
            _command = command;
            _observer = new CommandObserver(command);
        }

        public void Add(object item)
        {
            if (item != null && !_items.Contains(item))
            {
                _items.Add(item);
                _observer.Add(item);
            }
        }

        public void Remove(object item)
        {
            if (_items.Remove(item))
            {
                _observer.Dispose();
                _observer = new CommandObserver(_command);
                foreach (object remaining in _items)
                {
                    _observer.Add(remaining);
                }
            }
        }
    }

    /// A module's explorer. Shown as a window it lays out the main menu bar, the toolbars, the
    /// main navigation bar (left, holding the module's navigation bar panel) and the browse
    /// control; it initializes and activates itself when first shown and deactivates on close.
    public class BrariVanApplicationExplorer : BrariVanForm, IExplorer, IWindow
    {
        protected ToolbarManager _toolbarManager;
        private readonly ExplorerCommandCollection _explorerCommands = new ExplorerCommandCollection();
        private readonly ExplorerCommandObserverCollection _explorerCommandObservers = new ExplorerCommandObserverCollection();
        private readonly ToolStripContainer _toolStripContainer = new ToolStripContainer();
        private bool _initialized;
        private bool _active;

        public BrariVanApplicationExplorer(ApplicationModule module, CommandBarCollection commandBars)
        {
            Module = module;
            CommandBars = commandBars ?? new CommandBarCollection();
            if (CommandBars.ParentForm == null)
            {
                CommandBars.ParentForm = this;
            }
            _toolStripContainer.Dock = DockStyle.Fill;
            _toolbarManager = new ToolbarManager(_toolStripContainer);
            Text = module == null ? "Explorer" : module.Name;
            Size = new Size(1100, 750);
        }

        public ApplicationModule Module { get; private set; }

        public CommandBarCollection CommandBars { get; private set; }

        public NavigationBarItem NavigationBarItem { get; set; }

        public ExplorerCommandCollection ExplorerCommands
        {
            get { return _explorerCommands; }
        }

        public ExplorerCommandObserverCollection ExplorerCommandObservers
        {
            get { return _explorerCommandObservers; }
        }

        /// The form that shows the explorer's menus.
        public BrariVanForm Form
        {
            get { return CommandBars.ParentForm as BrariVanForm ?? this; }
        }

        /// The window that holds the explorer: its parent form, else the explorer itself.
        public new Form ParentForm
        {
            get { return base.ParentForm ?? CommandBars.ParentForm ?? this; }
        }

        public virtual UserControl BrowseControl
        {
            get { return null; }
        }

        public virtual object BrowseGrid
        {
            get { return null; }
        }

        public virtual UserControl NavigationBarPanel
        {
            get { return null; }
        }

        public virtual EntityCollection Entities
        {
            get { return null; }
        }

        public virtual EntityCollection SelectedEntities
        {
            get { return null; }
        }

        public virtual ExplorerViewCollection Views
        {
            get { return null; }
        }

        protected virtual void InitializeCore()
        {
        }

        protected virtual void ActivateCore()
        {
        }

        protected virtual void DeactivateCore()
        {
        }

        protected virtual void CloseCore()
        {
        }

        // ---- commands ----

        public void RegisterCommand(string name)
        {
            RegisterCommand(name, Module);
        }

        /// Registers a copy of the module's command under its name, bound to this explorer.
        public void RegisterCommand(string name, object module)
        {
            var source = module as ApplicationModule ?? (module == null ? Module : null);
            ApplicationCommand command = source != null ? source.Commands[name] : ((dynamic)module).Commands[name];
            ApplicationCommand explorerCommand = null;
            if (command == null)
            {
                // Items observing a missing command stay as they are; running it reports the name.
                Log.Error("The module has no command named {0}.", name);
            }
            else
            {
                explorerCommand = command.Clone() as ApplicationCommand ?? command;
                explorerCommand.ApplicationWindow = this;
                _explorerCommands[name] = explorerCommand;
            }
            _explorerCommandObservers[name] = new ExplorerCommandObserver(explorerCommand);
        }

        public void RegisterMenuCommand(string name)
        {
            RegisterCommand(name);
        }

        public void ExecuteCommand(string name)
        {
            _explorerCommands[name].Execute(this);
        }

        public void ValidateCommandsState(int selectedCount)
        {
            _explorerCommands.ValidateCommandsState();
        }

        public MenuBarItem RegisterMenuItem(MenuBarItem parent, string key, int metadataId, Bitmap image,
            string commandName, EventHandler<ItemEventArgs> handler)
        {
            return RegisterMenuItem(parent, key, metadataId, image, commandName, handler, Keys.None, -1);
        }

        public MenuBarItem RegisterMenuItem(MenuBarItem parent, string key, int metadataId, Bitmap image,
            string commandName, EventHandler<ItemEventArgs> handler, Keys shortcutKeys)
        {
            return RegisterMenuItem(parent, key, metadataId, image, commandName, handler, shortcutKeys, -1);
        }

        /// Adds the item under the parent, binds its click to the handler and lets the command's
        /// observer enable, disable, show or hide it.
        public MenuBarItem RegisterMenuItem(MenuBarItem parent, string key, int metadataId, Bitmap image,
            string commandName, EventHandler<ItemEventArgs> handler, Keys shortcutKeys, int index)
        {
            MenuBarItem item = parent.Add(key, metadataId, image, index);
            if (shortcutKeys != Keys.None)
            {
                item.ShortcutKeys = shortcutKeys;
            }
            item.Click += handler;
            ExplorerCommandObserver observer;
            if (commandName != null && _explorerCommandObservers.TryGetValue(commandName, out observer))
            {
                observer.Add(item.CommandObserver);
                ApplicationCommand command;
                if (_explorerCommands.TryGetValue(commandName, out command))
                {
                    command.ValidateCommandState();
                }
            }
            Form.ApplyMetadata(item.WindowsTag, metadataId);
            return item;
        }

        public void UnRegisterMenuItem(MenuBarItem parent, string key, string commandName, EventHandler<ItemEventArgs> handler)
        {
            if (!parent.Items.ContainsKey(key))
            {
                return;
            }
            MenuBarItem item = parent[key];
            ExplorerCommandObserver observer;
            if (commandName != null && _explorerCommandObservers.TryGetValue(commandName, out observer))
            {
                observer.Remove(item.CommandObserver);
            }
            item.Click -= handler;
            parent.Remove(key);
        }

        public void OnHelp()
        {
            Help();
        }

        // ---- window ----

        /// Initializes (once) and activates the explorer, then lays out its parts.
        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                if (!_initialized)
                {
                    InitializeCore();
                    _initialized = true;
                }
                if (!_active)
                {
                    ActivateCore();
                    _active = true;
                }
                LayoutExplorer();
                TDE.ActiveExplorer = this;
            }
            base.OnLoad(e);
        }

        private void LayoutExplorer()
        {
            SuspendLayout();
            Controls.Clear();
            _toolStripContainer.ContentPanel.Controls.Clear();

            var navigationBar = CommandBars[CommandBarName.NavigationBar] as MainNavigationBar;
            if (BrowseControl != null)
            {
                BrowseControl.Dock = DockStyle.Fill;
                _toolStripContainer.ContentPanel.Controls.Add(BrowseControl);
            }
            if (navigationBar != null)
            {
                var splitter = new Splitter { Dock = DockStyle.Left };
                _toolStripContainer.ContentPanel.Controls.Add(splitter);
                navigationBar.Dock = DockStyle.Left;
                _toolStripContainer.ContentPanel.Controls.Add(navigationBar);
                if (NavigationBarItem != null)
                {
                    navigationBar.ActiveItem = NavigationBarItem;
                }
            }
            Controls.Add(_toolStripContainer);

            var menuBar = CommandBars[CommandBarName.MainMenu] as MainMenuBar;
            if (menuBar != null)
            {
                menuBar.Dock = DockStyle.Top;
                Controls.Add(menuBar);
                MainMenuStrip = menuBar;
            }
            ResumeLayout(true);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (_active)
            {
                DeactivateCore();
                _active = false;
            }
            base.OnFormClosed(e);
        }
    }

    public enum CommandBarName
    {
        MainMenu,
        NavigationBar
    }

    /// The host window's command bars: its main menu bar and its main navigation bar.
    public class CommandBarCollection
    {
        private readonly MainMenuBar _mainMenu = new MainMenuBar();
        private readonly MainNavigationBar _navigationBar = new MainNavigationBar();

        public CommandBarCollection()
        {
            ConsoleIdentifier = "TechnicianClient";
        }

        public Form ParentForm { get; set; }

        public string ConsoleIdentifier { get; set; }

        public object this[CommandBarName name]
        {
            get { return name == CommandBarName.MainMenu ? (object)_mainMenu : _navigationBar; }
        }
    }

    /// The main menu bar: File, Edit, View, Tools and Help, each a MenuBarItem.
    public class MainMenuBar : MenuStrip
    {
        private readonly Dictionary<string, MenuBarItem> _menus = new Dictionary<string, MenuBarItem>();

        public MainMenuBar()
        {
            foreach (string name in new[] { "File", "Edit", "View", "Tools", "Help" })
            {
                var item = new MenuBarItem(name, 0, new BrariVanToolStripMenuItem { Name = name, Text = "&" + name });
                _menus.Add(name, item);
                Items.Add(item.WindowsTag);
            }
            this["File"].Add("File.New", 0, null, -1);
        }

        public MenuBarItem this[string name]
        {
            get
            {
                MenuBarItem item;
                if (!_menus.TryGetValue(name, out item))
                {
                    item = new MenuBarItem(name, 0, new BrariVanToolStripMenuItem { Name = name, Text = name });
                    _menus.Add(name, item);
                    Items.Add(item.WindowsTag);
                }
                return item;
            }
        }
    }

    public class MenuBarItemCollection : Dictionary<string, MenuBarItem>
    {
    }

    /// A menu entry (or separator) and its child entries by key.
    public class MenuBarItem
    {
        private readonly MenuBarItemCollection _items = new MenuBarItemCollection();

        internal MenuBarItem(string key, int metadataId, ToolStripItem windowsItem)
        {
            Key = key;
            MetadataId = metadataId;
            WindowsTag = windowsItem;
            windowsItem.Click += (sender, e) => Click?.Invoke(this, new ItemEventArgs());
        }

        public event EventHandler<ItemEventArgs> Click;

        internal string Key { get; private set; }

        public int MetadataId { get; private set; }

        public ToolStripItem WindowsTag { get; private set; }

        public BrariVanToolStripMenuItem CommandObserver
        {
            get { return WindowsTag as BrariVanToolStripMenuItem; }
        }

        public MenuBarItemCollection Items
        {
            get { return _items; }
        }

        public Keys ShortcutKeys
        {
            set
            {
                var menuItem = WindowsTag as ToolStripMenuItem;
                if (menuItem != null)
                {
                    try
                    {
                        menuItem.ShortcutKeys = value;
                        // Mono's WinForms takes up a shortcut only as its item joins a menu: the item joins again.
                        ToolStrip menu = menuItem.Owner;
                        if (menu != null)
                        {
                            int index = menu.Items.IndexOf(menuItem);
                            menu.Items.Remove(menuItem);
                            menu.Items.Insert(index, menuItem);
                        }
                    }
                    catch (ArgumentException)
                    {
                        // A key WinForms does not accept as a shortcut: the item keeps none.
                    }
                }
            }
        }

        public bool Visible
        {
            get { return WindowsTag.Available; }
            set { WindowsTag.Available = value; }
        }

        private ToolStripItemCollection DropDownItems
        {
            get { return ((ToolStripMenuItem)WindowsTag).DropDownItems; }
        }

        public MenuBarItem this[string key]
        {
            get
            {
                MenuBarItem item;
                return _items.TryGetValue(key, out item) ? item : Add(key, 0, null, -1);
            }
        }

        public MenuBarItem Add(string key, int metadataId)
        {
            return Add(key, metadataId, null, -1);
        }

        public MenuBarItem Add(string key, int metadataId, Bitmap image)
        {
            return Add(key, metadataId, image, -1);
        }

        internal MenuBarItem Add(string key, int metadataId, Image image, int index)
        {
            Remove(key);
            string text = Regex.Replace(key.Substring(key.LastIndexOf('.') + 1), "(?<=[a-z])(?=[A-Z])", " ");
            var windowsItem = new BrariVanToolStripMenuItem { Name = key, Text = text, Image = image };
            return Insert(new MenuBarItem(key, metadataId, windowsItem), index);
        }

        public MenuBarItem AddSeparator(string key)
        {
            return AddSeparator(key, -1);
        }

        public MenuBarItem AddSeparator(string key, int index)
        {
            Remove(key);
            return Insert(new MenuBarItem(key, 0, new ToolStripSeparator { Name = key }), index);
        }

        private MenuBarItem Insert(MenuBarItem item, int index)
        {
            _items.Add(item.Key, item);
            if (index >= 0 && index <= DropDownItems.Count)
            {
                DropDownItems.Insert(index, item.WindowsTag);
            }
            else
            {
                DropDownItems.Add(item.WindowsTag);
            }
            return item;
        }

        public void Remove(string key)
        {
            MenuBarItem item;
            if (_items.TryGetValue(key, out item))
            {
                _items.Remove(key);
                DropDownItems.Remove(item.WindowsTag);
            }
        }
    }

    /// A module's button on the main navigation bar.
    public class NavigationBarItem
    {
        private static readonly Dictionary<string, NavigationBarItem> _created = new Dictionary<string, NavigationBarItem>();

        public NavigationBarItem(ApplicationModule module, Icon icon)
            : this(module == null ? null : module.Name, icon)
        {
            if (Name != null)
            {
                _created[Name] = this;
            }
        }

        internal NavigationBarItem(string name, Icon icon)
        {
            Name = name;
            Image = icon == null ? null : icon.ToBitmap();
        }

        /// The item last made for the module of that name (by its CreateNavigationBarItem), or null.
        internal static NavigationBarItem Created(string name)
        {
            NavigationBarItem item;
            return name != null && _created.TryGetValue(name, out item) ? item : null;
        }

        internal string Name { get; private set; }

        internal Image Image { get; private set; }

        internal Control ContainerControl { get; set; }
    }

    /// The main navigation bar: the active module's panel above one button a module.
    public class MainNavigationBar : UserControl
    {
        private readonly List<NavigationBarItem> _items = new List<NavigationBarItem>();
        private readonly Panel _content = new Panel();
        private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel();
        private NavigationBarItem _activeItem;

        public MainNavigationBar()
        {
            Width = 230;
            _content.Dock = DockStyle.Fill;
            _buttons.Dock = DockStyle.Bottom;
            _buttons.AutoSize = true;
            _buttons.FlowDirection = FlowDirection.TopDown;
            Controls.Add(_content);
            Controls.Add(_buttons);
        }

        /// The module's item, added when the bar has none of that name yet (the one the module
        /// created, if any).
        public NavigationBarItem this[string name]
        {
            get
            {
                NavigationBarItem item = _items.FirstOrDefault(i => i.Name == name);
                if (item == null)
                {
                    item = NavigationBarItem.Created(name) ?? new NavigationBarItem(name, null);
                    Add(item);
                }
                return item;
            }
        }

        internal void Add(NavigationBarItem item)
        {
            _items.Add(item);
            var button = new Button { Text = item.Name, Image = item.Image, ImageAlign = ContentAlignment.MiddleLeft, Width = 220, Height = 32 };
            button.Click += (sender, e) => ActiveItem = item;
            _buttons.Controls.Add(button);
        }

        internal NavigationBarItem ActiveItem
        {
            get { return _activeItem; }
            set
            {
                _activeItem = value;
                _content.Controls.Clear();
                if (value != null && value.ContainerControl != null)
                {
                    value.ContainerControl.Dock = DockStyle.Fill;
                    _content.Controls.Add(value.ContainerControl);
                }
            }
        }

        public void AddContainerControl(NavigationBarItem item, UserControl control)
        {
            if (!_items.Contains(item))
            {
                Add(item);
            }
            item.ContainerControl = control;
            if (_activeItem == null || _activeItem == item)
            {
                ActiveItem = item;
            }
        }
    }
}
