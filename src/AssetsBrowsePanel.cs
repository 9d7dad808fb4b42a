using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using BrariVan.Core.Configuration;
using BrariVan.Core.Security;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Licensing;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// This is the panel for the Assets Browse Panel.
    /// </summary>
    public partial class AssetsBrowsePanel : BrariVanPanel
    {
        /// <summary>
        /// The inventory explorer hosting this panel.
        /// </summary>
        private InventoryExplorer _inventoryExplorer;

        /// <summary>
        /// The command used to preview assets.
        /// </summary>
        private ShowAssetPreviewCommand _assetPreviewCommand;

        /// <summary>
        /// Occurs when the selected rows within the asset grid are modified.
        /// </summary>
        public event EventHandler<EditableObjectSelectionChangeEventArgs> AssetSelectionChange;

        /// <summary>
        /// Gets the selected asset's ID.
        /// </summary>
        /// <returns>Returns the selected asset's id.</returns>
        public Int32 SelectedAssetId
        {
            get
            {
                // No selected row yields -1, so callers must treat -1 as "nothing selected" rather
                // than as an asset id.
                BrariVanDataRow brariVanDataRow = assetGrid.SelectedDataRow;
                if (brariVanDataRow != null)
                {
                    // Every view definition declares WS_NUM as its primary key field, so this
                    // column is present whichever view is active.
                    return (Int32)brariVanDataRow["WS_NUM"];
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Gets the asset grid.
        /// </summary>
        /// <value>Returns the asset grid.</value>
        public BrariVanGrid AssetGrid
        {
            get { return assetGrid; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssetsBrowsePanel"/> class.
        /// </summary>
        protected AssetsBrowsePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssetsBrowsePanel"/> class.
        /// </summary>
        /// <param name="inventoryExplorer">The inventory explorer.</param>
        public AssetsBrowsePanel(InventoryExplorer inventoryExplorer)
        {
            InitializeComponent();

            // Only hook up when the TDE is running.
            if (TDE.IsRunning)
            {
                // When TDE is not running, none of the wiring below happens and _inventoryExplorer
                // stays null. Handlers that use it must not be reached in that state.
                this._inventoryExplorer = inventoryExplorer;

                // Hook up commands.
                this.SetUpCommands();

                // Register for Asset change notifications
                InventoryAddIn.Instance.InventoryModule.Events.AssetChange +=
                    Events_AssetChange;

                // Register for Asset copy notifications
                InventoryAddIn.Instance.InventoryModule.Events.AssetCopy +=
                    Events_AssetCopy;

                // Register for Asset create notifications
                InventoryAddIn.Instance.InventoryModule.Events.AssetCreate +=
                    Events_AssetCreate;

                // Register for Asset updates notifications
                InventoryAddIn.Instance.InventoryModule.Events.AssetsUpdate +=
                    Events_AssetsUpdate;

                // Register for Asset delete notifications
                InventoryAddIn.Instance.InventoryModule.Events.AssetsDelete +=
                    Events_AssetDelete;

                // Initialize the asset type image repository editor.
                this.InitializeViewRepositoryEditorForAssetTypeIconField();

                // Set up the grid.
                this.SetUpGrid();
            }
        }

        /// <summary>
        /// Sets up the grid.
        /// </summary>
        private void SetUpGrid()
        {
            _assetPreviewCommand =
                (ShowAssetPreviewCommand)
                InventoryAddIn.Instance.InventoryModule.Commands[@"ShowAssetPreview"];
            // The preview command is given the grid itself as its data, so it works on the grid's
            // current state when it runs.
            _assetPreviewCommand.Data = assetGrid;

            assetGrid.Previewing += assetGrid_Previewing;
            // The grid waits this long before raising Previewing, so moving quickly across rows
            // does not run the preview command for every row passed.
            assetGrid.PreviewDelay = 250;

            // Licensed fields are hidden before InitializeGrid, so the hidden fields are already
            // in every view definition when the grid builds its views.
            SetGridViewsBasedOnLicensing();

            // Initialize the grid.
            assetGrid.InitializeGrid(TDE.Credentials);

            // Render the grid in the background.
            assetGrid.ActiveRenderType = RenderType.Background;
        }

        /// <summary>
        /// Sets up the grid views based on licensing.
        /// </summary>
        private void SetGridViewsBasedOnLicensing()
        {
            // Hide the attachments field if that license is not present.
            if (!TDE.Licensing.IsItemLicensed(LicenseItemName.Attachments))
            {
                // Each view definition keeps its own hidden field list, so the field has to be
                // added to every view to stay out of all of them.
                foreach (ViewDefinition viewDefinition in assetGrid.ViewDefinitions)
                {
                    viewDefinition.HiddenFields.Add(new FieldObject("NumberOfAttachments"));
                }
            }

            // Hide the ScheduledAuditEligibleFlag if that license is not present.
            if (!TDE.Licensing.IsItemLicensed(LicenseItemName.ScheduleAudits))
            {
                foreach (ViewDefinition viewDefinition in assetGrid.ViewDefinitions)
                {
                    viewDefinition.HiddenFields.Add(new FieldObject("ScheduledAuditEligibleFlag"));
                }
            }
        }

        /// <summary>
        /// Initializes the asset type icon image repository editor.
        /// </summary>
        private void InitializeViewRepositoryEditorForAssetTypeIconField()
        {
            // Get the information from the inventory module.
            var records = InventoryAddIn.Instance.InventoryModule.AssetTypeImages;

            foreach (ViewDefinition viewDefinition in assetGrid.ViewDefinitions)
            {
                // AssetTypeId and WorkstationStateId are hidden in every view. AssetTypeId is also
                // added as a key field below, so its value still comes with each row even though
                // no column shows it.
                viewDefinition.HiddenFields.Add(new FieldObject("AssetTypeId"));
                viewDefinition.HiddenFields.Add(new FieldObject("WorkstationStateId"));
                viewDefinition.KeyFields.Add(new FieldObject("AssetTypeId"));

                // Build a repository editor name.
                string tableName = viewDefinition.TableName.ToLower();

                // Get the asset type keys.
                string[] keys = new string[records.Keys.Count];
                // The same key list is copied again for every view. The copy is only used when
                // this view's editor does not exist yet.
                records.Keys.CopyTo(keys, 0);

                // Make sure it doesn't exist..
                if (ViewDefinition.RepositoryEditors.ContainsKey(tableName + "assettypeicon") == false)
                {

                    // Build the repository editor.
                    ImageComboBoxRepositoryEditor repositoryEditor =
                        ViewDefinition.RepositoryEditors.AddImageEditor(tableName, "assettypeicon");

                    for (int i = 0; i < keys.Length; i++)
                    {
                        String key = keys[i];
                        // Each asset type key serves as both the stored value and the display
                        // text, paired with the image from the module's table.
                        repositoryEditor.AddItem(key, key, records[key]);
                    }
                }
            }
        }

        /// <summary>
        /// Enables the view observer inferfaces
        /// </summary>
        private void SetUpCommands()
        {
            // Hook the commands.
            _inventoryExplorer.ExplorerCommandObservers["OpenAsset"].Add(
                this.editAssetToolStripMenuItem);
            // Each menu item registered here observes the command of the same name, which keeps
            // the item's state in step with that command. The designer starts most of these items
            // disabled until the command updates them.
            _inventoryExplorer.ExplorerCommandObservers["DeleteAsset"].Add(
                this.deleteToolStripMenuItem);
            _inventoryExplorer.ExplorerCommandObservers["RetireAsset"].Add(
                this.retireToolStripMenuItem);
            _inventoryExplorer.ExplorerCommandObservers["PrintAsset"].Add(
                this.printToolStripMenuItem);
            _inventoryExplorer.ExplorerCommandObservers["SelectReport"].Add(
                this.printReportToolStripMenuItem);
            _inventoryExplorer.ExplorerCommandObservers["CopyAsset"].Add(
                this.copyToolStripMenuItem);
            _inventoryExplorer.ExplorerCommandObservers["TakeRemoteControl"].Add(
                this.takeControlToolStripMenuItem);
            _inventoryExplorer.ExplorerCommandObservers["AuditWorkstations"].Add(
                this.auditNowToolStripMenuItem);
            _inventoryExplorer.ExplorerCommandObservers["ChangeAssetUser"].Add(
                this.changeAssociatedUserToolStripMenuItem);
            _inventoryExplorer.ExplorerCommandObservers["ChangeAssetDepartment"].Add(
                this.changeAssociatedDepartmentToolStripMenuItem);
            _inventoryExplorer.ExplorerCommandObservers["ChangeAssetLocation"].Add(
                this.changeAssociatedLocationToolStripMenuItem);
            _inventoryExplorer.ExplorerCommandObservers["ChangeAssetType"].Add(
                this.changeAssetTypeToolStripMenuItem);

            // All three scheduled-audit items observe the same command, so the parent item and its
            // Include/Exclude sub-items are enabled and disabled together.
            _inventoryExplorer.ExplorerCommandObservers["ToggleScheduledAuditEligible"].Add(
               this.EligibleForScheduledAuditToolStripMenuItem);
            _inventoryExplorer.ExplorerCommandObservers["ToggleScheduledAuditEligible"].Add(
                this.EnableScheduledAuditEligible);
            _inventoryExplorer.ExplorerCommandObservers["ToggleScheduledAuditEligible"].Add(
                this.DisableScheduledAuditEligible);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        public void Dispose()
        {
            // Unregister for Asset change notifications
            InventoryAddIn.Instance.InventoryModule.Events.AssetChange -=
                Events_AssetChange;

            // Unregister for Asset copy notifications
            InventoryAddIn.Instance.InventoryModule.Events.AssetCopy -=
                Events_AssetCopy;

            // Unregister for Asset create notifications
            InventoryAddIn.Instance.InventoryModule.Events.AssetCreate -=
                Events_AssetCreate;

            // Unregister for Asset updates notifications
            InventoryAddIn.Instance.InventoryModule.Events.AssetsUpdate -=
                Events_AssetsUpdate;

            // Unregister for Asset delete notifications
            InventoryAddIn.Instance.InventoryModule.Events.AssetsDelete -=
                Events_AssetDelete;

            // Unregister for preview events.
            assetGrid.Previewing -= assetGrid_Previewing;

            // The module events are raised by a singleton that outlives this panel. Without the
            // unsubscribes above, it would keep the panel alive and keep calling handlers on a
            // disposed grid.
            base.Dispose();
        }

        /// <summary>
        /// Refreshes the data.
        /// </summary>
        public void RefreshData()
        {
            // Refreshes the grid in place, called from outside when the whole list should be
            // reloaded.
            assetGrid.RefreshData(false);
        }

        /// <summary>
        /// PreBind Panel to the model
        /// </summary>
        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();

            // Pending window messages are processed here before binding, so the UI can repaint.
            // Other queued handlers may run at this point.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Bind Panel to the model
        /// </summary>
        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            // Metadata is applied after the base binding, so the parent form is resolved by the
            // time it runs.
            this.ApplyMetadata();
        }

        /// <summary>
        /// Applies the metadata.
        /// </summary>
        public void ApplyMetadata()
        {
            // Cast the form to a brarivan form.
            BrariVanForm form = _inventoryExplorer.CommandBars.ParentForm as BrariVanForm;

            // Without a BrariVanForm parent, no metadata is applied and the menu items keep their
            // designer settings.
            if (form == null)
                return;

            // Each number is the metadata id for the menu item it is paired with. Changing one
            // changes which metadata record that item receives.
            form.ApplyMetadata(newAssetToolStripMenuItem, 520);
            form.ApplyMetadata(editAssetToolStripMenuItem, 1882);
            form.ApplyMetadata(deleteToolStripMenuItem, 526);
            form.ApplyMetadata(retireToolStripMenuItem, 8507);
            form.ApplyMetadata(printToolStripMenuItem, 523);
            form.ApplyMetadata(printReportToolStripMenuItem, 3852);
            form.ApplyMetadata(copyToolStripMenuItem, 525);
            form.ApplyMetadata(takeControlToolStripMenuItem, 555);
            form.ApplyMetadata(auditNowToolStripMenuItem, 423);
            form.ApplyMetadata(this.EligibleForScheduledAuditToolStripMenuItem, 6723);
            form.ApplyMetadata(this.EnableScheduledAuditEligible, 6725);
            form.ApplyMetadata(this.DisableScheduledAuditEligible, 6726);
            form.ApplyMetadata(changeAssociatedUserToolStripMenuItem, 561);
            form.ApplyMetadata(changeAssociatedDepartmentToolStripMenuItem, 562);
            form.ApplyMetadata(changeAssociatedLocationToolStripMenuItem, 563);
            form.ApplyMetadata(changeAssetTypeToolStripMenuItem, 6446);
        }

        /// <summary>
        /// Handles the AssetCreate event of the Events control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e"></param>
        private void Events_AssetCreate(object sender, AssetCreateEventArgs e)
        {
            // Create and initialize.
            int[] assetIds = new int[] { e.AssetId };

            // Refresh the data.
            assetGrid.RefreshData(assetIds);

            // Validate the commands.
            _inventoryExplorer.ExplorerCommands.ValidateCommandsState();
        }

        /// <summary>
        /// Handles the AssetCopy event of the Events control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e"></param>
        private void Events_AssetCopy(object sender, AssetCopyEventArgs e)
        {
            // Create and initialize.
            int[] assetIds = e.AssetIds.ToArray();

            // Refresh the data.
            assetGrid.RefreshData(assetIds);

            // Validate the commands.
            _inventoryExplorer.ExplorerCommands.ValidateCommandsState();
        }

        /// <summary>
        /// Handles the Remove AssetDelete events
        /// </summary>
        private void Events_AssetDelete(object sender, MultiAssetEventArgs e)
        {
            // Create and initialize.
            int[] assetIds = e.AssetIds.ToArray();

            // Take the row out of the grid.
            assetGrid.DeleteRows(assetIds);

            // Clear the selection.
            assetGrid.ActiveView.ClearSelection();

            // Validate the commands.
            _inventoryExplorer.ExplorerCommands.ValidateCommandsState();
        }

        /// <summary>
        /// Handles the AssetChange event of the Events control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="AssetChangeEventArgs"/> instance containing the event data.</param>
        private void Events_AssetChange(object sender, AssetChangeEventArgs e)
        {
            // Create and initialize.
            int[] assetIds = new int[] { e.AssetId };

            // Check to see if this is a change.
            if (e.EditableObjectChangeType == EditableObjectChangeType.UpdateModify ||
                e.EditableObjectChangeType == EditableObjectChangeType.AddNew)
            {
                // Refresh the data.
                assetGrid.RefreshData(assetIds);
            }
            else if (e.EditableObjectChangeType == EditableObjectChangeType.Delete)
            {
                // Take the row out of the grid.
                assetGrid.DeleteRows(assetIds);

                // Clear the selection.
                assetGrid.ActiveView.ClearSelection();
            }

            // Validate the commands.
            _inventoryExplorer.ExplorerCommands.ValidateCommandsState();
        }

        /// <summary>
        /// Handles the Events_AssetsUpdate event.
        /// </summary>
        private void Events_AssetsUpdate(object sender, MultiAssetEventArgs e)
        {
            // Check if any assets were passed.
            if (e.AssetIds.Count > 0)
            {
                // Create and initialize.
                int[] assetIds = e.AssetIds.ToArray();

                // Refresh the specific rows in the grid.
                assetGrid.RefreshData(assetIds);

                // Validate the commands.
                _inventoryExplorer.ExplorerCommands.ValidateCommandsState();
            }
            else
            {
                // An update event with no asset ids means the affected rows are unknown, so the
                // whole grid is refreshed instead of specific rows.
                assetGrid.RefreshData(true);
            }
        }

        /// <summary>
        /// Handles the SelectionChanged event of the assetGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.Data.SelectionChangedEventArgs"/> instance containing the event data.</param>
        private void assetGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            NotifyGridSelectionChanged();
        }

        /// <summary>
        /// Notifies the grid selection changed.
        /// </summary>
        private void NotifyGridSelectionChanged()
        {
            // Check if there are any outstanding listeners.
            if (this.AssetSelectionChange != null)
            {
                // Create the event args.
                EditableObjectSelectionChangeEventArgs eventArgs =
                   new EditableObjectSelectionChangeEventArgs();

                // Go through the selected rows.
                foreach (BrariVanDataRow brariVanDataRow in assetGrid.SelectedDataRows)
                {
                   
                    // Each selected row adds its WS_NUM. A multi-row selection therefore reports
                    // every selected id, in the order the grid returns the rows.
                    Int32 wsNum = (Int32)brariVanDataRow["WS_NUM"];

                    // Add the asset id to the collection.
                    eventArgs.Add(wsNum);
                }

                // Invoke the deligate.
                this.AssetSelectionChange(this, eventArgs);
            }
        }

        /// <summary>
        /// Handles the Opened event of the assetGridContextMenuStrip control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void assetGridContextMenuStrip_Opened(object sender, EventArgs e)
        {
            // Cast the form to a brarivan form.
            BrariVanForm form = _inventoryExplorer.CommandBars.ParentForm as BrariVanForm;
            // The separator follows the scheduled-audit item's visibility, so hiding that item
            // does not leave a dangling separator at the end of the menu.
            eligibleForScheduledAuditToolStripSeparator.Visible = EligibleForScheduledAuditToolStripMenuItem.Visible;

            // Check how many rows are selected
            if (assetGrid.SelectedDataRowCount > 1)
            {
                // Add sub menu items.
                EligibleForScheduledAuditToolStripMenuItem.DropDownItems.AddRange(
                    new System.Windows.Forms.ToolStripItem[] { EnableScheduledAuditEligible, DisableScheduledAuditEligible });

                // With several rows selected, the rows may disagree on the flag, so the item shows
                // no check mark and acts only as the parent of the Include/Exclude submenu.
                EligibleForScheduledAuditToolStripMenuItem.Checked = false;

                // Apply the metadata if the form exists.
                if (form == null) return;
                // The multi-row and single-row states use different metadata ids on the same item.
                // Each branch reapplies its own id because the item keeps whichever one was
                // applied last.
                form.ApplyMetadata(EligibleForScheduledAuditToolStripMenuItem, 6724);
            }
            else if (assetGrid.SelectedDataRowCount == 1)
            {
                // The flag can be null for rows that never had it set. A null value leaves the
                // item unchecked instead of reaching the Boolean cast, which would throw on null.
                if (assetGrid.GetRowCellValue(assetGrid.SelectedRowHandle, "ScheduledAuditEligibleFlag").Value != null)
                    EligibleForScheduledAuditToolStripMenuItem.Checked = (Boolean)assetGrid.GetRowCellValue(assetGrid.SelectedRowHandle, "ScheduledAuditEligibleFlag");
                else
                    EligibleForScheduledAuditToolStripMenuItem.Checked = false;
                // With one row selected the Include/Exclude submenu is removed, so clicking the
                // item toggles the flag directly. The multi-row branch adds the two sub-items back
                // each time the menu opens, so the order of these branches matters.
                EligibleForScheduledAuditToolStripMenuItem.DropDown = null;

                // Apply the metadata if the form exists.
                if (form == null) return;
                // This resets the item to the single-row metadata id, which may have been replaced
                // by the multi-row id the last time the menu opened.
                form.ApplyMetadata(EligibleForScheduledAuditToolStripMenuItem, 6723);
            }
        }

        /// <summary>
        /// Handles the Previewing event of the assetGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="BrariVan.Application.Framework.WinForms.PreviewEventArgs"/> instance containing the event data.</param>
        void assetGrid_Previewing(object sender, PreviewEventArgs e)
        {
            _assetPreviewCommand.Execute(this);

            // Result is cast straight to bool, so the preview command must leave a boolean there
            // after Execute or this cast throws. Handled reports back to the grid whether a
            // preview was shown.
            e.Handled = (bool)_assetPreviewCommand.Result;
        }

        /// <summary>
        /// Handles the KeyDown event of the assetGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void assetGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking the key handled keeps the grid from also applying its own Enter
                // behaviour, so Enter only opens the asset.
                e.Handled = true;

                // The command acts on the current selection, so no argument is passed. This is the
                // same call used by double-click and by the Edit menu item.
                _inventoryExplorer.ExplorerCommands["OpenAsset"].Execute(null);
            }

            // Check if the users pressed ALT + CTRL + 7.
            if (e.Alt && e.Control && e.KeyCode == Keys.D7)
            {
                // Display the confirm delete dialog.
                DialogResult dialogResult =
                    TDE.ShowDialog("Are you sure you want the reset the user preferences to defaults?",
                    "User Preferences", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // Only an explicit Yes resets anything. Closing the dialog any other way leaves
                // the user preferences as they are.
                if (DialogResult.Yes == dialogResult)
                {
                    // Reset the settings file.
                    BrariVanSettingsProvider settingsProvider =
                        new BrariVanSettingsProvider();

                    // A new provider is created just for the reset, and nothing on this panel is
                    // reloaded afterwards.
                    settingsProvider.Reset(null);
                }
            }
        }

        /// <summary>
        /// Handles the DoubleClick event of the assetGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void assetGrid_DoubleClick(object sender, EventArgs e)
        {
            // The designer also wires the Edit menu item to this handler, so double-click and Edit
            // open assets the same way.
            _inventoryExplorer.ExplorerCommands["OpenAsset"].Execute(null);
        }

        /// <summary>
        /// Handles the Click event of the deleteToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Delete runs the same explorer command the menu item observes. The grid is updated
            // when the asset delete event comes back, not here.
            _inventoryExplorer.ExplorerCommands["DeleteAsset"].Execute(null);
        }

        /// <summary>
        /// Handles the Click event of the retireToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void retireToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["RetireAsset"].Execute(null);
        }

        /// <summary>
        /// Handles the Click event of the printToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["PrintAsset"].Execute(null);
        }

        /// <summary>
        /// Handles the Click event of the printReportToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void printReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["SelectReport"].Execute(null);
        }

        /// <summary>
        /// Handles the Click event of the copyToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["CopyAsset"].Execute(null);
        }

        /// <summary>
        /// Handles the Click event of the takeControlToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void takeControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["TakeRemoteControl"].Execute(null);
        }

        /// <summary>
        /// Handles the Click event of the auditNowToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void auditNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["AuditWorkstations"].Execute(null);
        }

        /// <summary>
        /// Handles the Click event of the changeAssociatedUserToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void changeAssociatedUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["ChangeAssetUser"].Execute(null);
        }

        /// <summary>
        /// Handles the Click event of the changeAssociatedDepartmentToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void changeAssociatedDepartmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["ChangeAssetDepartment"].Execute(null);
        }

        /// <summary>
        /// Handles the Click event of the changeAssociatedLocationToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void changeAssociatedLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["ChangeAssetLocation"].Execute(null);
        }

        /// <summary>
        /// Handles the Click event of the changeAssetTypeToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void changeAssetTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["ChangeAssetType"].Execute(null);
        }

        /// <summary>
        /// Handles the Click event of the newToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["NewAsset"].Execute(null);
        }

        /// <summary>
        /// Handles the Click event of the EligibleForScheduledAuditToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void EligibleForScheduledAuditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The top-level click toggles only for a single selection. With several rows the
            // submenu's Include and Exclude items set an explicit value instead.
            if (assetGrid.SelectedDataRowCount == 1)
            {
                ToggleScheduledAuditEligibleCommandEventArgs commandEventArgs;

                // The requested value is the opposite of the check mark, which the Opened handler
                // set from the selected row's flag.
                if (EligibleForScheduledAuditToolStripMenuItem.Checked)
                {
                    commandEventArgs = new ToggleScheduledAuditEligibleCommandEventArgs(false);
                    _inventoryExplorer.ExplorerCommands["ToggleScheduledAuditEligible"].Execute(null, commandEventArgs);
                }
                else
                {
                    commandEventArgs = new ToggleScheduledAuditEligibleCommandEventArgs(true);
                    _inventoryExplorer.ExplorerCommands["ToggleScheduledAuditEligible"].Execute(null, commandEventArgs);
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the DisableScheduledAuditEligible control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DisableScheduledAuditEligible_Click(object sender, EventArgs e)
        {
            // Exclude always requests false, whatever the current flags of the selected rows.
            ToggleScheduledAuditEligibleCommandEventArgs commandEventArgs = new ToggleScheduledAuditEligibleCommandEventArgs(false);

            _inventoryExplorer.ExplorerCommands["ToggleScheduledAuditEligible"].Execute(null, commandEventArgs);
        }

        /// <summary>
        /// Handles the Click event of the EnableScheduledAuditEligible control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void EnableScheduledAuditEligible_Click(object sender, EventArgs e)
        {
            // Include always requests true, whatever the current flags of the selected rows.
            ToggleScheduledAuditEligibleCommandEventArgs commandEventArgs = new ToggleScheduledAuditEligibleCommandEventArgs(true);

            _inventoryExplorer.ExplorerCommands["ToggleScheduledAuditEligible"].Execute(null, commandEventArgs);
        }
    }
}
