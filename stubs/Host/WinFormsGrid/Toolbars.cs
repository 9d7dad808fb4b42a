// Stand-in for the host program's toolbar panels and toolbar manager, written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;

namespace BrariVan.Application.Framework.WinForms
{
    /// A panel that carries one tool strip; the toolbar manager shows the strip in a window.
    public class BrariVanToolStripPanel : UserControl
    {
        private readonly MetadataCollection _metadataIds = new MetadataCollection();

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public bool IsMetadataApplied { get; set; }

        public virtual BrariVanToolStrip ToolStrip
        {
            get { return null; }
        }

        protected virtual void ApplyMetadata()
        {
            IsMetadataApplied = true;
        }

        internal void EnsureMetadataApplied()
        {
            if (!IsMetadataApplied)
            {
                ApplyMetadata();
            }
        }

        /// Gathers the metadata of the child containers into this panel's list.
        public void ConsolidateMetadataIds()
        {
            foreach (MetadataLeaf leaf in _metadataIds.ToArray())
            {
                var container = leaf as MetadataContainer;
                if (container != null && container.ThisComponent == null)
                {
                    container.ThisComponent = Controls[container.ComponentName ?? string.Empty];
                }
            }
        }

        /// Takes the tool strip back from the window it was shown in.
        public void CleanupPanelResources()
        {
            BrariVanToolStrip strip = ToolStrip;
            if (strip != null && strip.Parent != this && !strip.IsDisposed)
            {
                if (strip.Parent != null)
                {
                    strip.Parent.Controls.Remove(strip);
                }
                Controls.Add(strip);
            }
        }
    }

    /// The search toolbar: a text box searched with the selected entity search item.
    public class BrariVanSearchToolStripPanel : BrariVanToolStripPanel
    {
        private readonly BrariVanToolStrip _toolStrip = new BrariVanToolStrip();
        private readonly ToolStripTextBox _searchText = new ToolStripTextBox();
        private readonly ToolStripButton _searchButton = new ToolStripButton();

        public BrariVanSearchToolStripPanel(string settingsKey)
        {
            Name = settingsKey;
            _toolStrip.Name = settingsKey;
            _toolStrip.SettingsKey = settingsKey;
            _searchText.Name = "searchTextBox";
            _searchText.Width = 180;
            _searchText.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.Handled = true;
                    Search();
                }
            };
            _searchButton.Name = "searchButton";
            _searchButton.Text = "Search";
            _searchButton.Click += (sender, e) => Search();
            _toolStrip.Items.Add(_searchText);
            _toolStrip.Items.Add(_searchButton);
            Controls.Add(_toolStrip);
        }

        public EntitySearchItem SelectedEntitySearchItem { get; set; }

        public override BrariVanToolStrip ToolStrip
        {
            get { return _toolStrip; }
        }

        private void Search()
        {
            if (SelectedEntitySearchItem == null)
            {
                return;
            }
            var dialog = new ModuleSearchDialog();
            dialog.EntitySearchItem = SelectedEntitySearchItem;
            dialog.SearchText = _searchText.Text;
            dialog.Show();
        }
    }
}

namespace BrariVan.Core.BOM.Configuration.Process
{
    /// Shows the tool strips of toolbar panels in a tool strip container and lists them in a
    /// View > Toolbars menu.
    public class ToolbarManager : IDisposable
    {
        private readonly ToolStripContainer _container;
        private readonly List<BrariVanToolStripPanel> _panels = new List<BrariVanToolStripPanel>();

        public ToolbarManager(ToolStripContainer container)
        {
            _container = container;
        }

        public void BuildToolbar(BrariVanToolStripPanel[] panels)
        {
            foreach (BrariVanToolStripPanel panel in panels)
            {
                BrariVanToolStrip strip = panel.ToolStrip;
                if (strip == null || _panels.Contains(panel))
                {
                    continue;
                }
                panel.EnsureMetadataApplied();
                _panels.Add(panel);
                panel.Controls.Remove(strip);
                strip.Dock = DockStyle.None;
                _container.TopToolStripPanel.Join(strip, _container.TopToolStripPanel.Rows.Length);
            }
        }

        public void BuildToolbar(BrariVanToolStripMenuItem toolbarsMenuItem, params BrariVanToolStripPanel[] panels)
        {
            BuildToolbar(panels);
            BuildViewToolbarsMenu(toolbarsMenuItem);
        }

        /// One checked item a toolbar; unchecking hides the toolbar.
        public void BuildViewToolbarsMenu(BrariVanToolStripMenuItem toolbarsMenuItem)
        {
            if (toolbarsMenuItem == null)
            {
                return;
            }
            toolbarsMenuItem.DropDownItems.Clear();
            foreach (BrariVanToolStripPanel panel in _panels)
            {
                BrariVanToolStrip strip = panel.ToolStrip;
                var item = new ToolStripMenuItem(string.IsNullOrEmpty(strip.Text) ? panel.Name : strip.Text);
                item.CheckOnClick = true;
                item.Checked = strip.Visible || !strip.Created;
                item.CheckedChanged += (sender, e) => strip.Visible = item.Checked;
                toolbarsMenuItem.DropDownItems.Add(item);
            }
        }

        public void CleanUp()
        {
            foreach (BrariVanToolStripPanel panel in _panels)
            {
                panel.CleanupPanelResources();
            }
            _panels.Clear();
        }

        public void Dispose()
        {
            CleanUp();
        }
    }
}
