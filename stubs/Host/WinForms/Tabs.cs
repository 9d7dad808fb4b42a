// Stand-in for the host program's tab control, tab page and side-by-side tab control pair (on WinForms' TabControl), written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;

namespace BrariVan.Application.Framework.WinForms
{
    /// A tab page that hosts one panel (PageContent).
    public class BrariVanTabPage : TabPage
    {
        public BrariVanTabPage(string text, string name, Control pageContent)
        {
            Text = text;
            Name = name;
            PageContent = pageContent;
            if (pageContent != null)
            {
                pageContent.Dock = DockStyle.Fill;
                Controls.Add(pageContent);
            }
        }

        public Control PageContent { get; private set; }

        public string Label
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    /// A tab control that knows all its pages (shown or not) and remembers the selected page
    /// under UserSettingsKey.
    public class BrariVanTabControl : TabControl, IPersistComponentSettings
    {
        private readonly List<BrariVanTabPage> _availableTabPages = new List<BrariVanTabPage>();
        private bool _showTabHeader = true;

        public BrariVanTabControl()
        {
            AutoSaveSettings = true;
            UseUserSettings = true;
        }

        public List<BrariVanTabPage> AvailableTabPages
        {
            get { return _availableTabPages; }
        }

        public void AddPage(BrariVanTabPage page, bool visible)
        {
            if (!_availableTabPages.Contains(page))
            {
                _availableTabPages.Add(page);
            }
            if (visible && !TabPages.Contains(page))
            {
                TabPages.Add(page);
            }
        }

        public bool ShowTabHeader
        {
            get { return _showTabHeader; }
            set
            {
                _showTabHeader = value;
                if (value)
                {
                    Appearance = TabAppearance.Normal;
                    SizeMode = TabSizeMode.Normal;
                }
                else
                {
                    Appearance = TabAppearance.FlatButtons;
                    ItemSize = new System.Drawing.Size(0, 1);
                    SizeMode = TabSizeMode.Fixed;
                }
            }
        }

        /// The space around the pages (WinForms' TabControl.Padding is the space around a tab's text).
        public new Padding Padding { get; set; }

        public object BorderStylePage { get; set; }

        public object TabControlBorderStyle { get; set; }

        public object PageImagePosition { get; set; }

        public bool MinimizeButtonVisible { get; set; }

        public bool TabSelectionMenuVisible { get; set; }

        public bool AutoSaveSettings { get; set; }

        public bool UseUserSettings { get; set; }

        public string UserSettingsKey { get; set; }

        public string PreferredTabPageName { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BrariVanTabPage SelectedTabPage
        {
            get { return SelectedTab as BrariVanTabPage; }
            set { SelectedTab = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        bool IPersistComponentSettings.SaveSettings
        {
            get { return AutoSaveSettings; }
            set { AutoSaveSettings = value; }
        }

        string IPersistComponentSettings.SettingsKey
        {
            get { return UserSettingsKey; }
            set { UserSettingsKey = value; }
        }

        public void LoadComponentSettings()
        {
            LoadComponentSettings(UseUserSettings);
        }

        /// Selects the page saved in the user's settings, else the preferred page.
        public void LoadComponentSettings(bool useUserSettings)
        {
            string name = useUserSettings ? ToolStripSettingsStore.Read(UserSettingsKey, "SelectedPage") : null;
            if (string.IsNullOrEmpty(name))
            {
                name = PreferredTabPageName;
            }
            if (!string.IsNullOrEmpty(name) && TabPages.ContainsKey(name))
            {
                SelectedTab = TabPages[name];
            }
        }

        void IPersistComponentSettings.ResetComponentSettings()
        {
        }

        void IPersistComponentSettings.SaveComponentSettings()
        {
            if (SelectedTab != null)
            {
                ToolStripSettingsStore.Write(UserSettingsKey, "SelectedPage", SelectedTab.Name);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (AutoSaveSettings && UseUserSettings && SelectedTab != null && IsHandleCreated)
            {
                ToolStripSettingsStore.Write(UserSettingsKey, "SelectedPage", SelectedTab.Name);
            }
        }
    }

    /// Two tab controls side by side (main on the left, secondary on the right).
    public class BrariVanTabControlPair : UserControl
    {
        public enum TabControlsPresent
        {
            Main,
            Secondary
        }

        private readonly SplitContainer _split = new SplitContainer { Dock = DockStyle.Fill };
        private readonly BrariVanTabControl _main = new BrariVanTabControl { Dock = DockStyle.Fill, Name = "mainTabControl" };
        private readonly BrariVanTabControl _secondary = new BrariVanTabControl { Dock = DockStyle.Fill, Name = "secondaryTabControl" };
        private readonly Dictionary<BrariVanTabPage, BrariVanTabControl> _owners = new Dictionary<BrariVanTabPage, BrariVanTabControl>();
        private int _mainControlWidthPercentage = 50;
        private string _userSettingsKey;

        public BrariVanTabControlPair()
        {
            _split.Panel1.Controls.Add(_main);
            _split.Panel2.Controls.Add(_secondary);
            Controls.Add(_split);
        }

        public BrariVanTabControl MainTabControl
        {
            get { return _main; }
        }

        public BrariVanTabControl SecondaryTabControl
        {
            get { return _secondary; }
        }

        public int MainControlWidthPercentage
        {
            get { return _mainControlWidthPercentage; }
            set
            {
                _mainControlWidthPercentage = value;
                ApplySplit();
            }
        }

        public string UserSettingsKey
        {
            get { return _userSettingsKey; }
            set
            {
                _userSettingsKey = value;
                _main.UserSettingsKey = value == null ? null : value + ".Main";
                _secondary.UserSettingsKey = value == null ? null : value + ".Secondary";
            }
        }

        public void AddPage(BrariVanTabPage page, TabControlsPresent tabControl)
        {
            BrariVanTabControl owner = tabControl == TabControlsPresent.Main ? _main : _secondary;
            _owners[page] = owner;
            owner.AddPage(page, true);
        }

        public bool IsPageVisible(string pageName)
        {
            return FindVisible(pageName) != null;
        }

        public void RemovePage(string pageName)
        {
            BrariVanTabPage page = FindVisible(pageName);
            if (page != null)
            {
                ((TabControl)page.Parent).TabPages.Remove(page);
            }
        }

        /// Shows the page (if hidden) and brings it to the front.
        public void FindAndPopPage(string pageName)
        {
            foreach (KeyValuePair<BrariVanTabPage, BrariVanTabControl> pair in _owners)
            {
                if (pair.Key.Name == pageName)
                {
                    if (!pair.Value.TabPages.Contains(pair.Key))
                    {
                        pair.Value.TabPages.Add(pair.Key);
                    }
                    pair.Value.SelectedTab = pair.Key;
                    return;
                }
            }
        }

        /// A menu with one checked item per page; unchecking an item hides its page.
        public ContextMenuStrip GetTabMenu(IContainer container)
        {
            ContextMenuStrip menu = container == null ? new ContextMenuStrip() : new ContextMenuStrip(container);
            menu.Opening += delegate
            {
                menu.Items.Clear();
                foreach (KeyValuePair<BrariVanTabPage, BrariVanTabControl> pair in _owners)
                {
                    BrariVanTabPage page = pair.Key;
                    BrariVanTabControl owner = pair.Value;
                    ToolStripMenuItem item = new ToolStripMenuItem(page.Text) { Checked = owner.TabPages.Contains(page), Name = page.Name };
                    item.Click += delegate
                    {
                        if (owner.TabPages.Contains(page))
                        {
                            owner.TabPages.Remove(page);
                        }
                        else
                        {
                            owner.TabPages.Add(page);
                            owner.SelectedTab = page;
                        }
                    };
                    menu.Items.Add(item);
                }
            };
            menu.Items.Add(new ToolStripMenuItem(string.Empty));
            return menu;
        }

        private BrariVanTabPage FindVisible(string pageName)
        {
            foreach (BrariVanTabControl control in new[] { _main, _secondary })
            {
                foreach (TabPage page in control.TabPages)
                {
                    if (page.Name == pageName)
                    {
                        return page as BrariVanTabPage;
                    }
                }
            }
            return null;
        }

        private void ApplySplit()
        {
            if (_split.Width > 0)
            {
                int distance = _split.Width * _mainControlWidthPercentage / 100;
                if (distance > _split.Panel1MinSize && distance < _split.Width - _split.Panel2MinSize)
                {
                    _split.SplitterDistance = distance;
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplit();
        }
    }
}
