using System;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Application.Framework.WinForms.Support;
using BrariVan.Application.Framework.WinForms.Support.DataAccess;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Administration;
using BrariVan.Business.Inventory;
using BrariVan.Business.Reporting;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public partial class AssetReconciliationMissingPanel : AssetReconciliationPanel
    {
        private const string DateFormat = "yyyy-MM-dd HH\\:mm\\:ss";

        private int _missingIntervalIndex = -1;

        public AssetReconciliationMissingPanel(BrariVanForm parentBrariVanForm, AssetReconciliationPanelConfiguration panelConfiguration) : base(parentBrariVanForm, panelConfiguration)
        {
            InitializeComponent();
            ReconciliationGrid = missingAssetGrid;
        }

        /// <summary>
        /// -1 means no interval was chosen, and the combo box keeps its default selection.
        /// </summary>
        internal int MissingIntervalIndex
        {
            get
            {
                return _missingIntervalIndex;
            }
            set
            {
                _missingIntervalIndex = value;
            }
        }

        protected override void ConfigureGridColumns(BrariVanGridView gridView)
        {
            // first, go through all columns, make them not editable by the user
            foreach (GridColumn column in gridView.Columns)
            {
                column.OptionsColumn.AllowEdit = false;
            }

            // then make the action column a combo box for the actions (actions are defined in the panel config just like
            // for the extra panel)
            GridColumn actionColumn = gridView.Columns[_panelConfiguration.ActionColumnFieldName];
            actionColumn.Fixed = FixedStyle.Right;
            RepositoryItemGridLookUpEdit actionEditor = new RepositoryItemGridLookUpEdit();

            ConfigureActionEditor(actionEditor, actionColumn, gridView, _panelConfiguration.Actions);
            missingAssetGrid.Grid.RepositoryItems.Add(actionEditor);

            // the asset type ID column should not be editable and should be a combo box if the asset is missing from the
            // inventory altogether. Otherwise, it's an uneditable text box.
            GridColumn assetTypeColumn = gridView.Columns[_panelConfiguration.AssetAssetTypeIdColumnFieldName];
            assetTypeColumn.OptionsColumn.AllowEdit = false;

            // in order to make it editable we also need to add a repository
            RepositoryItemGridLookUpEdit assetTypeEditor = new RepositoryItemGridLookUpEdit();
            AllAssetTypes = BuildIndentedAssetTypeCollection();

            ConfigureAssetTypeEditor(assetTypeEditor, assetTypeColumn, gridView, AllAssetTypes);
            missingAssetGrid.Grid.RepositoryItems.Add(assetTypeEditor);

            // rather than setting this with the designer, it seems a little more efficient to just do it here since
            // it will always be true
            gridView.OptionsBehavior.Editable = true;
            // The editable view raises CellValueChanging through the handler named here.
            missingAssetGrid.ActiveView.CellValueChanging += new CellValueChangedEventHandler(ActiveView_CellValueChanging);

            // fire off the selection changed event when the selection of grid rows changes
            missingAssetGrid.SelectionChanged += new SelectionChangedEventHandler(missingAssetGrid_SelectionChanged);

            // custom draw the group rows of the active view
            missingAssetGrid.ActiveView.CustomDrawGroupRow += new RowObjectCustomDrawEventHandler(gridView_CustomDrawGroupRow);
        }

        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();
        }

        protected override void BindPanelToData()
        {
            // bind the missing date drop-down box to time frame collection
            missingTimeComboBox.DataSource = new MissingTimeFrameCollection();
            missingTimeComboBox.DisplayMember = "Name";
            InitializeGrid();

            base.BindPanelToData();

            // metadata
            ParentBrariVanForm.ApplyMetadata(skipMenuItem, 1341);
            ParentBrariVanForm.ApplyMetadata(ignoreMenuItem, 1342);
            ParentBrariVanForm.ApplyMetadata(removeFromInventoryMenuItem, 1343);
        }

        protected override void PostBindPanelToData()
        {
            // The flag must be set before anything below can raise SelectedIndexChanged, or a
            // reload would be skipped.
            PanelIsLoaded = true;
            SetControlsEnabledAndDisabled();

            // call this last as it's just gravy
            base.PostBindPanelToData();

            // they chose a specific interval? just go with that
            if (_missingIntervalIndex != -1)
            {
                missingTimeComboBox.SelectedIndex = _missingIntervalIndex;
            }
        }

        protected override void AddCustomGrouping()
        {
            // by default we always group by the PreviouslyScanned column
            GridView gridView = ReconciliationGrid.ActiveView;
            GridColumn previouslyScannedColumn = gridView.Columns[_panelConfiguration.PreviouslyScannedColumnFieldName];

            // The column is looked up by the configured field name and may be absent; grouping
            // then is skipped instead of failing.
            if (previouslyScannedColumn != null)
            {
                previouslyScannedColumn.Visible = true;
                // Using the current group count appends this grouping after any grouping that
                // already exists, rather than replacing it.
                previouslyScannedColumn.GroupIndex = gridView.GroupCount;
            }
        }

        public override void Save()
        {
            if (!PanelIsLoaded)
            {
                // don't even do anything if the panel is not loaded (easy)
                return;
            }

            // we're just going to process the delete rows at the end, so lets build up an ID collection
            // of the asset IDs to delete
            IdCollection assetIdsToDelete = new IdCollection();

            // Only data rows are walked (group rows excluded), and the progress bar advances once
            // per row, which requires the parent form to be an AssetReconciliation.
            for (int i = 0, n = ReconciliationGrid.ActiveView.DataRowCount; i < n; ++i)
            {
                ((AssetReconciliation)ParentBrariVanForm).AdvanceProgressBar();
                // Each row's action cell must hold a non-null int, or the unboxing cast throws and
                // the save stops partway, after any ignore rows already processed.
                int actionValue = (int)ReconciliationGrid.GetRowCellValue(i, _panelConfiguration.ActionColumnFieldName);
                ScannedDeviceActionType action = (ScannedDeviceActionType)actionValue;
                int assetId = (int)ReconciliationGrid.GetRowCellValue(i, _panelConfiguration.AssetIdColumnFieldName);

                switch (action)
                {
                    case ScannedDeviceActionType.Skip:
                        // nothing to do
                        break;

                    case ScannedDeviceActionType.Ignore:
                        // add an exempt?
                        _panelConfiguration.ProcessIgnoreMissingAssetRow(ReconciliationGrid, i, ParentBrariVanForm.DBSession);
                        break;

                    case ScannedDeviceActionType.RemoveFromInventory:
                        // just add to a list of asset IDs to delete
                        assetIdsToDelete.Add(assetId);
                        break;
                }
            }

            // if we have any assets to delete, let's do that now
            if (assetIdsToDelete.Count > 0)
            {
                DeleteAssetsFromInventory(assetIdsToDelete);
            }
        }

        private void DeleteAssetsFromInventory(IdCollection assetIdsToDelete)
        {
            using (DeleteAssetDialog deleteAssetDialog = new DeleteAssetDialog(assetIdsToDelete, ParentBrariVanForm.DBSession))
            {
                deleteAssetDialog.ShowDialog();
            }
        }

        /// <summary>
        /// This throws if the combo box has no selected item.
        /// </summary>
        private DateTime MissingDate
        {
            get
            {
                MissingTimeFrame selectedTimeFrame = (MissingTimeFrame)missingTimeComboBox.SelectedItem;
                return selectedTimeFrame.MissingDate;
            }
        }

        /**********************
         * Grid View Methods  *
         **********************/

        private void missingTimeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The grid filter string from the panel configuration receives the selected cutoff
            // date in place of {0}, formatted as, for example, "2024-03-05 14:07:09". The colons
            // are escaped so the current culture's time separator can never replace them.
            missingAssetGrid.ActiveViewDefinition.Filter = String.Format(_panelConfiguration.GridFilterString,
                ((MissingTimeFrame)missingTimeComboBox.SelectedItem).MissingDate.ToString(DateFormat));

            // don't reload if grid isn't loaded yet
            if (PanelIsLoaded)
            {
                Reload();
            }
        }

        private void missingAssetGrid_Previewing(object sender, PreviewEventArgs e)
        {
            // A preview is offered only when exactly one data row is selected; a negative handle
            // means a group row, which has no asset ID.
            if (ReconciliationGrid.SelectedDataRowCount == 1 && ReconciliationGrid.SelectedRowHandle > -1)
            {
                DialectIndependentObject assetId = ReconciliationGrid.GetRowCellValue(ReconciliationGrid.SelectedRowHandle, _panelConfiguration.AssetIdColumnFieldName);

                if ((object)assetId != null)
                {
                    int iAssetId = (int)assetId;
                    AssetReconciliationAssetPreviewCommand previewCommand = new AssetReconciliationAssetPreviewCommand();

                    string whereClause = String.Format("{{WORKSTAT.WS_NUM}} = {0}", iAssetId);

                    previewCommand.Execute(null, new AssetReconciliationReportCommandEventArgs(
                        ReconciliationGrid, _panelConfiguration.GridPreviewReportKey, whereClause));

                    // Handled is left false only after this panel has run its own preview command;
                    // every other case marks the event handled so no preview is shown.
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        private void skipMenuItem_Click(object sender, EventArgs e)
        {
            UpdateActionOfSelectedGridRows(ScannedDeviceActionType.Skip);
        }

        private void ignoreMenuItem_Click(object sender, EventArgs e)
        {
            UpdateActionOfSelectedGridRows(ScannedDeviceActionType.Ignore);
        }

        private void removeFromInventoryMenuItem_Click(object sender, EventArgs e)
        {
            UpdateActionOfSelectedGridRows(ScannedDeviceActionType.RemoveFromInventory);
        }

        private void missingAssetGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SetControlsEnabledAndDisabled();
        }

        /// <summary>
        /// The context menu actions apply to the selected rows, so each is enabled only while at
        /// least one data row is selected.
        /// </summary>
        private void SetControlsEnabledAndDisabled()
        {
            skipMenuItem.Enabled = (ReconciliationGrid.SelectedDataRowCount > 0);
            ignoreMenuItem.Enabled = (ReconciliationGrid.SelectedDataRowCount > 0);
            removeFromInventoryMenuItem.Enabled = (ReconciliationGrid.SelectedDataRowCount > 0);
        }
    }
}
