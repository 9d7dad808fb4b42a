/*
 * Hosts up to two ignored-record panels, found by name on the parent reconciliation form, as
 * header-less pages of one tab control, and uses a combo box to pick which page shows.
 * PreBindPanelToData builds the pages and the combo box items in the same order, so a combo box
 * index equals a tab page index. PostBindPanelToData marks the panel loaded and matches the combo
 * box to the selected page. From then on, the SelectedIndexChanged handler copies each user choice
 * to the tab control.
 */
using BrariVan.Core.Localization;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public partial class AssetReconciliationIgnoredPanel : AssetReconciliationPanel
    {
        private const string IgnoredAssetPanelName = "AssetReconciliationIgnoredAssetsPanel";
        private const string IgnoredDevicePanelName = "AssetReconciliationIgnoredDevicesPanel";

        /// <summary>
        /// Copied from the combo box selection; the handler updates it whenever the shown page
        /// changes after loading.
        /// </summary>
        private IgnoreViewItem _currentIgnoreView;

        #region Constructors
        public AssetReconciliationIgnoredPanel(BrariVanForm parentBrariVanForm, AssetReconciliationPanelConfiguration panelConfiguration)
            : base(parentBrariVanForm, panelConfiguration)
        {
           InitializeComponent();
            // With the headers, the selection menu and the minimize button hidden, the combo box
            // is the only way to switch pages.
            this.ignoredTabControl.ShowTabHeader = false;
            this.ignoredTabControl.TabSelectionMenuVisible = false;
            this.ignoredTabControl.MinimizeButtonVisible = false;
        }

        #endregion

        #region BindPanelToData

        protected override void PreBindPanelToData()
        {
            IgnoreViewItemCollection tabCollection = new IgnoreViewItemCollection();

            _currentIgnoreView = (IgnoreViewItem)ignoreViewTypeComboBox.SelectedItem;
            // The handler does nothing until PanelIsLoaded is true, so change events raised while
            // the DataSource is assigned below are ignored.
            this.ignoreViewTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.ignoreViewTypeComboBox_SelectedIndexChanged);

            if (((AssetReconciliation)ParentBrariVanForm).AssetReconciliationPanels[IgnoredAssetPanelName] != null)
            {
                AssetReconciliationPanel panel = ((AssetReconciliation)ParentBrariVanForm).AssetReconciliationPanels[IgnoredAssetPanelName];
                BrariVanTabPage tabPage = new BrariVanTabPage("IgnoredAssets", "ignoredAssetsTabPage", panel);
                tabPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.ignoredTabControl.AddPage(tabPage, true);
                panel.Padding = new System.Windows.Forms.Padding(0);
                panel.BorderStyle = System.Windows.Forms.BorderStyle.None;
                SetMetadataId(tabPage, -1);
                tabCollection.Add(new IgnoreViewItem(IgnoreViewItemType.Assets, InventoryAddIn.Instance.Localizer.GetLocalizedString(1346, LocalizerDataType.LabelText)));
            }

            // This page is added after the assets page, so when both exist assets is index 0 and
            // devices is index 1, matching the combo box items. If only this panel exists, it is
            // index 0 and the only item.
            if (((AssetReconciliation)ParentBrariVanForm).AssetReconciliationPanels[IgnoredDevicePanelName] != null)
            {
                AssetReconciliationPanel panel = ((AssetReconciliation)ParentBrariVanForm).AssetReconciliationPanels[IgnoredDevicePanelName];
                BrariVanTabPage tabPage = new BrariVanTabPage("IgnoredDevices", "ignoredDevicesTabPage", panel);
                tabPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.ignoredTabControl.AddPage(tabPage, true);
                panel.Padding = new System.Windows.Forms.Padding(0);
                panel.BorderStyle = System.Windows.Forms.BorderStyle.None;
                SetMetadataId(tabPage, -1);
                tabCollection.Add(new IgnoreViewItem(IgnoreViewItemType.ScannedDevices, InventoryAddIn.Instance.Localizer.GetLocalizedString(1347, LocalizerDataType.LabelText)));
            }

            ignoreViewTypeComboBox.DisplayMember = "DisplayName";
            ignoreViewTypeComboBox.DataSource = tabCollection;
            // With one choice, or none when neither panel is found, there is nothing to switch, so
            // the combo box is hidden.
            if (tabCollection.Count < 2)
            {
                ignoreViewTypeComboBox.Visible=false;
            }
            base.PreBindPanelToData();
        }

        protected override void PostBindPanelToData()
        {
            // This is set before SelectedIndex is assigned below, so that assignment runs the
            // handler, which writes the same index back to the tab control.
            PanelIsLoaded = true;
            base.PostBindPanelToData();
            this.ignoreViewTypeComboBox.SelectedIndex = this.ignoredTabControl.SelectedTabPageIndex;
        }

        protected override void BindPanelToData()
        {
            base.BindPanelToData();
        }
        #endregion

        private void ignoreViewTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (PanelIsLoaded)
            {
                _currentIgnoreView = (IgnoreViewItem)ignoreViewTypeComboBox.SelectedItem;
                this.ignoredTabControl.SelectedTabPageIndex = this.ignoreViewTypeComboBox.SelectedIndex;
            }
        }
    }
}
