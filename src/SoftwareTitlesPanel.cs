/*
 * Shows the software titles of the form's asset in a grid and lets the user open a title or assign
 * or revoke its license for this asset. The grid events and the buttons and menu items wired in
 * InitializeComponent all funnel into the same private operations. Binding runs in order:
 * PreBindPanelToData fetches the commands from TDE.Integration, BindPanelToData filters the grid
 * to the asset, and PostBindPanelToData loads the grid and sets enabled state. Each selection
 * change refreshes the cached SelectedTitleId and the enabled state of the three commands. Assign
 * and revoke open a DB session, load the selected title, check its lock state, run the command,
 * and save and refresh only on a true result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public partial class SoftwareTitlesPanel : BrariVanPanel
    {
        #region Constants
        /// <summary>
        /// Read as a bool from the selected row to decide whether assign or revoke is enabled.
        /// </summary>
        private const string IsLicensedColumnFieldName = "IsLicensed";
        private const string TitleIdColumnFieldName = "TitleId";
        /// <summary>
        /// Format for the grid filter; for an asset with Id 42 it yields "(WS_NUM = 42)".
        /// </summary>
        private const string AssetsWithFileFilter = "(WS_NUM = {0})";
        /// <summary>
        /// Sentinel stored in SelectedTitleId whenever the grid does not have exactly one row
        /// selected.
        /// </summary>
        private const int NoTitleSelectedId = -1;
        /// <summary>
        /// The ids below are localizer label keys for the lock warning dialog, one title
        /// and one text each for revoke and assign.
        /// </summary>
        private const int SoftwareTitleLockedForRevokeDialogTitle = 4755;
        private const int SoftwareTitleLockedForRevokeDialogText = 4756;
        private const int SoftwareTitleLockedForAssignDialogTitle = 4757;
        private const int SoftwareTitleLockedForAssignDialogText = 4758;

        #endregion

        #region Fields
        /// <summary>
        /// Reapplied to the active view in PostBindPanelToData after FinalizeGrid and before
        /// InitializeGrid.
        /// </summary>
        private static readonly string GridTableName = "vAsset$SoftwareTitle";
        /// <summary>
        /// Set at post-bind as the inverse of the parent form's ReadOnly; while false, assign and
        /// revoke stay disabled.
        /// </summary>
        private bool _isAuthorizedToEdit;
        private ApplicationCommand _openTitleCommand;
        private ApplicationCommand _assignLicenseCommand;
        private ApplicationCommand _revokeLicenseCommand;
        /// <summary>
        /// Kept current by SetControlsEnabledAndDisabled and read by the open, assign and revoke
        /// operations.
        /// </summary>
        private int _selectedTitleId = NoTitleSelectedId;

        #endregion

        #region Properties
        private Asset Asset
        {
            // Direct cast, so a form whose editable object is not an Asset throws
            // InvalidCastException here.
            get { return (Asset)_parentBrariVanForm.EditableObject; }
        }

        private int SelectedTitleId
        {
            get { return _selectedTitleId; }
            set { _selectedTitleId = value; }
        }
        #endregion

        #region EventHandlers
        #region Buttons
        private void assignButton_Click(object sender, EventArgs e)
        {
            AssignSelectedTitle();
        }

        private void revokeButton_Click(object sender, EventArgs e)
        {
            RevokeSelectedTitle();
        }
        #endregion
        #region Grid
        private void titlesGrid_DoubleClick(object sender, EventArgs e)
        {
            OpenSelectedTitle();
        }

        private void titlesGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the selected title; Handled stops the grid from processing the key
            // further.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                OpenSelectedTitle();
            }
        }

        private void titlesGrid_SelectedRowChanged(object sender, RowChangedEventArgs e)
        {
            SetControlsEnabledAndDisabled();
        }
        #endregion
        #endregion

        #region Constructors
        public SoftwareTitlesPanel(BrariVanForm parentBrariVanForm) : base(parentBrariVanForm)
        {
            InitializeComponent();
            // Runs after InitializeComponent because the menu items must already exist.
            SetContextMenuMetaDataIds();
        }
        #endregion

        #region Methods
        #region Panel
        public void Dispose()
        {
            base.Dispose();
        }

        private void SetContextMenuMetaDataIds()
        {
            base.SetMetadataId(this.openTitleMenuItem, 3220);
            base.SetMetadataId(this.assignLicenseMenuItem, 3221);
            base.SetMetadataId(this.revokeLicenseMenuItem, 3222);
        }

        protected override void PreBindPanelToData()
        {
            // Commands are fetched before binding so that the SetControlsEnabledAndDisabled call
            // in PostBindPanelToData can see them.
            SetupCommands();
        }

        protected override void BindPanelToData()
        {
            // Limits the grid to rows whose WS_NUM equals the asset's id.
            titlesGrid.ActiveViewDefinition.Filter = string.Format(AssetsWithFileFilter, Asset.Id);
        }

        protected override void PostBindPanelToData()
        {
            // The read-only check must come before SetControlsEnabledAndDisabled, which uses it to
            // gate assign and revoke.
            _isAuthorizedToEdit = !ParentBrariVanForm.ReadOnly;
            titlesGrid.FinalizeGrid();
            titlesGrid.ActiveViewDefinition.TableName = GridTableName;
            titlesGrid.InitializeGrid(TDE.Credentials);
            SetControlsEnabledAndDisabled();
        }
        #endregion

        #region Logic
        #region Buttons
        private void AssignSelectedTitle()
        {
            ExecuteAssignRevokeLicense(_assignLicenseCommand);
        }

        private void RevokeSelectedTitle()
        {
            ExecuteAssignRevokeLicense(_revokeLicenseCommand);
        }

        private void ExecuteAssignRevokeLicense(ApplicationCommand cmd)
        {
            // Does nothing unless exactly one row was selected at the last selection change.
            if (SelectedTitleId != NoTitleSelectedId)
            {
                using (WaitCursor waitCursor = new WaitCursor())
                {
                    // A fresh session is opened for each operation and is closed in the finally
                    // block if still open, including on the early return.
                    DBSession session = DBSession.OpenNew(TDE.Credentials);
                    try
                    {
                        SoftwareTitle title = GetSelectedTitle(session);

                        // If title was not locked then exit the function immediately.
                        if (!title.WasLocked)
                        {
                            // Compares by reference to pick the revoke or assign label keys for
                            // the warning.
                            bool isRevokeCommand = (cmd == _revokeLicenseCommand);

                            // The localized text is a format string that receives title.LockedBy
                            // as {0}.
                            TDE.ShowDialog(
                                string.Format(InventoryAddIn.Instance.Localizer.GetLabelLocalized(isRevokeCommand ?
                                    SoftwareTitleLockedForRevokeDialogText : SoftwareTitleLockedForAssignDialogText),
                                title.LockedBy),
                                    InventoryAddIn.Instance.Localizer.GetLabelLocalized(isRevokeCommand ?
                                        SoftwareTitleLockedForRevokeDialogTitle : SoftwareTitleLockedForAssignDialogTitle),
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            return; // Exit the function before assigning or revoking the license
                        }

                        // Assign or revoke the license.
                        AssignRevokeLicenseCommandArgs assignRevokeLicenseCommandArgs = new AssignRevokeLicenseCommandArgs();
                        assignRevokeLicenseCommandArgs.DbSession = session;
                        assignRevokeLicenseCommandArgs.Title = title;
                        assignRevokeLicenseCommandArgs.AssetIds = new int[] { Asset.Id };
                        // Replaces the grid that SetupCommands stored in Data with the
                        // assign/revoke arguments for this call.
                        cmd.Data = assignRevokeLicenseCommandArgs;
                        cmd.Execute(this);

                        // If the result is true, refresh the grid data.
                        object result = cmd.Result;
                        // On a null or false result nothing is saved and the grid is left as it
                        // is.
                        if (result != null && (bool)result)
                        {
                            session.SaveChanges();
                            // Only the selected title's row is refreshed, and the enabled state is
                            // recomputed from the new row values.
                            int[] titleIdsToRefresh = { SelectedTitleId };
                            titlesGrid.RefreshData(titleIdsToRefresh);

                            SetControlsEnabledAndDisabled();
                        }

                    }
                    finally
                    {
                        if (session.IsOpen)
                        {
                            session.Close();
                        }
                    }
                }// End-Using-WaitCursor
            }// End-If
        }
        #endregion
        #region Grid
        private void OpenSelectedTitle()
        {
            // Looks the command up again on each call; without one the action does nothing.
            ApplicationCommand cmd = TDE.Integration.OpenSoftwareTitleCommand;
            if (cmd == null)
            {
                return;
            }
            // Passes the single cached id, which is the -1 sentinel when no single row is
            // selected.
            cmd.ArgumentList = new List<int>(1);
            cmd.ArgumentList.Add(SelectedTitleId);

            cmd.Execute(this);
        }

        #endregion
        #region Database Access
        private SoftwareTitle GetSelectedTitle(DBSession session)
        {
            // Exits the function if there is not a selected Title on the grid.
            if (SelectedTitleId == NoTitleSelectedId)
            {
                return null;
            }

            SoftwareTitle title;
            // The connected session is disposed when the lookup ends; the caller's session stays
            // open for saving.
            using (DBSession newSession = session.Connect())
            {
                using (SoftwareLicensing softwareLicensing =
                    SoftwareLicensingFactory.GetInstance(TDE.Credentials))
                {
                    // The licensing instance is created per call and disposed right after the
                    // lookup.
                    title = softwareLicensing.GetSoftwareTitle(newSession, SelectedTitleId, true);
                }
            }

            return title;
        }

        private bool UnlockSoftwareTitle(DBSession dbSession,
            SoftwareTitle title)
        {
            bool isUnlocked;

            // Reuses the parameter name for the connected session, which is disposed at the end of
            // the using block.
            using (dbSession = dbSession.Connect())
            {
                using (SoftwareLicensing softwareLicensing =
                    SoftwareLicensingFactory.GetInstance(TDE.Credentials))
                {
                    isUnlocked = softwareLicensing.UnlockSoftwareTitle(dbSession, title);
                }
            }

            return isUnlocked;
        }
        #endregion
        #region State
        private void SetControlsEnabledAndDisabled()
        {
            // The cached id is refreshed first so that later reads in the open, assign and revoke
            // paths see the current row.
            this.SelectedTitleId = GetSelectedTitleId();

            //
            // Disable if it has no valid command
            //
            if (_openTitleCommand != null)
            {
                // Opening requires exactly one selected row.
                _openTitleCommand.Enabled = (titlesGrid.SelectedRowCount == 1);
            }

            //
            // Disable if not authorized to edit
            // Disable if it has no valid command
            //
            if (_assignLicenseCommand != null && _revokeLicenseCommand != null)
            {
                bool isSelectedTitleLicensed;

                // The early return leaves both license commands disabled when editing is not
                // allowed or the selection is not a single row.
                if (!_isAuthorizedToEdit || titlesGrid.SelectedRowCount != 1)
                {
                    _assignLicenseCommand.Enabled = false;
                    _revokeLicenseCommand.Enabled = false;
                    return;
                }

                // The cast expects the column to hold a non-null bool. For example, true disables
                // assign and enables revoke.
                isSelectedTitleLicensed = (bool)titlesGrid.SelectedValue(IsLicensedColumnFieldName);
                _assignLicenseCommand.Enabled = !isSelectedTitleLicensed;
                _revokeLicenseCommand.Enabled = isSelectedTitleLicensed;
            }
        }

        #endregion

        #region Miscellaneous
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Detaches every handler wired in the designer so the controls no longer call back
            // into this panel.
            base.OnHandleDestroyed(e);

            // EventHandler cleanup
            this.revokeButton.Click -= revokeButton_Click;
            this.assignButton.Click -= assignButton_Click;
            this.openTitleMenuItem.Click -= titlesGrid_DoubleClick;
            this.assignLicenseMenuItem.Click -= assignButton_Click;
            this.revokeLicenseMenuItem.Click -= revokeButton_Click;

            titlesGrid.DoubleClick -= titlesGrid_DoubleClick;
            titlesGrid.KeyDown -= titlesGrid_KeyDown;
            titlesGrid.SelectedRowChanged -= titlesGrid_SelectedRowChanged;

            // Cleanup menu
            gridContextMenuStrip.Items.Clear();

            // Grid cleanup
            titlesGrid.MetadataIds.Clear();
            titlesGrid.ViewDefinitions.Clear();
            titlesGrid.ContextMenuStrip = null;
            titlesGrid.Dispose();
            // After this point no method in this class may touch the grid, as the field is null.
            titlesGrid = null;
        }
        #endregion

        #region Setup
        private void SetupCommands()
        {
            //
            // Initialize and wire up Open Title command
            //
            _openTitleCommand = TDE.Integration.OpenSoftwareTitleCommand;
            if (_openTitleCommand != null)
            {
                // Each command starts with the grid as its Data; for assign and revoke,
                // ExecuteAssignRevokeLicense later overwrites it per call.
                _openTitleCommand.Data = titlesGrid;
                CommandObserver openSoftwareTitleCommandObserver
                    = new CommandObserver(_openTitleCommand);
                openSoftwareTitleCommandObserver.Add(openTitleMenuItem);
            }
            else
            {
                // Without the command, the menu item is disabled directly instead of being handed
                // to an observer.
                openTitleMenuItem.Enabled = false;
            }

            //
            // Initialize and wire up Assign License command
            //
            _assignLicenseCommand = TDE.Integration.AssignLicenseCommand;
            if (_assignLicenseCommand != null)
            {
                _assignLicenseCommand.Data = titlesGrid;
                CommandObserver assignLicenseCommandObserver
                    = new CommandObserver(_assignLicenseCommand);
                assignLicenseCommandObserver.Add(assignButton);
                assignLicenseCommandObserver.Add(assignLicenseMenuItem);
            }
            else
            {
                // Both entry points for assigning are disabled together when the integration
                // provides no command.
                assignButton.Enabled = false;
                assignLicenseMenuItem.Enabled = false;
            }

            //
            // Initialize and wire up Revoke License command
            //
            _revokeLicenseCommand = TDE.Integration.RevokeLicenseCommand;
            if (_revokeLicenseCommand != null)
            {
                _revokeLicenseCommand.Data = titlesGrid;
                CommandObserver revokeLicenseCommandObserver
                    = new CommandObserver(_revokeLicenseCommand);
                revokeLicenseCommandObserver.Add(revokeButton);
                revokeLicenseCommandObserver.Add(revokeLicenseMenuItem);
            }
            else
            {
                // Both entry points for revoking are disabled together when the integration
                // provides no command.
                revokeButton.Enabled = false;
                revokeLicenseMenuItem.Enabled = false;
            }
        }
        #endregion

        #region UI Helper
        private int GetSelectedTitleId()
        {
            int selectedTitleId = NoTitleSelectedId;

            // Zero or several selected rows give the sentinel; otherwise the title id is read from
            // the row and cast to int.
            if (titlesGrid.SelectedRowCount == 1)
            {
                selectedTitleId = (int)titlesGrid.SelectedValue(TitleIdColumnFieldName);
            }

            return selectedTitleId;
        }
        #endregion
        #endregion
        #endregion

    }
}
