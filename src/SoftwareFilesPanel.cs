/*
 * Shows the software files recorded for the asset that the parent form is editing, in a grid
 * filtered to that asset's id. From the grid the user can edit a file, change its categorization,
 * associate it with a title, license or unlicense it, and list other assets that have the same
 * file. The base class's bind sequence drives setup: PreBindPanelToData creates the commands,
 * BindPanelToData sets the filter and fills the view combo box (whose selection change rebuilds
 * the grid), and PostBindPanelToData settles edit rights and enables controls. Each command is
 * tied through a CommandObserver to a grid menu item and a button or button-menu item, so setting
 * one Enabled flag covers both. Data changes go through the inventory module's service on a DB
 * session and end with a grid refresh.
 */
#region Using Directives
using System;
using System.Windows.Forms;

using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.Licensing;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Framework.ErrorHandling;

using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;

using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

#endregion

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// WorkstationSoftwareList panel class. Display the list of software installed on 
    /// the asset.
    /// </summary>
    public class SoftwareFilesPanel : BrariVanPanel
    {
        #region | Constants |

        /// <summary>
        /// Primary key column of the grid view (marked IsPrimaryKey in the designer view
        /// definition); its values are matched against Asset.Files ids and sent to the license
        /// service.
        /// </summary>
        private const string AuditedFileIdFieldName = "WSSOFTWARE_ID";
        /// <summary>
        /// Column read as the installed file id when editing, changing state or associating a
        /// title.
        /// </summary>
        private const string SoftwareIdFieldName = "SOFTWAREID";
        /// <summary>
        /// Holds the row's current categorization as an int; SetControlsEnabledAndDisabled compares
        /// it with SoftwareCategorization values to disable the command for the state the row
        /// already has.
        /// </summary>
        private const string SoftwareTypeCodeIdFieldName = "SoftwareTypeCodeId";
        private const string FileSizeFieldName = "FileSize";

        /// <summary>
        /// Composite format for the grid filter; {0} receives the asset id, so asset 42 gives
        /// "(WS_NUM = 42)".
        /// </summary>
        private const string AssetsWithFileFilter = "(WS_NUM = {0})";

        /// <summary>
        /// Property of each SoftwareViewTableName entry that the combo box shows as its text.
        /// </summary>
        private const string SoftwareViewTableNameDisplayMemberName = "Name";
        /// <summary>
        /// Column holding the associated title name; a non-empty value counts as already
        /// associated, and the column is hidden from the grid when the license item is not
        /// licensed.
        /// </summary>
        private const string SoftwareTitleFieldName = "SoftwareTitleName";

        #endregion

        #region | Fields |

        /// <summary>
        /// True when the parent form is not read-only. It is set in PostBindPanelToData and stays
        /// false until then, so any enable pass that runs earlier leaves every edit action
        /// disabled.
        /// </summary>
        private bool _isAuthorizedToEdit;

        /// <summary>
        /// Maps each command name to the observer that links the command to its menu items and
        /// buttons; disposed along with the panel.
        /// </summary>
        private CommandObserverCollection _commandObservers;
        private BasicCommand _changeStateToAlertCommand;
        private BasicCommand _changeStateToExcludedCommand;
        private BasicCommand _changeStateToManagedCommand;
        private BasicCommand _changeStateToUnidentifiedCommand;
        private BasicCommand _editFileCommand;
        /// <summary>
        /// Command supplied by the inventory module; AssociateFileWithTitle sets its Data to the
        /// ids to process before executing it.
        /// </summary>
        private AssociateFileWithTitleCommand _associateFileWithTitleCommand;
        #endregion

        #region | Properties |

        /// <summary>
        /// Casts the parent form's editable object to Asset; if the form edits another type, the
        /// cast throws InvalidCastException.
        /// </summary>
        private Asset Asset
        {
            get
            {
                return (Asset)_parentBrariVanForm.EditableObject;
            }
        }

        #endregion
    
        #region | Constructor |

        /// <summary>
        /// InitializeComponent must run first, because the two calls after it read controls that it
        /// creates.
        /// </summary>
        public SoftwareFilesPanel(BrariVanForm parentBrariVanForm) : base(parentBrariVanForm)
        {
            InitializeComponent();

            SetContextMenuMetaDataIds();

            VerifySlamLicense();
        }

        /// <summary>
        /// Exactly one control pair is hidden. When software license management is licensed, the
        /// License/UnLicense menu items are hidden and the association controls stay; otherwise the
        /// association button and menu item are hidden and License/UnLicense stay.
        /// </summary>
        private void VerifySlamLicense()
        {
            if (TDE.Licensing.IsItemLicensed(LicenseItemName.SoftwareLicenseManagement))
            {
                licenseToolStripMenuItem.Visible = false;
                unlicenseToolStripMenuItem.Visible = false;
                return;
            }

            associateButton.Visible = false;
            gridAssociateMenuItem.Visible = false;
        }

        /// <summary>
        /// Change button context menu and grid context menu's items can act as 
        /// buttons as well as menu item.
        /// </summary>
        private void SetContextMenuMetaDataIds()
        {
            // Each Change-button menu item gets the same id as its grid counterpart, repeating the
            // ids the designer assigns, so both entries of a pair share their metadata.
            SetMetadataId(changeButtonAlertMenuItem, 273);
            SetMetadataId(changeButtonExcludedMenuItem, 274);
            SetMetadataId(changeButtonManagedMenuItem, 275);
            SetMetadataId(changeButtonUnidentifiedMenuItem, 276);

            SetMetadataId(gridAlertMenuItem, 273);
            SetMetadataId(gridExcludedMenuItem, 274);
            SetMetadataId(gridManagedMenuItem, 275);
            SetMetadataId(gridUnidentifiedMenuItem, 276);

            // Association, edit and show-assets exist only in the grid menu, so each has its own
            // id.
            SetMetadataId(gridAssociateMenuItem, 277);
            SetMetadataId(gridEditSoftwareItemMenuItem, 271);
            SetMetadataId(gridShowAssetsMenuItem, 272);
        }

        /// <summary>
        /// Method used to set up the necessary things to bind the panel to the data
        /// </summary>
        protected override void PreBindPanelToData()
        {
            // The commands must exist before any enable pass runs, because
            // SetControlsEnabledAndDisabled sets their Enabled without null checks.
            SetupCommands();
        }

        /// <summary>
        /// Method used to bind the panel to data
        /// </summary>
        protected override void BindPanelToData()
        {
            // Restricts the grid to rows whose WS_NUM equals the current asset's id.
            softwareFilesGrid.ActiveViewDefinition.Filter = string.Format(AssetsWithFileFilter, Asset.Id.ToString());

            viewFilterComboBox.DisplayMember = SoftwareViewTableNameDisplayMemberName;

            // Restores the view key that ChangeFileViewFilter saved last time;
            // FindSoftwareViewTableName maps the key back to a list entry.
            SoftwareViewTableName lastActiveView = SoftwareViewTableName.FindSoftwareViewTableName(SoftwarePanelSettings.Default.LastActiveFileView);

            // DataSource is set before SelectedItem so the restored entry can be chosen from the
            // list. A change of selection raises SelectedIndexChanged, which runs
            // ChangeFileViewFilter and builds the grid for that view.
            viewFilterComboBox.DataSource = SoftwareViewTableName.SoftwareFilesFilterViewList;
            viewFilterComboBox.SelectedItem = lastActiveView;
        }

        /// <summary>
        /// Method used to perform work after the panel has been bound to data
        /// </summary>
        protected override void PostBindPanelToData()
        {
            // A read-only parent form disables every editing command for the life of this binding.
            _isAuthorizedToEdit = ParentBrariVanForm.ReadOnly == false;
            SetControlsEnabledAndDisabled();
        }

        /// <summary>
        /// Setup the commands
        /// </summary>
        private void SetupCommands()
        {
            // A fresh collection is built each time setup runs.
            _commandObservers = new CommandObserverCollection();

            //
            // Setup ChangeStateToAlert Command
            //
            _changeStateToAlertCommand = new BasicCommand("ChangeStateToAlert");
            // One observer per command holds both the grid menu item and the Change-button menu
            // item, so a single Enabled change applies to both places.
            CommandObserver observer = new CommandObserver(_changeStateToAlertCommand);
            observer.Add(gridAlertMenuItem);
            observer.Add(changeButtonAlertMenuItem);
            _commandObservers.Add(_changeStateToAlertCommand.Name, observer);

            //
            // Setup ChangeStateToExcluded Command
            //
            _changeStateToExcludedCommand = new BasicCommand("ChangeStateToExclude");
            observer = new CommandObserver(_changeStateToExcludedCommand);
            observer.Add(gridExcludedMenuItem);
            observer.Add(changeButtonExcludedMenuItem);
            _commandObservers.Add(_changeStateToExcludedCommand.Name, observer);

            //
            // Setup ChangeStateToManaged Command
            //
            _changeStateToManagedCommand = new BasicCommand("ChangeStateToManaged");
            observer = new CommandObserver(_changeStateToManagedCommand);
            observer.Add(gridManagedMenuItem);
            observer.Add(changeButtonManagedMenuItem);
            _commandObservers.Add(_changeStateToManagedCommand.Name, observer);

            //
            // Setup ChangeStateToUnified Command
            //
            _changeStateToUnidentifiedCommand = new BasicCommand("ChangeStateToUnified");
            observer = new CommandObserver(_changeStateToUnidentifiedCommand);
            observer.Add(gridUnidentifiedMenuItem);
            observer.Add(changeButtonUnidentifiedMenuItem);
            _commandObservers.Add(_changeStateToUnidentifiedCommand.Name, observer);

            //
            // Setup EditFile Command
            //
            _editFileCommand = new BasicCommand("EditFile");
            // The edit command is shared by the grid menu item and the Edit button;
            // SetControlsEnabledAndDisabled enables it only for a single selected row on an
            // editable form.
            observer = new CommandObserver(_editFileCommand);
            observer.Add(gridEditSoftwareItemMenuItem);
            observer.Add(editButton);
            _commandObservers.Add(_editFileCommand.Name, observer);

            // Unlike the other commands, this one comes from the inventory module and gets its
            // name set afterwards; that name keys its observer in the collection.
            _associateFileWithTitleCommand = new AssociateFileWithTitleCommand(InventoryAddIn.Instance.InventoryModule);
            _associateFileWithTitleCommand.Name = "AssociateFileWithTitle";
            observer = new CommandObserver(_associateFileWithTitleCommand);
            if (gridAssociateMenuItem != null)
                observer.Add(gridAssociateMenuItem);
            if (associateButton != null)
                observer.Add(associateButton);
            _commandObservers.Add(_associateFileWithTitleCommand.Name, observer);
        }

        /// <summary>
        /// Dispose the panel
        /// </summary>
        public void Dispose()
        {
            // Disposes the base first, then the observers and commands so their event handlers are
            // released, then the grid. The null checks let this run even when SetupCommands never
            // ran.
            base.Dispose();
            // Clean up all event handlers.
            if (_commandObservers != null) _commandObservers.Dispose();
            if (_changeStateToAlertCommand != null) _changeStateToAlertCommand.Dispose();
            if (_changeStateToExcludedCommand != null) _changeStateToExcludedCommand.Dispose();
            if (_changeStateToManagedCommand != null) _changeStateToManagedCommand.Dispose();
            if (_changeStateToUnidentifiedCommand != null) _changeStateToUnidentifiedCommand.Dispose();
            if (_editFileCommand != null) _editFileCommand.Dispose();
            if (_associateFileWithTitleCommand != null) _associateFileWithTitleCommand.Dispose();

            if (softwareFilesGrid != null)
            {
                softwareFilesGrid.Dispose();
                softwareFilesGrid = null;
            }
        }

        #endregion

        #region | Protected/Private Methods |

        /// <summary>
        /// Does nothing on a read-only form or when no data row is active. It loads the file by its
        /// SOFTWAREID on a new session, detaches it, shows the edit dialog, and refreshes the grid
        /// only when the dialog returns OK.
        /// </summary>
        private void EditSelectedFile()
        {
            if (ParentBrariVanForm.ReadOnly)
                return;

            if (softwareFilesGrid.IsDataRowActive)
            {
                try
                {
                    int installedFileId;

                    using (WaitCursor waitCursor = new WaitCursor())
                    {
                        // The direct cast assumes the cell holds a non-null int; otherwise it
                        // throws, and the catch below wraps the exception.
                        installedFileId = (int)softwareFilesGrid.SelectedValue(SoftwareIdFieldName);

                        // The session opens with the framework credentials, and the finally block
                        // closes it even when Connect, GetFile or the dialog throws.
                        DBSession dbSession = DBSession.OpenNew(Application.Framework.AOM.TDE.Credentials);
                        try
                        {
                            using (dbSession = dbSession.Connect())
                            {
                                var currentFile = InventoryAddIn.Instance.InventoryModule.Service.GetFile(dbSession, installedFileId);

                                // The file is detached from this session before the dialog
                                // receives it.
                                dbSession.Detach(currentFile);

                                using (InstalledFileDialog softwareDialog = new InstalledFileDialog(currentFile, EditableObjectChangeType.Update))
                                {
                                    DialogResult dialogResult = softwareDialog.ShowDialog();

                                    if (dialogResult == DialogResult.OK)
                                    {
                                        // Reloads the grid so the edited values appear; a
                                        // cancelled dialog leaves the grid unchanged.
                                        softwareFilesGrid.RefreshData(true);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            dbSession.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in loading or editing is rethrown as an
                    // ApplicationErrorException carrying the OpenInstalledFile code.
                    throw new ApplicationErrorException(ex, (ErrorCode)InventoryModuleErrorCode.OpenInstalledFile);
                }
            }
        }

        /// <summary>
        /// Sets one categorization on every selected row's file. It returns early on an empty
        /// selection, collects each row's SOFTWAREID, loads all the files in one call, persists
        /// only those whose categorization differs, saves once and refreshes. For example, with
        /// three rows selected, one of them already Managed, choosing Managed persists two files.
        /// </summary>
        private void ChangeFileState(BrariVanDataRow[] selectedRows, SoftwareCategorization softwareCategorization)
        {
            if (selectedRows.Length <= 0) return;

            try
            {
                using (WaitCursor waitCursor = new WaitCursor())
                {
                    //
                    // build an id list
                    //
                    IdCollection filesIds = new IdCollection();
                    foreach (var dataRow in selectedRows)
                    {
                        // A null or non-int cell makes this cast throw, and the exception is
                        // wrapped with the ChangeInstalledFileState code.
                        int filId = (int)dataRow[SoftwareIdFieldName];
                        filesIds.Add(filId);
                    }

                    //
                    // Get list of files.
                    //
                    DBSession dbSession = DBSession.OpenNew(Application.Framework.AOM.TDE.Credentials);
                    try
                    {
                        using (dbSession = dbSession.Connect())
                        {
                            var files = InventoryAddIn.Instance.InventoryModule.Service.GetFiles(dbSession, filesIds);
                            foreach (var file in files)
                            {
                                // Files already in the target state are skipped, so they are not
                                // persisted again.
                                if (file.SoftwareCategorization != softwareCategorization)
                                {
                                    file.SoftwareCategorization = softwareCategorization;
                                    InventoryAddIn.Instance.InventoryModule.Service.PersistFile(dbSession, file);
                                }
                            }
                            // A single SaveChanges after the loop commits every file persisted
                            // above.
                            dbSession.SaveChanges();
                        }
                    }
                    finally
                    {
                        dbSession.Close();
                    }

                    // The refresh runs after the session has closed, so the grid shows the saved
                    // states.
                    softwareFilesGrid.RefreshData(true);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationErrorException(ex, (ErrorCode)InventoryModuleErrorCode.ChangeInstalledFileState);
            }
        }

        /// <summary>
        /// Acts only when the selected row has a SOFTWAREID column with a non-null value. It wraps
        /// that one id in an IdCollection as the command's Data and executes the command with this
        /// panel. It then refreshes just that row, puts back the focused row handle saved before
        /// the refresh, and recomputes the command's Enabled so a file that now has a title
        /// disables it.
        /// </summary>
        private void AssociateFileWithTitle()
        {
            if (softwareFilesGrid.SelectedDataRow.Table.Columns.Contains(SoftwareIdFieldName))
            {
                int? id = softwareFilesGrid.SelectedDataRow[SoftwareIdFieldName].AsIntNullable;

                if (id != null)
                {
                    IdCollection idsToProcess = new IdCollection();
                    idsToProcess.Add(id.Value);

                    _associateFileWithTitleCommand.Data = idsToProcess;

                    _associateFileWithTitleCommand.Execute(this);

                    // The focus handle is captured before the refresh and restored afterwards, so
                    // the user keeps the same row position.
                    int oldFocusedRowHandle = ((ColumnView)softwareFilesGrid.ActiveView).FocusedRowHandle;

                    softwareFilesGrid.RefreshData(id);
                    ((ColumnView)softwareFilesGrid.ActiveView).FocusedRowHandle = oldFocusedRowHandle;

                    SetAssociateFileWithTitleCommandEnableState();
                }
            }
        }

        /// <summary>
        /// True only when exactly one row is selected, the title column is present, and its value
        /// is non-empty. With several rows, or with the column hidden from the key fields, it
        /// reports false.
        /// </summary>
        private bool IsSoftwareFileAlreadyAssociatedWithTitle()
        {
            if (softwareFilesGrid.SelectedRowCount != 1)
            {
                return false;
            }

            if (softwareFilesGrid.SelectedDataRow.Table.Columns.Contains(SoftwareTitleFieldName))
            {
                // Determine if there is a title associated with the selected row
                string title = softwareFilesGrid.SelectedDataRow[SoftwareTitleFieldName].AsString;
                if (!string.IsNullOrEmpty(title))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The grid is finalized before its table name, view key and metadata key are swapped, and
        /// it is initialized only after the swap, so every change of definition falls between those
        /// two calls. The enable state is then recomputed for the new rows, and the view key is
        /// saved so BindPanelToData can restore it.
        /// </summary>
        private void ChangeFileViewFilter()
        {
            try
            {
                //
                // Finalize grid if initialized.
                //
                softwareFilesGrid.FinalizeGrid();

                //
                // Update TableName and ViewKey
                //
                softwareFilesGrid.ActiveViewDefinition.TableName = ((SoftwareViewTableName)viewFilterComboBox.SelectedItem).GridTableName;
                softwareFilesGrid.ViewKey = ((SoftwareViewTableName)viewFilterComboBox.SelectedItem).ViewKey;
                softwareFilesGrid.ActiveViewDefinition.MetaDataKey = ((SoftwareViewTableName)viewFilterComboBox.SelectedItem).MetaDataKey;

                // Runs before InitializeGrid so that the hidden-field and key-field lists already
                // hold the title column's state when the grid is built.
                HideSlamColumnIfSlamIsNotLicense();

                //
                // Initialize grid
                //
                softwareFilesGrid.InitializeGrid(Application.Framework.AOM.TDE.Credentials);

                SetControlsEnabledAndDisabled();

                //
                // Save grid filter settings for the next time 
                //
                SoftwarePanelSettings.Default.LastActiveFileView = softwareFilesGrid.ViewKey;
                // Saves the settings right away, so the choice persists even if the panel is not
                // closed normally.
                SoftwarePanelSettings.Default.Save();

            }
            catch (Exception ex)
            {
                // Any failure while switching views is rethrown with the
                // ChangeInstalledFilesViewFilter code.
                throw new ApplicationErrorException(ex, (ErrorCode)InventoryModuleErrorCode.ChangeInstalledFilesViewFilter);
            }
        }

        /// <summary>
        /// Unlicensed: the title column is added to the hidden fields unless it is already there.
        /// Licensed: the column is removed from the hidden fields and added to the key fields, so
        /// each row carries the title that IsSoftwareFileAlreadyAssociatedWithTitle reads.
        /// Unlicensed with the column already hidden falls into the else branch, where the licensed
        /// check fails and nothing changes.
        /// </summary>
        private void HideSlamColumnIfSlamIsNotLicense()
        {
            if (TDE.Licensing.IsItemLicensed(LicenseItemName.SoftwareLicenseManagement) == false && softwareFilesGrid.ActiveViewDefinition.HiddenFields.Contains(SoftwareTitleFieldName) == false)
            {
                FieldObject field = new FieldObject(SoftwareTitleFieldName);
                softwareFilesGrid.ActiveViewDefinition.HiddenFields.Add(field);
            }
            else
            {
                if (TDE.Licensing.IsItemLicensed(LicenseItemName.SoftwareLicenseManagement) == true)
                {
                    //
                    // If it's already in the hidden list, remove it, as we need to show it.
                    //
                    if (softwareFilesGrid.ActiveViewDefinition.HiddenFields.Contains(SoftwareTitleFieldName))
                    {
                        softwareFilesGrid.ActiveViewDefinition.HiddenFields.Remove(SoftwareTitleFieldName);
                    }

                    //
                    // Since it's licensed, and the grid is going to be shown, 
                    // add the column to the key list so we can bind to it. 
                    //
                    if (softwareFilesGrid.ActiveViewDefinition.KeyFields.Contains(SoftwareTitleFieldName) == false)
                    {
                        FieldObject field = new FieldObject(SoftwareTitleFieldName);
                        softwareFilesGrid.ActiveViewDefinition.KeyFields.Add(field);
                    }

                }
            }
        }

        /// <summary>
        /// Needs an active data row. It finds the AuditedFile in Asset.Files that matches the row's
        /// WSSOFTWARE_ID, then shows the dialog for that file using the parent form's DB session. A
        /// missing match or a null File throws InvalidOperationException, which the catch rethrows
        /// with the OpenAssetsWithFile code.
        /// </summary>
        private void OpenAssetWithFile()
        {
            
            try
            {
                
                AuditedFile auditedFile;

                //
                // Show an asset dialog.
                //
                using (WaitCursor waitCursor = new WaitCursor())
                {
                    if (softwareFilesGrid.IsDataRowActive)
                    {
                        auditedFile = GetAuditedFileFromAsset(softwareFilesGrid.SelectedDataRow);

                        if (auditedFile == null || auditedFile.File == null)
                        {
                            throw new InvalidOperationException("Asset does not contain audited file for selected row.");
                        }

                        // The dialog receives the parent form's existing session instead of a new
                        // one.
                        AssetsWithFileDialog dialog = new AssetsWithFileDialog(auditedFile.File, _parentBrariVanForm.DBSession);
                        dialog.ShowDialog();
                        dialog.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationErrorException(ex, (ErrorCode)InventoryModuleErrorCode.OpenAssetsWithFile);
            }
        }

        /// <summary>
        /// Linear search over the asset's files that returns the first one whose Id equals the
        /// row's WSSOFTWARE_ID, or null when none matches. For example, a row with id 15 returns
        /// the file whose Id is 15.
        /// </summary>
        private AuditedFile GetAuditedFileFromAsset(BrariVanDataRow row)
        {
            foreach (AuditedFile a in Asset.Files)
            {
                int auditedFileId = (int)row[AuditedFileIdFieldName];
                if (auditedFileId == a.Id)
                    return a;
            }
            return null;
        }
        #endregion

        #region | Event Handlers |

        /// <summary>
        /// Drops the Change menu just below the clicked control, at its Left offset and at Top plus
        /// Height.
        /// </summary>
        private void changeButton_Click(object sender, System.EventArgs e)
        {
            Control senderControl = (Control)sender;
            changeButtonContextMenu.Show(changeButton, senderControl.Left, senderControl.Top + senderControl.Height);
        }

        private void gridEditSoftwareItemMenuItem_Click(object sender, System.EventArgs e)
        {
            EditSelectedFile();
        }

        private void gridShowAssetsMenuItem_Click(object sender, System.EventArgs e)
        {
            OpenAssetWithFile();
        }

        /// <summary>
        /// The Change-button menu items are wired to these same grid handlers in
        /// InitializeComponent, so both menus apply the state to all selected rows.
        /// </summary>
        private void gridAlertMenuItem_Click(object sender, System.EventArgs e)
        {
            ChangeFileState(softwareFilesGrid.SelectedDataRows, SoftwareCategorization.Alert);
        }

        private void gridExcludedMenuItem_Click(object sender, System.EventArgs e)
        {
            ChangeFileState(softwareFilesGrid.SelectedDataRows, SoftwareCategorization.Excluded);
        }

        private void gridManagedMenuItem_Click(object sender, System.EventArgs e)
        {
            ChangeFileState(softwareFilesGrid.SelectedDataRows, SoftwareCategorization.Managed);
        }

        private void gridUnidentifiedMenuItem_Click(object sender, System.EventArgs e)
        {
            ChangeFileState(softwareFilesGrid.SelectedDataRows, SoftwareCategorization.Unidentified);
        }

        private void gridAssociateMenuItem_Click(object sender, System.EventArgs e)
        {
            AssociateFileWithTitle();
        }

        /// <summary>
        /// Each selection change re-runs the enable pass, because several commands depend on the
        /// row count and on the row's current state.
        /// </summary>
        private void softwareFilesGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SetControlsEnabledAndDisabled();
        }

        /// <summary>
        /// Enables the four state commands by edit right alone first, then narrows them. With a
        /// single row selected, the command matching that row's SoftwareTypeCodeId is disabled.
        /// With several rows, all four stay enabled. With none selected, all four and the Change
        /// button are disabled. For example, an editable single row whose type code equals Managed
        /// leaves Alert, Excluded and Unidentified enabled.
        /// </summary>
        private void SetControlsEnabledAndDisabled()
        {
            bool rowSelected = softwareFilesGrid.IsRowSelected;
            bool singleRowSelected = softwareFilesGrid.SelectedDataRowCount == 1;

            _changeStateToAlertCommand.Enabled = _isAuthorizedToEdit;
            _changeStateToManagedCommand.Enabled = _isAuthorizedToEdit;
            _changeStateToExcludedCommand.Enabled = _isAuthorizedToEdit;
            _changeStateToUnidentifiedCommand.Enabled = _isAuthorizedToEdit;
            _editFileCommand.Enabled = _isAuthorizedToEdit && singleRowSelected;
            SetAssociateFileWithTitleCommandEnableState();

            // Showing the assets that have a file is a read action, so it ignores the edit right
            // and needs exactly one row.
            gridShowAssetsMenuItem.Enabled = singleRowSelected;

            if (rowSelected)
            {
                if (singleRowSelected)
                {
                    // The direct cast assumes the type code cell holds an int; a null cell throws
                    // here.
                    int typeCodeId = (int)softwareFilesGrid.SelectedValue(SoftwareTypeCodeIdFieldName);

                    _changeStateToManagedCommand.Enabled = _isAuthorizedToEdit && (typeCodeId != (int)SoftwareCategorization.Managed);
                    _changeStateToExcludedCommand.Enabled = _isAuthorizedToEdit && (typeCodeId != (int)SoftwareCategorization.Excluded);
                    _changeStateToUnidentifiedCommand.Enabled = _isAuthorizedToEdit && (typeCodeId != (int)SoftwareCategorization.Unidentified);
                    _changeStateToAlertCommand.Enabled = _isAuthorizedToEdit && (typeCodeId != (int)SoftwareCategorization.Alert);
                }

                changeButton.Enabled = _isAuthorizedToEdit;
            }
            else
            {
                _changeStateToAlertCommand.Enabled = false;
                _changeStateToManagedCommand.Enabled = false;
                _changeStateToExcludedCommand.Enabled = false;
                _changeStateToUnidentifiedCommand.Enabled = false;

                changeButton.Enabled = false;
            }
        }

        /// <summary>
        /// Needs exactly one selected data row, the edit right, and no title already on that row.
        /// </summary>
        private void SetAssociateFileWithTitleCommandEnableState()
        {
            bool singleRowSelected = softwareFilesGrid.SelectedDataRowCount == 1;
            _associateFileWithTitleCommand.Enabled = singleRowSelected && _isAuthorizedToEdit && !IsSoftwareFileAlreadyAssociatedWithTitle();
        }

        private void viewFilterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each change of view selection rebuilds the grid, including the one that
            // BindPanelToData triggers.
            ChangeFileViewFilter();
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            EditSelectedFile();
        }

        private void associateButton_Click(object sender, EventArgs e)
        {
            AssociateFileWithTitle();
        }

        private void softwareFilesGrid_ViewDoubleClick(object sender, EventArgs e)
        {
            // A double-click goes through the same read-only and active-row checks as the Edit
            // button.
            EditSelectedFile();
        }

        private void licenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoLicenseFiles(true);
        }

        private void unlicenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoLicenseFiles(false);
        }

        /// <summary>
        /// Needs at least one selected row. It collects WSSOFTWARE_ID from each non-null row that
        /// has that column, passes those ids, the asset id and the flag to LicenseFilesForAsset,
        /// then refreshes those rows. For example, unlicensing rows 10 and 12 sends {10, 12} with
        /// false.
        /// </summary>
        private void DoLicenseFiles(bool shouldLicense)
        {
            if (softwareFilesGrid.SelectedRowCount < 1)
                return;

            IdCollection idsToUpdate = new IdCollection();
            foreach (var dataRow in softwareFilesGrid.SelectedDataRows)
            {
                if (dataRow != null && dataRow.Table.Columns.Contains(AuditedFileIdFieldName))
                    idsToUpdate.Add((int)dataRow[AuditedFileIdFieldName]);
            }

            // Connects through the parent form's DB session rather than opening a new session.
            using (var session = ParentDBSession.Connect())
            {
                InventoryAddIn.Instance.InventoryModule.Service.LicenseFilesForAsset(session, idsToUpdate, Asset.Id, shouldLicense);
            }

            softwareFilesGrid.RefreshData(idsToUpdate.ToArray());
        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// Container that owns the context menus, binding source and layout organizer created with
        /// it in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox viewFilterComboBox;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanButton changeButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton associateButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton editButton;
        private BrariVan.Application.Framework.WinForms.BrariVanGrid softwareFilesGrid;
        private BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip gridContextMenu;
        private BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip changeButtonContextMenu;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem changeButtonAlertMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem changeButtonExcludedMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem changeButtonManagedMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem changeButtonUnidentifiedMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem gridEditSoftwareItemMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem gridShowAssetsMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem gridAlertMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem gridExcludedMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem gridManagedMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem gridUnidentifiedMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem gridAssociateMenuItem;
        private System.Windows.Forms.BindingSource softwareFilesViewTableNameBindingSource;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem licenseToolStripMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem unlicenseToolStripMenuItem;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container only on an explicit dispose, then lets
            // the base class release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition1 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject1 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject2 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject3 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject4 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject5 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject6 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject7 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject8 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject9 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject10 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer2 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer3 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer4 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer5 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer6 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer7 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer8 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer9 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer10 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer11 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer12 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer13 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer14 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.gridEditSoftwareItemMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.gridShowAssetsMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.gridAlertMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.gridExcludedMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.gridManagedMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.gridUnidentifiedMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.gridAssociateMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.licenseToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.unlicenseToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.changeButtonAlertMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.changeButtonExcludedMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.changeButtonManagedMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.changeButtonUnidentifiedMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.viewFilterComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.softwareFilesGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.gridContextMenu = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.changeButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.associateButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.editButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.softwareFilesViewTableNameBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.changeButtonContextMenu = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.softwareFilesViewTableNameBindingSource)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.changeButtonContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridEditSoftwareItemMenuItem
            // 
            this.gridEditSoftwareItemMenuItem.Name = "gridEditSoftwareItemMenuItem";
            this.gridEditSoftwareItemMenuItem.Size = new System.Drawing.Size(185, 22);
            this.gridEditSoftwareItemMenuItem.Text = "Edit software item";
            this.gridEditSoftwareItemMenuItem.Click += new System.EventHandler(this.gridEditSoftwareItemMenuItem_Click);
            // 
            // gridShowAssetsMenuItem
            // 
            this.gridShowAssetsMenuItem.Name = "gridShowAssetsMenuItem";
            this.gridShowAssetsMenuItem.Size = new System.Drawing.Size(185, 22);
            this.gridShowAssetsMenuItem.Text = "Show assets with file";
            this.gridShowAssetsMenuItem.Click += new System.EventHandler(this.gridShowAssetsMenuItem_Click);
            // 
            // gridAlertMenuItem
            // 
            this.gridAlertMenuItem.Name = "gridAlertMenuItem";
            this.gridAlertMenuItem.Size = new System.Drawing.Size(185, 22);
            this.gridAlertMenuItem.Text = "Alert";
            this.gridAlertMenuItem.Click += new System.EventHandler(this.gridAlertMenuItem_Click);
            // 
            // gridExcludedMenuItem
            // 
            this.gridExcludedMenuItem.Name = "gridExcludedMenuItem";
            this.gridExcludedMenuItem.Size = new System.Drawing.Size(185, 22);
            this.gridExcludedMenuItem.Text = "Excluded";
            this.gridExcludedMenuItem.Click += new System.EventHandler(this.gridExcludedMenuItem_Click);
            // 
            // gridManagedMenuItem
            // 
            this.gridManagedMenuItem.Name = "gridManagedMenuItem";
            this.gridManagedMenuItem.Size = new System.Drawing.Size(185, 22);
            this.gridManagedMenuItem.Text = "Managed";
            this.gridManagedMenuItem.Click += new System.EventHandler(this.gridManagedMenuItem_Click);
            // 
            // gridUnidentifiedMenuItem
            // 
            this.gridUnidentifiedMenuItem.Name = "gridUnidentifiedMenuItem";
            this.gridUnidentifiedMenuItem.Size = new System.Drawing.Size(185, 22);
            this.gridUnidentifiedMenuItem.Text = "Unidentified";
            this.gridUnidentifiedMenuItem.Click += new System.EventHandler(this.gridUnidentifiedMenuItem_Click);
            // 
            // gridAssociateMenuItem
            // 
            this.gridAssociateMenuItem.Name = "gridAssociateMenuItem";
            this.gridAssociateMenuItem.Size = new System.Drawing.Size(185, 22);
            this.gridAssociateMenuItem.Text = "Associate";
            this.gridAssociateMenuItem.Click += new System.EventHandler(this.gridAssociateMenuItem_Click);
            // 
            // licenseToolStripMenuItem
            // 
            this.licenseToolStripMenuItem.Name = "licenseToolStripMenuItem";
            this.licenseToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.licenseToolStripMenuItem.Text = "License";
            this.licenseToolStripMenuItem.Click += new System.EventHandler(this.licenseToolStripMenuItem_Click);
            // 
            // unlicenseToolStripMenuItem
            // 
            this.unlicenseToolStripMenuItem.Name = "unlicenseToolStripMenuItem";
            this.unlicenseToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.unlicenseToolStripMenuItem.Text = "UnLicense";
            this.unlicenseToolStripMenuItem.Click += new System.EventHandler(this.unlicenseToolStripMenuItem_Click);
            // 
            // changeButtonAlertMenuItem
            // 
            this.changeButtonAlertMenuItem.Name = "changeButtonAlertMenuItem";
            this.changeButtonAlertMenuItem.Size = new System.Drawing.Size(142, 22);
            this.changeButtonAlertMenuItem.Text = "Alert";
            this.changeButtonAlertMenuItem.Click += new System.EventHandler(this.gridAlertMenuItem_Click);
            // 
            // changeButtonExcludedMenuItem
            // 
            this.changeButtonExcludedMenuItem.Name = "changeButtonExcludedMenuItem";
            this.changeButtonExcludedMenuItem.Size = new System.Drawing.Size(142, 22);
            this.changeButtonExcludedMenuItem.Text = "Excluded";
            this.changeButtonExcludedMenuItem.Click += new System.EventHandler(this.gridExcludedMenuItem_Click);
            // 
            // changeButtonManagedMenuItem
            // 
            this.changeButtonManagedMenuItem.Name = "changeButtonManagedMenuItem";
            this.changeButtonManagedMenuItem.Size = new System.Drawing.Size(142, 22);
            this.changeButtonManagedMenuItem.Text = "Managed";
            this.changeButtonManagedMenuItem.Click += new System.EventHandler(this.gridManagedMenuItem_Click);
            // 
            // changeButtonUnidentifiedMenuItem
            // 
            this.changeButtonUnidentifiedMenuItem.Name = "changeButtonUnidentifiedMenuItem";
            this.changeButtonUnidentifiedMenuItem.Size = new System.Drawing.Size(142, 22);
            this.changeButtonUnidentifiedMenuItem.Text = "Unidentified";
            this.changeButtonUnidentifiedMenuItem.Click += new System.EventHandler(this.gridUnidentifiedMenuItem_Click);
            // 
            // viewFilterComboBox
            // 
            this.viewFilterComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.viewFilterComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.viewFilterComboBox.Caption = "";
            this.viewFilterComboBox.CausesDirty = false;
            this.viewFilterComboBox.DataSource = null;
            this.viewFilterComboBox.DisplayMember = "Name";
            this.viewFilterComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewFilterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.viewFilterComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.viewFilterComboBox.FormKey = null;
            this.viewFilterComboBox.HasPaddingForErrorIcon = false;
            this.viewFilterComboBox.InheritReadOnly = false;
            this.viewFilterComboBox.Location = new System.Drawing.Point(195, 0);
            this.viewFilterComboBox.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.viewFilterComboBox.Name = "viewFilterComboBox";
            this.viewFilterComboBox.Size = new System.Drawing.Size(166, 36);
            this.viewFilterComboBox.TabIndex = 0;
            this.viewFilterComboBox.SelectedIndexChanged += new System.EventHandler(this.viewFilterComboBox_SelectedIndexChanged);
            // 
            // softwareFilesGrid
            // 
            this.softwareFilesGrid.AllowPreviewing = false;
            this.softwareFilesGrid.AllowViewManagement = false;
            this.tableLayoutPanel.SetColumnSpan(this.softwareFilesGrid, 2);
            this.softwareFilesGrid.ContextMenuStrip = this.gridContextMenu;
            this.softwareFilesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.softwareFilesGrid.Location = new System.Drawing.Point(0, 46);
            this.softwareFilesGrid.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            metadataContainer1.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
            this.softwareFilesGrid.MetadataIds.Add(metadataContainer1);
            this.softwareFilesGrid.Name = "softwareFilesGrid";
            this.softwareFilesGrid.Renderer.Source = null;
            this.softwareFilesGrid.SaveSettings = true;
            this.softwareFilesGrid.ShowAutoFilterRow = false;
            this.softwareFilesGrid.ShowGroupPanel = false;
            this.softwareFilesGrid.ShowIndicator = false;
            this.softwareFilesGrid.ShowStatus = true;
            this.softwareFilesGrid.Size = new System.Drawing.Size(361, 242);
            this.softwareFilesGrid.TabIndex = 1;
            fieldObject1.FieldName = "SoftwareId";
            fieldObject2.FieldName = "Ws_Num";
            fieldObject3.FieldName = "WSSOFTWARE_ID";
            fieldObject3.IsPrimaryKey = true;
            fieldObject4.FieldName = "SoftwareTypeCodeId";
            fieldObject5.FieldName = "WorkstationSoftwareStatCodeId";
            viewDefinition1.HiddenFields.Add(fieldObject1);
            viewDefinition1.HiddenFields.Add(fieldObject2);
            viewDefinition1.HiddenFields.Add(fieldObject3);
            viewDefinition1.HiddenFields.Add(fieldObject4);
            viewDefinition1.HiddenFields.Add(fieldObject5);
            viewDefinition1.HideKeyFields = false;
            fieldObject6.FieldName = "SoftwareId";
            fieldObject7.FieldName = "Ws_Num";
            fieldObject8.FieldName = "WSSOFTWARE_ID";
            fieldObject8.IsPrimaryKey = true;
            fieldObject9.FieldName = "SoftwareTypeCodeId";
            fieldObject10.FieldName = "WorkstationSoftwareStatCodeId";
            viewDefinition1.KeyFields.Add(fieldObject6);
            viewDefinition1.KeyFields.Add(fieldObject7);
            viewDefinition1.KeyFields.Add(fieldObject8);
            viewDefinition1.KeyFields.Add(fieldObject9);
            viewDefinition1.KeyFields.Add(fieldObject10);
            viewDefinition1.MaxRows = 5000;
            viewDefinition1.TableName = "vWorkstationSoftwareAnomalies";
            this.softwareFilesGrid.ViewDefinitions.Add(viewDefinition1);
            this.softwareFilesGrid.ViewKey = "SoftwareFiles.SoftwareGrid";
            this.softwareFilesGrid.DoubleClick += new System.EventHandler(this.softwareFilesGrid_ViewDoubleClick);
            this.softwareFilesGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.softwareFilesGrid_SelectionChanged);
            this.softwareFilesGrid.ConsolidateMetadataIds();
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gridEditSoftwareItemMenuItem,
            this.gridShowAssetsMenuItem,
            this.toolStripMenuItem1,
            this.gridAlertMenuItem,
            this.gridExcludedMenuItem,
            this.gridManagedMenuItem,
            this.gridUnidentifiedMenuItem,
            this.toolStripMenuItem2,
            this.gridAssociateMenuItem,
            this.licenseToolStripMenuItem,
            this.unlicenseToolStripMenuItem});
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.Id = 271;
            metadataLinkableContainer2.ThisComponent = this.gridEditSoftwareItemMenuItem;
            metadataLinkableContainer3.ComponentName = null;
            metadataLinkableContainer3.Id = 272;
            metadataLinkableContainer3.ThisComponent = this.gridShowAssetsMenuItem;
            metadataLinkableContainer4.ComponentName = null;
            metadataLinkableContainer4.Id = 273;
            metadataLinkableContainer4.ThisComponent = this.gridAlertMenuItem;
            metadataLinkableContainer5.ComponentName = null;
            metadataLinkableContainer5.Id = 274;
            metadataLinkableContainer5.ThisComponent = this.gridExcludedMenuItem;
            metadataLinkableContainer6.ComponentName = null;
            metadataLinkableContainer6.Id = 275;
            metadataLinkableContainer6.ThisComponent = this.gridManagedMenuItem;
            metadataLinkableContainer7.ComponentName = null;
            metadataLinkableContainer7.Id = 276;
            metadataLinkableContainer7.ThisComponent = this.gridUnidentifiedMenuItem;
            metadataLinkableContainer8.ComponentName = null;
            metadataLinkableContainer8.Id = 277;
            metadataLinkableContainer8.ThisComponent = this.gridAssociateMenuItem;
            metadataLinkableContainer9.ComponentName = null;
            metadataLinkableContainer9.Id = -1;
            metadataLinkableContainer9.ThisComponent = this.licenseToolStripMenuItem;
            metadataLinkableContainer10.ComponentName = null;
            metadataLinkableContainer10.Id = -1;
            metadataLinkableContainer10.ThisComponent = this.unlicenseToolStripMenuItem;
            this.gridContextMenu.MetadataIds.Add(metadataLinkableContainer2);
            this.gridContextMenu.MetadataIds.Add(metadataLinkableContainer3);
            this.gridContextMenu.MetadataIds.Add(metadataLinkableContainer4);
            this.gridContextMenu.MetadataIds.Add(metadataLinkableContainer5);
            this.gridContextMenu.MetadataIds.Add(metadataLinkableContainer6);
            this.gridContextMenu.MetadataIds.Add(metadataLinkableContainer7);
            this.gridContextMenu.MetadataIds.Add(metadataLinkableContainer8);
            this.gridContextMenu.MetadataIds.Add(metadataLinkableContainer9);
            this.gridContextMenu.MetadataIds.Add(metadataLinkableContainer10);
            this.gridContextMenu.Name = "gridContextMenu";
            this.gridContextMenu.Size = new System.Drawing.Size(186, 214);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(182, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(182, 6);
            // 
            // changeButton
            // 
            this.changeButton.AutoSize = true;
            this.changeButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.changeButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.DownArrow;
            this.changeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.changeButton.Location = new System.Drawing.Point(0, 0);
            this.changeButton.Margin = new System.Windows.Forms.Padding(0);
            this.changeButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.changeButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.changeButton.Name = "changeButton";
            this.changeButton.Size = new System.Drawing.Size(75, 23);
            this.changeButton.TabIndex = 3;
            this.changeButton.Text = "Change";
            this.changeButton.UseVisualStyleBackColor = true;
            this.changeButton.Click += new System.EventHandler(this.changeButton_Click);
            // 
            // associateButton
            // 
            this.associateButton.AutoSize = true;
            this.associateButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.associateButton.Location = new System.Drawing.Point(85, 0);
            this.associateButton.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.associateButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.associateButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.associateButton.Name = "associateButton";
            this.associateButton.Size = new System.Drawing.Size(75, 23);
            this.associateButton.TabIndex = 4;
            this.associateButton.Text = "Associate";
            this.associateButton.UseVisualStyleBackColor = true;
            this.associateButton.Click += new System.EventHandler(this.associateButton_Click);
            // 
            // editButton
            // 
            this.editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.editButton.AutoSize = true;
            this.editButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editButton.Location = new System.Drawing.Point(286, 0);
            this.editButton.Margin = new System.Windows.Forms.Padding(0);
            this.editButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.editButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(75, 23);
            this.editButton.TabIndex = 5;
            this.editButton.Text = "Edit";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // softwareFilesViewTableNameBindingSource
            // 
            this.softwareFilesViewTableNameBindingSource.DataSource = typeof(BrariVan.Application.TechnicianClient.AddIn.Inventory.SoftwareFilesViewTableName);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Controls.Add(this.viewFilterComboBox, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.softwareFilesGrid, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 0, 5, 20);
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(366, 308);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.editButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 308);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.panel1.Size = new System.Drawing.Size(366, 23);
            this.panel1.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.changeButton);
            this.flowLayoutPanel1.Controls.Add(this.associateButton);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(160, 23);
            this.flowLayoutPanel1.TabIndex = 2;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // changeButtonContextMenu
            // 
            this.changeButtonContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeButtonAlertMenuItem,
            this.changeButtonExcludedMenuItem,
            this.changeButtonManagedMenuItem,
            this.changeButtonUnidentifiedMenuItem});
            metadataLinkableContainer11.ComponentName = null;
            metadataLinkableContainer11.Id = 273;
            metadataLinkableContainer11.ThisComponent = this.changeButtonAlertMenuItem;
            metadataLinkableContainer12.ComponentName = null;
            metadataLinkableContainer12.Id = 274;
            metadataLinkableContainer12.ThisComponent = this.changeButtonExcludedMenuItem;
            metadataLinkableContainer13.ComponentName = null;
            metadataLinkableContainer13.Id = 275;
            metadataLinkableContainer13.ThisComponent = this.changeButtonManagedMenuItem;
            metadataLinkableContainer14.ComponentName = null;
            metadataLinkableContainer14.Id = 276;
            metadataLinkableContainer14.ThisComponent = this.changeButtonUnidentifiedMenuItem;
            this.changeButtonContextMenu.MetadataIds.Add(metadataLinkableContainer11);
            this.changeButtonContextMenu.MetadataIds.Add(metadataLinkableContainer12);
            this.changeButtonContextMenu.MetadataIds.Add(metadataLinkableContainer13);
            this.changeButtonContextMenu.MetadataIds.Add(metadataLinkableContainer14);
            this.changeButtonContextMenu.Name = "changeButtonContextMenu";
            this.changeButtonContextMenu.Size = new System.Drawing.Size(143, 92);
            // 
            // SoftwareFilesPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf1.Id = 51;
            metadataLeaf1.ThisComponent = this.viewFilterComboBox;
            metadataContainer2.ComponentName = "BrariVanGrid";
            metadataContainer2.MetadataIds.Add(metadataContainer1);
            metadataContainer2.ThisComponent = this.softwareFilesGrid;
            metadataLeaf2.ComponentName = "changeButton";
            metadataLeaf2.Id = 122;
            metadataLeaf2.ThisComponent = this.changeButton;
            metadataLeaf3.ComponentName = "associateButton";
            metadataLeaf3.Id = 123;
            metadataLeaf3.ThisComponent = this.associateButton;
            metadataLeaf4.ComponentName = "editButton";
            metadataLeaf4.Id = 124;
            metadataLeaf4.ThisComponent = this.editButton;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataContainer2);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.Name = "SoftwareFilesPanel";
            this.Size = new System.Drawing.Size(366, 331);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this.softwareFilesGrid)).LoadComponentSettings();
            this.gridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.softwareFilesViewTableNameBindingSource)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.changeButtonContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        
        #endregion
    }
}
