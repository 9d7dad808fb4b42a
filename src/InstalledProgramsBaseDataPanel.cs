/*
 * Shows installed programs in a grid that can switch between several database views. From the grid
 * the user can open one program's details, change the categorization of the selected programs, or
 * pass them to a shared command that associates them with a title. The constructor builds the
 * controls and assigns metadata ids. PreBindPanelToData then creates the commands and links each
 * one to its menu items and buttons through observers. PostBindPanelToData finishes the view
 * definitions, initializes the grid, selects the starting view and shows or hides the Name column
 * according to the license. Each selection change recomputes which commands are enabled, which
 * depends on the commands already existing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Configuration panel whose grid actions write to the database at once rather than on Save.
    /// </summary>
    public class InstalledProgramsBaseDataPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        /// <summary>
        /// Key column for a program row, read and cast to int whenever program ids are collected or
        /// a single program is opened.
        /// </summary>
        private const string ProgramIdFieldName = "Id";
        /// <summary>
        /// Column holding the program's categorization as an int, compared against
        /// SoftwareCategorization values when deciding which state commands to enable.
        /// </summary>
        private const string ProgramTypeFieldName = "ProgramType";
        /// <summary>
        /// Localized label id used both for the panel title and for the descriptor, so the two show
        /// the same caption.
        /// </summary>
        private const int InstalledProgramsBaseDataPanelTitleMetadataId = 2581;
        private const int _panelHelpContextId = 3009;
        private const int ApprovedSupportedViewNameId = 709;
        /// <summary>
        /// Column holding the associated title name; its visibility depends on the license, and a
        /// non-empty value marks a program as already associated.
        /// </summary>
        private const string SoftwareTitleFieldName = "Name";
        /// <summary>
        /// Created in SetupCommands and disposed in Dispose; it stays null until the panel has been
        /// bound to data.
        /// </summary>
        private CommandObserverCollection _commandObservers;
        private BasicCommand _changeStateToAlertCommand;
        private BasicCommand _changeStateToExcludedCommand;
        private BasicCommand _changeStateToManagedCommand;
        private BasicCommand _changeStateToUnidentifiedCommand;
        /// <summary>
        /// Enabled only when exactly one row is selected.
        /// </summary>
        private BasicCommand _editProgramCommand;
        /// <summary>
        /// Taken from the inventory module's shared command collection rather than created here;
        /// the panel sets its Data and Execute before each use.
        /// </summary>
        private ApplicationCommand _associateProgramWithTitleCommand;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private BrariVanGrid installedProgramsGrid;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private BrariVanLabeledViewComboBox viewFilterComboBox;
        private BrariVanContextMenuStrip gridContextMenu;
        private BrariVanToolStripMenuItem gridOpenProgramMenuItem;
        private BrariVanToolStripMenuItem gridAlertMenuItem;
        private BrariVanToolStripMenuItem gridExcludedMenuItem;
        private BrariVanToolStripMenuItem gridManagedMenuItem;
        private BrariVanToolStripMenuItem gridUnidentifiedMenuItem;
        private BrariVanToolStripMenuItem gridAssociateMenuItem;
        private TableLayoutOrganizer tableLayoutOrganizer;
        private BrariVanContextMenuStrip changeButtonContextMenu;
        private BrariVanToolStripMenuItem changeButtonAlertMenuItem;
        private BrariVanToolStripMenuItem changeButtonExcludedMenuItem;
        private BrariVanToolStripMenuItem changeButtonManagedMenuItem;
        private BrariVanToolStripMenuItem changeButtonUnidentifiedMenuItem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private BrariVanButton associateButton;
        private BrariVanButton changeButton;
        private BrariVanLabel descriptionLabel;

        public InstalledProgramsBaseDataPanel()
        {
            // Must run first, because SetContextMenuMetaDataIds below uses the menu item fields
            // this creates.
            this.InitializeComponent();

            this.Name = "InstalledProgramsBaseDataPanel";
            this.Title = ((ApplicationAddIn)AdministrationAddIn.Instance).Localizer.GetLabelLocalized(InstalledProgramsBaseDataPanelTitleMetadataId);
            this.LargeImage = Resources.installedprograms_48x48;
            this.SmallIcon = Resources.installedprograms;

            // Help context for this panel, stored in the base class field.
            this._helpContextId = _panelHelpContextId;
            SetContextMenuMetaDataIds();
        }

        /// <summary>
        /// Uses the same panel name and title id as the constructor, so the factory entry matches
        /// the panel it produces.
        /// </summary>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(
                InventoryConfigurationPanelFactory.Instance,
                "InstalledProgramsBaseDataPanel",
                InstalledProgramsBaseDataPanelTitleMetadataId,
                Resources.installedprograms);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The null check covers a panel disposed before PreBindPanelToData ever ran, when no
            // observers exist yet.
            if (disposing && this._commandObservers != null)
            {
                this._commandObservers.Dispose();
            }
        }

        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();
            // Commands must exist before PostBindPanelToData, because that calls
            // SetControlsEnabledAndDisabled, which sets Enabled on every command field.
            SetupCommands();
        }

        private void SetContextMenuMetaDataIds()
        {
            // The change-button items reuse the same ids as the matching grid menu items, so both
            // menus for a state get identical metadata.
            this.SetMetadataId(this.changeButtonAlertMenuItem, 302);
            this.SetMetadataId(this.changeButtonExcludedMenuItem, 303);
            this.SetMetadataId(this.changeButtonManagedMenuItem, 304);
            this.SetMetadataId(this.changeButtonUnidentifiedMenuItem, 305);

            this.SetMetadataId(this.gridAlertMenuItem, 302);
            this.SetMetadataId(this.gridExcludedMenuItem, 303);
            this.SetMetadataId(this.gridManagedMenuItem, 304);
            this.SetMetadataId(this.gridUnidentifiedMenuItem, 305);
            this.SetMetadataId(this.gridAssociateMenuItem, 306);

            this.SetMetadataId(this.gridOpenProgramMenuItem, 1882);
        }

        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();
            SetControlsEnabledAndDisabled();
            // Only view 0 receives key and hidden fields in InitializeComponent. This loop copies
            // them onto the other views so Id and ProgramType are present in every view. With five
            // views, indices 1 to 4 each get the copy.
            for (int i = 1; i < this.installedProgramsGrid.ViewDefinitions.Count; i++)
            {
                this.installedProgramsGrid.ViewDefinitions[i].KeyFields.CopyItems(this.installedProgramsGrid.ViewDefinitions[0].KeyFields);
                this.installedProgramsGrid.ViewDefinitions[i].HiddenFields.CopyItems(this.installedProgramsGrid.ViewDefinitions[0].HiddenFields);
            }
            // Runs after the copy loop so the grid starts with complete view definitions.
            this.installedProgramsGrid.InitializeGrid(TDE.Credentials);

            // The view name is built from three parts: the Machine view type, a localized label
            // and the Catalog display type. It must match the name the combo box holds for the
            // view.
            string viewFilterComboBoxInitialView = ViewType.Machine.ToString()
                + InventoryAddIn.Instance.Localizer.GetLabelLocalized(ApprovedSupportedViewNameId)
                    + ViewDisplayType.Catalog.ToString();
            viewFilterComboBox.SelectViewByName(viewFilterComboBoxInitialView);

            // Runs after the view is selected, because it edits only the active view's definition.
            HideSlamColumnIfSlamIsNotLicense();
        }

        /// <summary>
        /// Without the license, Name is added to the active view's hidden fields if it is missing.
        /// With the license, Name is removed from the hidden fields and added to the key fields if
        /// absent. Other views are left unchanged.
        /// </summary>
        private void HideSlamColumnIfSlamIsNotLicense()
        {
            if (!TDE.Licensing.IsItemLicensed(LicenseItemName.SoftwareLicenseManagement)
                && !installedProgramsGrid.ActiveViewDefinition.HiddenFields.Contains(SoftwareTitleFieldName))
            {
                var field = new FieldObject(SoftwareTitleFieldName);
                installedProgramsGrid.ActiveViewDefinition.HiddenFields.Add(field);

            }
            else if (TDE.Licensing.IsItemLicensed(LicenseItemName.SoftwareLicenseManagement))
            {
                if (installedProgramsGrid.ActiveViewDefinition.HiddenFields.Contains(SoftwareTitleFieldName))
                {
                    installedProgramsGrid.ActiveViewDefinition.HiddenFields.Remove(SoftwareTitleFieldName);
                }
                if (!installedProgramsGrid.ActiveViewDefinition.KeyFields.Contains(SoftwareTitleFieldName))
                {
                    var field = new FieldObject(SoftwareTitleFieldName);
                    installedProgramsGrid.ActiveViewDefinition.KeyFields.Add(field);
                }
            }
        }

        /// <summary>
        /// Each state command gets one observer holding both its grid menu item and its
        /// change-button menu item, so one Enabled change covers both menus. Observers are keyed by
        /// command name in the collection.
        /// </summary>
        private void SetupCommands()
        {
            this._commandObservers = new CommandObserverCollection();
            this._changeStateToAlertCommand = new BasicCommand("ChangeStateToAlert");
            CommandObserver observer = new CommandObserver(this._changeStateToAlertCommand);
            observer.Add(this.gridAlertMenuItem);
            observer.Add(this.changeButtonAlertMenuItem);
            this._commandObservers.Add(this._changeStateToAlertCommand.Name, observer);

            this._changeStateToExcludedCommand = new BasicCommand("ChangeStateToExclude");
            observer = new CommandObserver(this._changeStateToExcludedCommand);
            observer.Add(this.gridExcludedMenuItem);
            observer.Add(this.changeButtonExcludedMenuItem);
            this._commandObservers.Add(this._changeStateToExcludedCommand.Name, observer);

            this._changeStateToManagedCommand = new BasicCommand("ChangeStateToManaged");
            observer = new CommandObserver(this._changeStateToManagedCommand);
            observer.Add(this.gridManagedMenuItem);
            observer.Add(this.changeButtonManagedMenuItem);
            this._commandObservers.Add(this._changeStateToManagedCommand.Name, observer);

            this._changeStateToUnidentifiedCommand = new BasicCommand("ChangeStateToUnified");
            observer = new CommandObserver(this._changeStateToUnidentifiedCommand);
            observer.Add(this.gridUnidentifiedMenuItem);
            observer.Add(this.changeButtonUnidentifiedMenuItem);
            this._commandObservers.Add(this._changeStateToUnidentifiedCommand.Name, observer);

            this._editProgramCommand = new BasicCommand("EditProgram");
            observer = new CommandObserver(this._editProgramCommand);
            observer.Add(this.gridOpenProgramMenuItem);
            this._commandObservers.Add(this._editProgramCommand.Name, observer);

            // The associate observer covers both the grid menu item and the Associate button.
            this._associateProgramWithTitleCommand = InventoryAddIn.Instance.InventoryModule.Commands["AssociateProgramWithTitle"];
            observer = new CommandObserver(this._associateProgramWithTitleCommand);
            observer.Add(this.gridAssociateMenuItem);
            observer.Add(this.associateButton);
            this._commandObservers.Add(this._associateProgramWithTitleCommand.Name, observer);
        }

        private bool IsProgramAlreadyAssociatedWithTitle()
        {
            // Several or no selected rows count as not associated, which keeps Associate enabled
            // for multi-selection.
            if (installedProgramsGrid.SelectedRowCount != 1)
            {
                return false;
            }
            BrariVanDataRow selectedRow = installedProgramsGrid.SelectedDataRow;
            // A view without the Name column is treated as not associated instead of failing on a
            // missing column.
            if (selectedRow.Table.Columns.Contains(SoftwareTitleFieldName))
            {
                var titleName = installedProgramsGrid.SelectedDataRow[SoftwareTitleFieldName].AsString;
                return !string.IsNullOrEmpty(titleName);
            }
            return false;
        }

        private void EditSelectedProgram()
        {
            // Does nothing when no data row is active, so double-clicking empty grid space opens
            // nothing.
            if (this.installedProgramsGrid.IsDataRowActive)
            {
                try
                {
                    // wait cursor
                    using (new WaitCursor())
                    {
                        int programId = (int)this.installedProgramsGrid.SelectedValue(ProgramIdFieldName);
                        DBSession session = DBSession.OpenNew(TDE.Credentials);
                        try
                        {
                            // The variable is reassigned to the connected session, so the finally
                            // block closes that connected session.
                            using (session = session.Connect())
                            {
                                InstalledSoftware installedProgram = InventoryAddIn.Instance.InventoryModule.Service.GetInstalledSoftware(session, programId);

                                // The program is detached from the session before the dialog uses
                                // it.
                                session.Detach(installedProgram);

                                using (var dialog = new InstalledProgramInformationDialog(installedProgram))
                                {
                                    var dialogResult = dialog.ShowDialog();
                                    if (dialogResult == DialogResult.OK)
                                    {
                                        // The grid is reloaded only when the dialog returns OK;
                                        // cancelling leaves it as it was.
                                        installedProgramsGrid.RefreshData(true);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            session.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including an invalid Id cast, is rethrown wrapped with the
                    // OpenInstalledProgram error code.
                    throw new ApplicationErrorException(ex, InventoryModuleErrorCode.OpenInstalledProgram);
                }
            } // if (datarow active)
        }

        private void ChangeProgramState(BrariVanDataRow[] selectedRows, SoftwareCategorization softwareCategorization)
        {
            // The rows are used only for this emptiness check. The ids themselves are read again
            // from the grid's current selection.
            if (selectedRows.Length <= 0)
            {
                return;
            } // if
            try
            {
                using (new WaitCursor())
                {
                    // get selected software ids from rows
                    IdCollection selectedProgramIds = GetSelectedProgramIds();

                    // get new software from ids

                    DBSession session = DBSession.OpenNew(TDE.Credentials);
                    try
                    {
                        using (session = session.Connect())
                        {
                            InstalledSoftwareCollection installedSoftwares =
                                InventoryAddIn.Instance.InventoryModule.Service.GetInstalledSoftwares(session, selectedProgramIds);

                            // set new state
                            foreach (InstalledSoftware installedSoftware in installedSoftwares)
                            {
                                // Only programs whose categorization actually changes are
                                // persisted. For example, with three rows selected, one already
                                // Managed, choosing Managed persists two. A single SaveChanges
                                // then commits them together.
                                if (installedSoftware.SoftwareCategorization != softwareCategorization) // if (state different)
                                {
                                    installedSoftware.SoftwareCategorization = softwareCategorization;
                                    InventoryAddIn.Instance.InventoryModule.Service.PersistInstalledSoftware(session, installedSoftware);
                                } // if (state different)
                            } // foreach (installed software)
                            session.SaveChanges();
                        } // using (session)
                    }
                    finally
                    {
                        session.Close();
                    }

                    // The grid reloads after the session is closed, and only when every step
                    // succeeded.
                    this.installedProgramsGrid.RefreshData(true);

                } // using (wait cursor)
            } // try
            catch (Exception ex)
            {
                // Failures are rethrown wrapped with the ChangeInstalledProgramState error code.
                throw new ApplicationErrorException(ex, InventoryModuleErrorCode.ChangeInstalledProgramState);
            } // catch
        }

        private void AssociateProgramWithTitle()
        {
            IdCollection programIds = GetSelectedProgramIds();
            // The command receives the selected ids through its Data property before it runs.
            this._associateProgramWithTitleCommand.Data = programIds;
            this._associateProgramWithTitleCommand.Execute(this);
            // The focused row handle is saved before the reload and restored after it, so focus
            // stays at the same row position.
            int focusRowHandle = this.installedProgramsGrid.ActiveView.FocusedRowHandle;
            this.installedProgramsGrid.RefreshData(true);
            this.installedProgramsGrid.ActiveView.FocusedRowHandle = focusRowHandle;
            // Enabled states are recomputed because the association may have filled the Name
            // column of the selected row.
            SetControlsEnabledAndDisabled();
        }

        private IdCollection GetSelectedProgramIds()
        {
            IdCollection programIds = new IdCollection();
            foreach (BrariVanDataRow row in this.installedProgramsGrid.SelectedDataRows)
            {
                // Every selected row must hold an int in the Id column, or the cast throws.
                programIds.Add((int)row[ProgramIdFieldName]);
            }
            return programIds;
        }

        private InstalledSoftware GetInstalledSoftwareFromRow(BrariVanDataRow row)
        {
            InstalledSoftware installedProgram = null;
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session.Connect())
                {
                    int programId = (int)row[ProgramIdFieldName];
                    installedProgram = InventoryAddIn.Instance.InventoryModule.Service.GetInstalledSoftware(session, programId);
                }
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
            return installedProgram;
        }

        private void changeButton_Click(object sender, EventArgs e)
        {
            // Opens the state menu directly under the button, offset by the button's height.
            this.changeButtonContextMenu.Show(this.changeButton, 0, this.changeButton.Height);
        }

        private void gridOpenProgramMenuItem_Click(object sender, EventArgs e)
        {
            this.EditSelectedProgram();
        }

        /// <summary>
        /// The change-button menu items are wired to these same handlers, so both menus act on the
        /// grid's current selection.
        /// </summary>
        private void gridAlertMenuItem_Click(object sender, EventArgs e)
        {
            this.ChangeProgramState(this.installedProgramsGrid.SelectedDataRows, SoftwareCategorization.Alert);
        }

        private void gridExcludedMenuItem_Click(object sender, EventArgs e)
        {
            this.ChangeProgramState(this.installedProgramsGrid.SelectedDataRows, SoftwareCategorization.Excluded);
        }

        private void gridManagedMenuItem_Click(object sender, EventArgs e)
        {
            this.ChangeProgramState(this.installedProgramsGrid.SelectedDataRows, SoftwareCategorization.Managed);
        }

        private void gridUnidentifiedMenuItem_Click(object sender, EventArgs e)
        {
            this.ChangeProgramState(this.installedProgramsGrid.SelectedDataRows, SoftwareCategorization.Unidentified);
        }

        private void gridAssociateMenuItem_Click(object sender, EventArgs e)
        {
            this.AssociateProgramWithTitle();
        }

        private void installedProgramsGrid_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this.SetControlsEnabledAndDisabled();
        }

        /// <summary>
        /// Edit is enabled only for exactly one selected row. A state command is disabled only when
        /// the single selected program is already in that state. With several rows selected, all
        /// four state commands are enabled.
        /// </summary>
        private void SetControlsEnabledAndDisabled()
        {
            // Edit gets its Enabled value before the branch, so with no rows selected it is
            // disabled along with everything else.
            var isProgramSelected = this.installedProgramsGrid.IsRowSelected;
            var isOnlyOneProgramSelected = this.installedProgramsGrid.SelectedDataRowCount == 1;
            _editProgramCommand.Enabled = isOnlyOneProgramSelected;
            if (isProgramSelected)
            {
                if (isOnlyOneProgramSelected)
                {
                    // For example, a single selected row with the Managed type disables only the
                    // Managed command and enables the other three.
                    var type = (int)installedProgramsGrid.SelectedValue(ProgramTypeFieldName);
                    this._changeStateToManagedCommand.Enabled = type != (int)SoftwareCategorization.Managed;
                    this._changeStateToExcludedCommand.Enabled = type != (int)SoftwareCategorization.Excluded;
                    this._changeStateToUnidentifiedCommand.Enabled = type != (int)SoftwareCategorization.Unidentified;
                    this._changeStateToAlertCommand.Enabled = type != (int)SoftwareCategorization.Alert;
                }
                else
                {
                    this._changeStateToManagedCommand.Enabled = true;
                    this._changeStateToExcludedCommand.Enabled = true;
                    this._changeStateToUnidentifiedCommand.Enabled = true;
                    this._changeStateToAlertCommand.Enabled = true;
                }
                // The Change button's Enabled is set directly because it only opens the state
                // menu; it is not linked to a command.
                this.changeButton.Enabled = true;
                this._associateProgramWithTitleCommand.Enabled = !IsProgramAlreadyAssociatedWithTitle();
                return;
            }
            this._changeStateToAlertCommand.Enabled = false;
            this._changeStateToManagedCommand.Enabled = false;
            this._changeStateToExcludedCommand.Enabled = false;
            this._changeStateToUnidentifiedCommand.Enabled = false;
            this.changeButton.Enabled = false;
            _associateProgramWithTitleCommand.Enabled = false;
        }

        private void associateButton_Click(object sender, EventArgs e)
        {
            this.AssociateProgramWithTitle();
        }

        private void installedProgramsGrid_ViewDoubleClick(object sender, EventArgs e)
        {
            // A double-click anywhere on the grid takes the same path as Open program, including
            // the active-row check.
            EditSelectedProgram();
        }

        #region IConfigurationPanel Members

        string IConfigurationPanel.Name
        {
            // Returns the control's Name, which the constructor sets to the same string the
            // descriptor uses.
            get { return Name; }
        }

        #endregion

        #region IDataPanel Members

        /// <summary>
        /// Nothing is pending on this panel, because state changes and associations are saved as
        /// they are made.
        /// </summary>
        public void Cancel() { }

        public void Save() { }

        #endregion IDataPanel Members

        /// <summary>
        /// Builds five views over different tables, each capped at 5000 rows and sharing one
        /// metadata key. Only the alert view gets Id and ProgramType fields here. The change-button
        /// menu items reuse the grid items' click handlers. Metadata is consolidated before the
        /// grid's saved settings are loaded through IPersistComponentSettings. The layout has four
        /// rows, and the grid row takes the remaining height.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataContainer gridMenuStripMetadata = new MetadataContainer();
            MetadataLinkableContainer gridMenuStripLinkMetadata = new MetadataLinkableContainer();
            ViewDefinition alertProgramsView = new ViewDefinition();
            FieldObject hiddenIdField = new FieldObject();
            FieldObject hiddenTypeField = new FieldObject();
            FieldObject keyIdField = new FieldObject();
            FieldObject keyTypeField = new FieldObject();
            ViewDefinition anomaliesView = new ViewDefinition();
            ViewDefinition excludedProgramsView = new ViewDefinition();
            ViewDefinition managedProgramsView = new ViewDefinition();
            ViewDefinition unidentifiedProgramsView = new ViewDefinition();
            MetadataLinkableContainer gridOpenProgramMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer gridAlertMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer gridExcludedMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer gridManagedMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer gridUnidentifiedMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer gridAssociateMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer changeButtonAlertMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer changeButtonExcludedMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer changeButtonManagedMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer changeButtonUnidentifiedMetadata = new MetadataLinkableContainer();
            MetadataLeaf descriptionLabelMetadata = new MetadataLeaf();
            MetadataContainer gridMetadata = new MetadataContainer();
            MetadataContainer internalMenuStripMetadata = new MetadataContainer();
            MetadataLinkableContainer internalMenuStripLinkMetadata = new MetadataLinkableContainer();
            MetadataLeaf viewFilterComboBoxMetadata = new MetadataLeaf();
            MetadataLeaf associateButtonMetadata = new MetadataLeaf();
            MetadataLeaf changeButtonMetadata = new MetadataLeaf();
            this.gridOpenProgramMenuItem = new BrariVanToolStripMenuItem();
            this.gridAlertMenuItem = new BrariVanToolStripMenuItem();
            this.gridExcludedMenuItem = new BrariVanToolStripMenuItem();
            this.gridManagedMenuItem = new BrariVanToolStripMenuItem();
            this.gridUnidentifiedMenuItem = new BrariVanToolStripMenuItem();
            this.gridAssociateMenuItem = new BrariVanToolStripMenuItem();
            this.changeButtonAlertMenuItem = new BrariVanToolStripMenuItem();
            this.changeButtonExcludedMenuItem = new BrariVanToolStripMenuItem();
            this.changeButtonManagedMenuItem = new BrariVanToolStripMenuItem();
            this.changeButtonUnidentifiedMenuItem = new BrariVanToolStripMenuItem();
            this.descriptionLabel = new BrariVanLabel();
            this.installedProgramsGrid = new BrariVanGrid();
            this.gridContextMenu = new BrariVanContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.viewFilterComboBox = new BrariVanLabeledViewComboBox();
            this.associateButton = new BrariVanButton();
            this.changeButton = new BrariVanButton();
            this.tableLayoutOrganizer = new TableLayoutOrganizer(this.components);
            this.changeButtonContextMenu = new BrariVanContextMenuStrip(this.components);
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.gridContextMenu.SuspendLayout();
            this.changeButtonContextMenu.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // gridOpenProgramMenuItem
            //
            this.gridOpenProgramMenuItem.Name = "gridOpenProgramMenuItem";
            this.gridOpenProgramMenuItem.Size = new System.Drawing.Size(154, 22);
            this.gridOpenProgramMenuItem.Text = "Open program";
            this.gridOpenProgramMenuItem.Click += new System.EventHandler(this.gridOpenProgramMenuItem_Click);
            //
            // gridAlertMenuItem
            //
            this.gridAlertMenuItem.Name = "gridAlertMenuItem";
            this.gridAlertMenuItem.Size = new System.Drawing.Size(154, 22);
            this.gridAlertMenuItem.Text = "Alert";
            this.gridAlertMenuItem.Click += new System.EventHandler(this.gridAlertMenuItem_Click);
            //
            // gridExcludedMenuItem
            //
            this.gridExcludedMenuItem.Name = "gridExcludedMenuItem";
            this.gridExcludedMenuItem.Size = new System.Drawing.Size(154, 22);
            this.gridExcludedMenuItem.Text = "Excluded";
            this.gridExcludedMenuItem.Click += new System.EventHandler(this.gridExcludedMenuItem_Click);
            //
            // gridManagedMenuItem
            //
            this.gridManagedMenuItem.Name = "gridManagedMenuItem";
            this.gridManagedMenuItem.Size = new System.Drawing.Size(154, 22);
            this.gridManagedMenuItem.Text = "Managed";
            this.gridManagedMenuItem.Click += new System.EventHandler(this.gridManagedMenuItem_Click);
            //
            // gridUnidentifiedMenuItem
            //
            this.gridUnidentifiedMenuItem.Name = "gridUnidentifiedMenuItem";
            this.gridUnidentifiedMenuItem.Size = new System.Drawing.Size(154, 22);
            this.gridUnidentifiedMenuItem.Text = "Unidentified";
            this.gridUnidentifiedMenuItem.Click += new System.EventHandler(this.gridUnidentifiedMenuItem_Click);
            //
            // gridAssociateMenuItem
            //
            this.gridAssociateMenuItem.Name = "gridAssociateMenuItem";
            this.gridAssociateMenuItem.Size = new System.Drawing.Size(154, 22);
            this.gridAssociateMenuItem.Text = "Associate";
            this.gridAssociateMenuItem.Click += new System.EventHandler(this.gridAssociateMenuItem_Click);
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
            // descriptionLabel
            //
            this.descriptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.descriptionLabel.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.descriptionLabel, 2);
            this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(445, 13);
            this.descriptionLabel.TabIndex = 3;
            this.descriptionLabel.Text = "Select a user to associate with the selected asset(s).";
            //
            // installedProgramsGrid
            //
            this.installedProgramsGrid.AllowPreviewing = false;
            this.installedProgramsGrid.AllowViewManagement = false;
            this.tableLayoutPanel.SetColumnSpan(this.installedProgramsGrid, 2);
            this.installedProgramsGrid.ContextMenuStrip = this.gridContextMenu;
            this.installedProgramsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.installedProgramsGrid.Location = new System.Drawing.Point(0, 69);
            this.installedProgramsGrid.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            gridMenuStripMetadata.ComponentName = "internalMenuStrip";
            gridMenuStripLinkMetadata.ComponentName = null;
            gridMenuStripLinkMetadata.Id = -1;
            gridMenuStripMetadata.MetadataIds.Add(gridMenuStripLinkMetadata);
            this.installedProgramsGrid.MetadataIds.Add(gridMenuStripMetadata);
            this.installedProgramsGrid.Name = "installedProgramsGrid";
            this.installedProgramsGrid.Renderer.Source = null;
            this.installedProgramsGrid.SaveSettings = true;
            this.installedProgramsGrid.ShowGroupPanel = false;
            this.installedProgramsGrid.ShowIndicator = false;
            this.installedProgramsGrid.ShowStatus = true;
            this.installedProgramsGrid.Size = new System.Drawing.Size(445, 284);
            this.installedProgramsGrid.TabIndex = 1;
            hiddenIdField.FieldName = ProgramIdFieldName;
            hiddenTypeField.FieldName = ProgramTypeFieldName;
            alertProgramsView.HiddenFields.Add(hiddenIdField);
            alertProgramsView.HiddenFields.Add(hiddenTypeField);
            alertProgramsView.HideKeyFields = false;
            keyIdField.FieldName = ProgramIdFieldName;
            keyIdField.IsPrimaryKey = true;
            keyTypeField.FieldName = ProgramTypeFieldName;
            alertProgramsView.KeyFields.Add(keyIdField);
            alertProgramsView.KeyFields.Add(keyTypeField);
            alertProgramsView.MaxRows = 5000;
            alertProgramsView.MetaDataKey = "vPROGRAM_TITLE";
            alertProgramsView.TableName = "vProgramAlertPrograms";
            anomaliesView.MaxRows = 5000;
            anomaliesView.MetaDataKey = "vPROGRAM_TITLE";
            anomaliesView.TableName = "vProgramAnomalies";
            excludedProgramsView.MaxRows = 5000;
            excludedProgramsView.MetaDataKey = "vPROGRAM_TITLE";
            excludedProgramsView.TableName = "vProgramExcludedPrograms";
            managedProgramsView.MaxRows = 5000;
            managedProgramsView.MetaDataKey = "vPROGRAM_TITLE";
            managedProgramsView.TableName = "vProgramManagedPrograms";
            unidentifiedProgramsView.MaxRows = 5000;
            unidentifiedProgramsView.MetaDataKey = "vPROGRAM_TITLE";
            unidentifiedProgramsView.TableName = "vProgramUnidentifiedPrograms";
            this.installedProgramsGrid.ViewDefinitions.Add(alertProgramsView);
            this.installedProgramsGrid.ViewDefinitions.Add(anomaliesView);
            this.installedProgramsGrid.ViewDefinitions.Add(excludedProgramsView);
            this.installedProgramsGrid.ViewDefinitions.Add(managedProgramsView);
            this.installedProgramsGrid.ViewDefinitions.Add(unidentifiedProgramsView);
            this.installedProgramsGrid.ViewKey = "InstalledProgramsDialog.ProgramsGrid1";
            this.installedProgramsGrid.ViewManagementType = ViewManagementType.None;
            this.installedProgramsGrid.DoubleClick += new System.EventHandler(this.installedProgramsGrid_ViewDoubleClick);
            this.installedProgramsGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.installedProgramsGrid_SelectionChanged);
            this.installedProgramsGrid.ConsolidateMetadataIds();
            //
            // gridContextMenu
            //
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.gridOpenProgramMenuItem,
                this.toolStripMenuItem1,
                this.gridAlertMenuItem,
                this.gridExcludedMenuItem,
                this.gridManagedMenuItem,
                this.gridUnidentifiedMenuItem,
                this.toolStripMenuItem2,
                this.gridAssociateMenuItem});
            gridOpenProgramMetadata.ComponentName = null;
            gridOpenProgramMetadata.Id = 271;
            gridOpenProgramMetadata.ThisComponent = this.gridOpenProgramMenuItem;
            gridAlertMetadata.ComponentName = null;
            gridAlertMetadata.Id = 273;
            gridAlertMetadata.ThisComponent = this.gridAlertMenuItem;
            gridExcludedMetadata.ComponentName = null;
            gridExcludedMetadata.Id = 274;
            gridExcludedMetadata.ThisComponent = this.gridExcludedMenuItem;
            gridManagedMetadata.ComponentName = null;
            gridManagedMetadata.Id = 275;
            gridManagedMetadata.ThisComponent = this.gridManagedMenuItem;
            gridUnidentifiedMetadata.ComponentName = null;
            gridUnidentifiedMetadata.Id = 276;
            gridUnidentifiedMetadata.ThisComponent = this.gridUnidentifiedMenuItem;
            gridAssociateMetadata.ComponentName = null;
            gridAssociateMetadata.Id = 277;
            gridAssociateMetadata.ThisComponent = this.gridAssociateMenuItem;
            this.gridContextMenu.MetadataIds.Add(gridOpenProgramMetadata);
            this.gridContextMenu.MetadataIds.Add(gridAlertMetadata);
            this.gridContextMenu.MetadataIds.Add(gridExcludedMetadata);
            this.gridContextMenu.MetadataIds.Add(gridManagedMetadata);
            this.gridContextMenu.MetadataIds.Add(gridUnidentifiedMetadata);
            this.gridContextMenu.MetadataIds.Add(gridAssociateMetadata);
            this.gridContextMenu.Name = "gridContextMenu";
            this.gridContextMenu.Size = new System.Drawing.Size(155, 148);
            //
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(151, 6);
            //
            // toolStripMenuItem2
            //
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(151, 6);
            //
            // viewFilterComboBox
            //
            this.viewFilterComboBox.Caption = "View:";
            this.viewFilterComboBox.CausesDirty = false;
            this.viewFilterComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewFilterComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.viewFilterComboBox.FormKey = null;
            this.viewFilterComboBox.Grid = this.installedProgramsGrid;
            this.viewFilterComboBox.HasPaddingForErrorIcon = false;
            this.viewFilterComboBox.Location = new System.Drawing.Point(0, 23);
            this.viewFilterComboBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.viewFilterComboBox.Name = "viewFilterComboBox";
            this.viewFilterComboBox.Size = new System.Drawing.Size(225, 36);
            this.viewFilterComboBox.TabIndex = 0;
            //
            // associateButton
            //
            this.associateButton.AutoSize = true;
            this.associateButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.associateButton.Location = new System.Drawing.Point(355, 0);
            this.associateButton.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.associateButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.associateButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.associateButton.Name = "associateButton";
            this.associateButton.Size = new System.Drawing.Size(75, 23);
            this.associateButton.TabIndex = 3;
            this.associateButton.Text = "Associate";
            this.associateButton.UseVisualStyleBackColor = true;
            this.associateButton.Click += new System.EventHandler(this.associateButton_Click);
            //
            // changeButton
            //
            this.changeButton.AutoSize = true;
            this.changeButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.changeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.changeButton.Location = new System.Drawing.Point(270, 0);
            this.changeButton.Margin = new System.Windows.Forms.Padding(0);
            this.changeButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.changeButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.changeButton.Name = "changeButton";
            this.changeButton.Size = new System.Drawing.Size(75, 23);
            this.changeButton.TabIndex = 2;
            this.changeButton.Text = "Change";
            this.changeButton.UseVisualStyleBackColor = true;
            this.changeButton.Click += new System.EventHandler(this.changeButton_Click);
            //
            // tableLayoutOrganizer
            //
            this.tableLayoutOrganizer.IsSettingTabIndexes = true;
            //
            // changeButtonContextMenu
            //
            this.changeButtonContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.changeButtonAlertMenuItem,
                this.changeButtonExcludedMenuItem,
                this.changeButtonManagedMenuItem,
                this.changeButtonUnidentifiedMenuItem});
            changeButtonAlertMetadata.ComponentName = null;
            changeButtonAlertMetadata.Id = 273;
            changeButtonAlertMetadata.ThisComponent = this.changeButtonAlertMenuItem;
            changeButtonExcludedMetadata.ComponentName = null;
            changeButtonExcludedMetadata.Id = 274;
            changeButtonExcludedMetadata.ThisComponent = this.changeButtonExcludedMenuItem;
            changeButtonManagedMetadata.ComponentName = null;
            changeButtonManagedMetadata.Id = 275;
            changeButtonManagedMetadata.ThisComponent = this.changeButtonManagedMenuItem;
            changeButtonUnidentifiedMetadata.ComponentName = null;
            changeButtonUnidentifiedMetadata.Id = 276;
            changeButtonUnidentifiedMetadata.ThisComponent = this.changeButtonUnidentifiedMenuItem;
            this.changeButtonContextMenu.MetadataIds.Add(changeButtonAlertMetadata);
            this.changeButtonContextMenu.MetadataIds.Add(changeButtonExcludedMetadata);
            this.changeButtonContextMenu.MetadataIds.Add(changeButtonManagedMetadata);
            this.changeButtonContextMenu.MetadataIds.Add(changeButtonUnidentifiedMetadata);
            this.changeButtonContextMenu.Name = "changeButtonContextMenu";
            this.changeButtonContextMenu.Size = new System.Drawing.Size(143, 92);
            //
            // tableLayoutPanel
            //
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.installedProgramsGrid, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.viewFilterComboBox, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanel, 0, 3);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(450, 386);
            this.tableLayoutPanel.TabIndex = 2;
            //
            // flowLayoutPanel
            //
            this.flowLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanel.AutoSize = true;
            this.flowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel.CausesValidation = false;
            this.tableLayoutPanel.SetColumnSpan(this.flowLayoutPanel, 2);
            this.flowLayoutPanel.Controls.Add(this.associateButton);
            this.flowLayoutPanel.Controls.Add(this.changeButton);
            this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel.Location = new System.Drawing.Point(15, 363);
            this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(15, 10, 5, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(430, 23);
            this.flowLayoutPanel.TabIndex = 2;
            this.flowLayoutPanel.WrapContents = false;
            //
            // InstalledProgramsBaseDataPanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.tableLayoutPanel);
            descriptionLabelMetadata.ComponentName = "descriptionLabel";
            descriptionLabelMetadata.Id = 2582;
            descriptionLabelMetadata.ThisComponent = this.descriptionLabel;
            gridMetadata.ComponentName = "BrariVanGrid";
            internalMenuStripMetadata.ComponentName = "internalMenuStrip";
            internalMenuStripLinkMetadata.ComponentName = null;
            internalMenuStripLinkMetadata.Id = -1;
            internalMenuStripLinkMetadata.ThisComponent = null;
            internalMenuStripMetadata.MetadataIds.Add(internalMenuStripLinkMetadata);
            internalMenuStripMetadata.ThisComponent = null;
            gridMetadata.MetadataIds.Add(internalMenuStripMetadata);
            gridMetadata.ThisComponent = this.installedProgramsGrid;
            viewFilterComboBoxMetadata.ComponentName = "BrariVanLabeledViewComboBox";
            viewFilterComboBoxMetadata.Id = 2585;
            viewFilterComboBoxMetadata.ThisComponent = this.viewFilterComboBox;
            associateButtonMetadata.ComponentName = "associateButton";
            associateButtonMetadata.Id = 128;
            associateButtonMetadata.ThisComponent = this.associateButton;
            changeButtonMetadata.ComponentName = "changeButton";
            changeButtonMetadata.Id = 127;
            changeButtonMetadata.ThisComponent = this.changeButton;
            this.MetadataIds.Add(descriptionLabelMetadata);
            this.MetadataIds.Add(gridMetadata);
            this.MetadataIds.Add(viewFilterComboBoxMetadata);
            this.MetadataIds.Add(associateButtonMetadata);
            this.MetadataIds.Add(changeButtonMetadata);
            this.MinimumSize = new System.Drawing.Size(450, 350);
            this.Name = "InstalledProgramsBaseDataPanel";
            this.Size = new System.Drawing.Size(450, 386);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)this.installedProgramsGrid).LoadComponentSettings();
            this.gridContextMenu.ResumeLayout(false);
            this.changeButtonContextMenu.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
