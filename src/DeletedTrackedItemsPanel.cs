/*
 * Shows the deleted tracked items of one asset by reusing the base tracked-items panel and
 * trimming it down. The asset-bound constructor hides the button strip and locks grid customizing.
 * SetUpContextMenu cuts the shared context menu down to delete and restore, and GetItems feeds the
 * grid from the asset's deleted items. The edit and deleted-status hooks are emptied, so those
 * base actions do nothing here.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;
using BrariVan.Utility.Threading;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class DeletedTrackedItemsPanel : TrackedItemsPanel
    {
        #region Constructor
        public DeletedTrackedItemsPanel()
            : base()
        {}

        /// <summary>
        /// The layout changes run after the base constructor, so they override whatever it set up
        /// for the grid and buttons.
        /// </summary>
        public DeletedTrackedItemsPanel(BrariVanForm brariVanForm, Asset asset)
            : base(brariVanForm, asset)
        {
            this.panelButtons.Visible = false;
            this.trackedItemsGrid.Margin = new Padding(0, 0, 0, 0);
            this.trackedItemsGrid.AllowCustomizing = false;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Removing items from the strip drops them entirely, so only delete, restore and any items
        /// these lines don't touch stay reachable from the menu.
        /// </summary>
        protected override void SetUpContextMenu()
        {
            this.trackedItemContextMenuStrip.Items.Remove(this.editToolStripMenuItem);
            this.trackedItemContextMenuStrip.Items.Remove(this.transferToolStripMenuItem);
            this.trackedItemContextMenuStrip.Items.Remove(this.transferUnassignedToolStripMenuItem);
            this.trackedItemContextMenuStrip.Items.Remove(this.promoteToolStripMenuItem);
            this.trackedItemContextMenuStrip.Items.Remove(this.viewDeletedItemsToolStripMenuItem);

            this.SetMetadataId(this.deleteToolStripMenuItem, 7467);
            this.SetMetadataId(this.restoreToolStripMenuItem, 7468);
        }
        protected override ItemCollection GetItems()
        {
            return this._asset.GetDeletedItems();
        }
        /// <summary>
        /// Left empty because every row listed here is already deleted.
        /// </summary>
        protected override void ShowItemsDeletedStatus(ItemCollection selectedItems)
        {}
        protected override void EditSelectedItem()
        {}

        #endregion
        /// <summary>
        /// The base enables its controls first, then delete and restore are reset: both need an
        /// active data row and a parent form that is not read-only.
        /// </summary>
        protected override void SetControlsEnabledAndDisabled()
        {
            base.SetControlsEnabledAndDisabled();

            bool isDataRowActive = this.trackedItemsGrid.IsDataRowActive;
            this.deleteToolStripMenuItem.Enabled = isDataRowActive && !this.ParentBrariVanForm.ReadOnly;
            this.restoreToolStripMenuItem.Enabled = isDataRowActive && !this.ParentBrariVanForm.ReadOnly;
        }
    }
}
