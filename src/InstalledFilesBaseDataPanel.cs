using System;
using System.Windows.Forms;

using DevExpress.Data;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory {
	//------------------------------------------------------------------
	/// <summary>
	/// Panel which lists installed files and software titles
	/// </summary>
	//------------------------------------------------------------------
	public partial class InstalledFilesBaseDataPanel : BrariVanConfigurationPanel, IConfigurationPanel
	{

		//------------------------------------------------------------------
		// Constants
		//------------------------------------------------------------------
		#region "Constants"

		private const String SoftwareIdFieldName = "SoftwareId";
		private const String SoftwareTypeCodeIdFieldName = "SoftwareType";

		private const Int32 InstalledFilesBaseDataPanelTitleMetadataId = 2589;

		// ViewNames.
		private const Int32 ApprovedSupportedViewNameId = 709;

		// HelpIds
		private const Int32 _panelHelpContextId = 3009;

		private const String SoftwareTitleFieldName = "Name";

		#endregion

		//------------------------------------------------------------------
		// Fields.
		//------------------------------------------------------------------
		#region "Fields"

		private CommandObserverCollection	_commandObservers = null;
		private BasicCommand				_changeStateToAlertCommand = null;
		private BasicCommand				_changeStateToExcludedCommand = null;
		private BasicCommand				_changeStateToManagedCommand = null;
		private BasicCommand				_changeStateToUnidentifiedCommand = null;
		private BasicCommand				_editFileCommand = null;
		private ApplicationCommand			_associateFileWithTitleCommand = null;

		#endregion

		//------------------------------------------------------------------
		/// <summary>
		/// Constructor.
		/// </summary>
		//------------------------------------------------------------------
		public InstalledFilesBaseDataPanel() {
			InitializeComponent(); // This method is in machine generated code.

			//
			// Set name.
			//
			Name = "InstalledFilesBaseDataPanel";

			//
			// Set title.
			//
			Title = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(InstalledFilesBaseDataPanelTitleMetadataId);
			LargeImage = Resources.installedfiles_48x48;
			SmallIcon = Resources.installedfiles;


			// Sets the help topic shown for this panel.
			this._helpContextId = _panelHelpContextId;

			SetContextMenuMetaDataIds();
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Gets the name of the panel.
		/// </summary>
		//------------------------------------------------------------------
		String IConfigurationPanel.Name {
			get {
				return base.Name;
			}
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Gets a new panel descriptor.
		/// </summary>
		/// <returns>Returns a new panel descriptor.</returns>
		//------------------------------------------------------------------
		internal static ConfigurationPanelDescriptor GetDescriptor() {
			return new ConfigurationPanelDescriptor(
				InventoryConfigurationPanelFactory.Instance,
				"InstalledFilesBaseDataPanel",
				InstalledFilesBaseDataPanelTitleMetadataId,
				Resources.installedfiles);
		}

		#region IDisposable
		//------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		//------------------------------------------------------------------
		protected override void Dispose(bool disposing) {
			// Call base Dispose.
			base.Dispose(disposing);

			// Observers are disposed after the base Dispose. The field is null if
			// PreBindPanelToData never ran.
			if (disposing && _commandObservers != null)
				_commandObservers.Dispose();
		}
		#endregion

		//------------------------------------------------------------------
		/// <summary>
		/// Pre-binding event.
		/// </summary>
		//------------------------------------------------------------------
		protected override void PreBindPanelToData() {
			base.PreBindPanelToData();

			SetupCommands();
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Sets the context menu meta data ids.
		/// </summary>
		//------------------------------------------------------------------
		private void SetContextMenuMetaDataIds() {
			// These ids must match the ids the designer links to the same menu items. The grid
			// menu and the change-button menu share ids 273 to 276 for the same four states.
			SetMetadataId(changeButtonAlertMenuItem, 273);
			SetMetadataId(changeButtonExcludedMenuItem, 274);
			SetMetadataId(changeButtonManagedMenuItem, 275);
			SetMetadataId(changeButtonUnidentifiedMenuItem, 276);

			SetMetadataId(gridAlertMenuItem, 273);
			SetMetadataId(gridExcludedMenuItem, 274);
			SetMetadataId(gridManagedMenuItem, 275);
			SetMetadataId(gridUnidentifiedMenuItem, 276);
			SetMetadataId(gridAssociateMenuItem, 277);
			SetMetadataId(gridOpenFileMenuItem, 1882);
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Post-binding event.
		/// </summary>
		//------------------------------------------------------------------
		protected override void PostBindPanelToData() {
			base.PostBindPanelToData();

			// This needs the commands created in PreBindPanelToData, since it sets their Enabled
			// values.
			SetControlsEnabledAndDisabled();

			// Only the first view definition is given key and hidden fields in the designer.
			// Copying them onto every other view means each filtered view carries SoftwareId and
			// SoftwareType, which GetSelectedFileIds and SetControlsEnabledAndDisabled read from
			// the selected rows. The loop starts at 1 so the first view is not copied onto itself.
			for (Int32 i = 1; i < installedFilesGrid.ViewDefinitions.Count; i++) {
				installedFilesGrid.ViewDefinitions[i].KeyFields.CopyItems(installedFilesGrid.ViewDefinitions[0].KeyFields);
				installedFilesGrid.ViewDefinitions[i].HiddenFields.CopyItems(installedFilesGrid.ViewDefinitions[0].HiddenFields);
			}

			// Intialize Form's grid.
			this.installedFilesGrid.InitializeGrid(TDE.Credentials);

			// The default view is found by the name made from system view type, localized label
			// and list display type, so the localized label must match the view's saved name.
			String viewName = ViewType.SystemView +
							  InventoryAddIn.Instance.Localizer.GetLabelLocalized(ApprovedSupportedViewNameId) +
							  ViewDisplayType.List;
			// Set grid to default view.
			viewFilterComboBox.SelectViewByName(viewName);

			// This runs after the default view is selected, because it edits only the active view
			// definition. A view selected later from the combo box does not pass through this
			// method.
			HideSlamColumnIfSlamIsNotLicense();
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Configures the panel commands.
		/// </summary>
		//------------------------------------------------------------------
		private void SetupCommands() {
			// This runs on every pre-bind, so each call creates a new observer collection and new
			// commands, replacing the previous ones. SetControlsEnabledAndDisabled depends on
			// these commands, so this must run before post-binding.
			_commandObservers = new CommandObserverCollection();

			_changeStateToAlertCommand = new BasicCommand("ChangeStateToAlert");
			CommandObserver observer = new CommandObserver(_changeStateToAlertCommand);
			observer.Add(gridAlertMenuItem);
			observer.Add(changeButtonAlertMenuItem);
			_commandObservers.Add(_changeStateToAlertCommand.Name, observer);

			_changeStateToExcludedCommand = new BasicCommand("ChangeStateToExcluded");
			observer = new CommandObserver(_changeStateToExcludedCommand);
			observer.Add(gridExcludedMenuItem);
			observer.Add(changeButtonExcludedMenuItem);
			_commandObservers.Add(_changeStateToExcludedCommand.Name, observer);

			_changeStateToManagedCommand = new BasicCommand("ChangeStateToManaged");
			observer = new CommandObserver(_changeStateToManagedCommand);
			observer.Add(gridManagedMenuItem);
			observer.Add(changeButtonManagedMenuItem);
			_commandObservers.Add(_changeStateToManagedCommand.Name, observer);

			// This name is the key under which the observer is stored in _commandObservers, so
			// each command here needs a distinct name.
			_changeStateToUnidentifiedCommand = new BasicCommand("ChangeStateToUnified");
			observer = new CommandObserver(_changeStateToUnidentifiedCommand);
			observer.Add(gridUnidentifiedMenuItem);
			observer.Add(changeButtonUnidentifiedMenuItem);
			_commandObservers.Add(_changeStateToUnidentifiedCommand.Name, observer);

			_editFileCommand = new BasicCommand("EditFile");
			observer = new CommandObserver(_editFileCommand);
			observer.Add(gridOpenFileMenuItem);
			_commandObservers.Add(_editFileCommand.Name, observer);

			// Unlike the other commands, this one is shared from the inventory module instead of
			// being created by the panel. The panel supplies the selected file ids through the
			// command's Data property just before calling Execute.
			_associateFileWithTitleCommand = InventoryAddIn.Instance.InventoryModule.Commands["AssociateFileWithTitle"];
			observer = new CommandObserver(_associateFileWithTitleCommand);
			observer.Add(gridAssociateMenuItem);
			observer.Add(associateButton);
			_commandObservers.Add(_associateFileWithTitleCommand.Name, observer);
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Determines whether [a file] is [already] associated with a title
		/// for the active title selected.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if identifies file is already [associated with title]; otherwise, <c>false</c>.
		/// </returns>
		//------------------------------------------------------------------
		private Boolean IsSoftwareFileAlreadyAssociatedWithTitle() {
			// Any selection other than a single row counts as not associated, so this returns
			// false for zero or several rows.
			if (installedFilesGrid.SelectedRowCount != 1)
				return false;

			if (installedFilesGrid.SelectedDataRow.Table.Columns.Contains(SoftwareTitleFieldName)) {
				String softwareTitle = installedFilesGrid.SelectedDataRow[SoftwareTitleFieldName].AsString;
				// A null or empty title means the file is not linked to a software title yet.
				return !String.IsNullOrEmpty(softwareTitle);
			}
			else
				return false;
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Hides the SLAM column if SLAM is not license.
		/// </summary>
		//------------------------------------------------------------------
		private void HideSlamColumnIfSlamIsNotLicense() {
			// Without a software licence management licence, the title field is hidden in the
			// active view, and it is added only if it is not already there, so repeated binding
			// adds no duplicate. With the licence, the field is taken out of the hidden list and
			// made a key field so its value is present on selected rows.
			if (!TDE.Licensing.IsItemLicensed(LicenseItemName.SoftwareLicenseManagement) &&
				!installedFilesGrid.ActiveViewDefinition.HiddenFields.Contains(SoftwareTitleFieldName)) {
				FieldObject softwareTitleField = new FieldObject(SoftwareTitleFieldName);
				installedFilesGrid.ActiveViewDefinition.HiddenFields.Add(softwareTitleField);
			}
			else if (TDE.Licensing.IsItemLicensed(LicenseItemName.SoftwareLicenseManagement)) {
				// Handle software managment in case someone accidently added it to the hidden list.
				if (installedFilesGrid.ActiveViewDefinition.HiddenFields.Contains(SoftwareTitleFieldName))
					installedFilesGrid.ActiveViewDefinition.HiddenFields.Remove(SoftwareTitleFieldName);

				// IsSoftwareFileAlreadyAssociatedWithTitle looks for this column on the selected
				// row. If the column is absent, that method returns false and the associate
				// command stays enabled.
				if (!installedFilesGrid.ActiveViewDefinition.KeyFields.Contains(SoftwareTitleFieldName)) {
					FieldObject softwareTitleField = new FieldObject(SoftwareTitleFieldName);
					installedFilesGrid.ActiveViewDefinition.KeyFields.Add(softwareTitleField);
				}
			}
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Edits the selected file.
		/// </summary>
		//------------------------------------------------------------------
		private void EditSelectedFile() {
			if (installedFilesGrid.IsDataRowActive) {
				try {
					Int32 fileId;
					using (WaitCursor cursor = new WaitCursor()) {
						// The cast assumes the focused row has an integer SoftwareId; if it does
						// not, the resulting exception is wrapped below as an open-file error.
						fileId = (Int32)installedFilesGrid.SelectedValue(SoftwareIdFieldName);
						DBSession db = DBSession.OpenNew(TDE.Credentials);
						try {
							using (db = db.Connect()) {
								File file = InventoryAddIn.Instance.InventoryModule.Service.GetFile(db, fileId);
								// The file is detached from the session before the dialog edits
								// it, so the dialog works on the file independently of this
								// session.
								db.Detach(file);
								
								using (InstalledFileDialog dialog = new InstalledFileDialog(file, EditableObjectChangeType.Edit)) {
									DialogResult result = dialog.ShowDialog();
									if (result == DialogResult.OK) {
										installedFilesGrid.RefreshData(true);
									}
								}
							}
						}
						finally {
							// The session is closed in finally, so it is closed whether the dialog
							// is cancelled or an exception is thrown.
							db.Close();
						}
					}
				}
				catch (Exception ex) {
					throw new ApplicationErrorException(ex, InventoryModuleErrorCode.OpenInstalledFile);
				}
			}
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Changes the state of the selected file.
		/// </summary>
		/// <param name="selectedRows">The selected rows.</param>
		/// <param name="softwareCategorization">The software categorization.</param>
		//------------------------------------------------------------------
		private void ChangeFileState(BrariVanDataRow[] selectedRows, SoftwareCategorization softwareCategorization) {
			// An empty selection does nothing. The ids are read again from the grid's current
			// selection rather than from selectedRows, so the grid selection is the one that gets
			// changed.
			if (selectedRows.Length > 0) {
				try {
					using (WaitCursor cursor = new WaitCursor()) {
						IdCollection fileIds = GetSelectedFileIds();
						DBSession db = DBSession.OpenNew(TDE.Credentials);
						try {
							using (db = db.Connect()) {
								FileCollection files = InventoryAddIn.Instance.InventoryModule.Service.GetFiles(db, fileIds);
								foreach (File file in files) {
									// Files already in the target state are skipped, so only
									// changed files are persisted. All changes are saved together
									// in one SaveChanges call.
									if (file.SoftwareCategorization != softwareCategorization) {
										file.SoftwareCategorization = softwareCategorization;
										InventoryAddIn.Instance.InventoryModule.Service.PersistFile(db, file);
									}
								}
								db.SaveChanges();
							}
						}
						finally {
							db.Close();
						}
						// The refresh comes after the session is closed, so the grid reloads data
						// that has already been saved. Any failure is rethrown wrapped with the
						// change-state error code.
						installedFilesGrid.RefreshData(true);
					}
				}
				catch (Exception ex) {
					throw new ApplicationErrorException(ex, InventoryModuleErrorCode.ChangeInstalledFileState);
				}
			}
		}

		private void AssociateFileWithTitle() {
			IdCollection idCollection = GetSelectedFileIds();
			_associateFileWithTitleCommand.Data = idCollection;
			_associateFileWithTitleCommand.Execute(this);
			// We have to save the scroll position, because if a new title is created,
			// the list jumps to top position.
			Int32 rowHandle = installedFilesGrid.ActiveView.FocusedRowHandle;
			installedFilesGrid.RefreshData(true);
			installedFilesGrid.ActiveView.FocusedRowHandle = rowHandle;

			// Reset the state of the System Files panel.
			SetControlsEnabledAndDisabled();
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Gets the selected file ids.
		/// </summary>
		/// <returns></returns>
		//------------------------------------------------------------------
		public IdCollection GetSelectedFileIds() {
			IdCollection idCollection = new IdCollection();
			foreach (BrariVanDataRow row in installedFilesGrid.SelectedDataRows) {
				// The cast assumes every selected row has an integer SoftwareId; the key fields
				// copied to every view are what put this column on the rows.
				idCollection.Add((Int32)row[SoftwareIdFieldName]);
			}
			return idCollection;
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Gets the installed software for the row sent in.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <returns></returns>
		//------------------------------------------------------------------
		private InstalledSoftware GetInstalledSoftwareFromRow(BrariVanDataRow row) {
			InstalledSoftware installedSoftware = null;
			
			DBSession db = DBSession.OpenNew(TDE.Credentials);
			try {
				// The session itself, not the result of Connect, is what gets closed in finally.
				using(db.Connect()) {
					Int32 installedSoftwareId = (Int32)row[SoftwareIdFieldName];
					installedSoftware = InventoryAddIn.Instance.InventoryModule.Service.GetInstalledSoftware(db, installedSoftwareId);
				}
			}
			finally {
				if (db != null)
					db.Close();
			}
			return installedSoftware;
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Handles the Click event of the changeButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		//------------------------------------------------------------------
		private void changeButton_Click(System.Object sender, System.EventArgs e) {
			// The menu opens directly below the button by using the button's height as the y
			// offset.
			changeButtonContextMenu.Show(changeButton, 0, changeButton.Height);
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Handles the Click event of the gridEditSoftwareItemMenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		//------------------------------------------------------------------
		private void gridEditSoftwareItemMenuItem_Click(object sender, EventArgs e) {
			EditSelectedFile();
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Handles the Click event of the gridAlertMenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		//------------------------------------------------------------------
		private void gridAlertMenuItem_Click(object sender, EventArgs e) {
			ChangeFileState(installedFilesGrid.SelectedDataRows, SoftwareCategorization.Alert);
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Handles the Click event of the gridExcludedMenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		//------------------------------------------------------------------
		private void gridExcludedMenuItem_Click(object sender, EventArgs e) {
			ChangeFileState(installedFilesGrid.SelectedDataRows, SoftwareCategorization.Excluded);
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Handles the Click event of the gridManagedMenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		//------------------------------------------------------------------
		private void gridManagedMenuItem_Click(object sender, EventArgs e) {
			ChangeFileState(installedFilesGrid.SelectedDataRows, SoftwareCategorization.Managed);
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Handles the Click event of the gridUnidentifiedMenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		//------------------------------------------------------------------
		private void gridUnidentifiedMenuItem_Click(object sender, EventArgs e) {
			ChangeFileState(installedFilesGrid.SelectedDataRows, SoftwareCategorization.Unidentified);
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Handles the Click event of the gridAssociateMenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		//------------------------------------------------------------------
		private void gridAssociateMenuItem_Click(object sender, EventArgs e) {
			AssociateFileWithTitle();
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Handles the SelectionChanged event of the installedFilesGrid control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="DevExpress.Data.SelectionChangedEventHandler"/> instance containing the event data.</param>
		//------------------------------------------------------------------
		private void installedFilesGrid_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			SetControlsEnabledAndDisabled();
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Sets the controls enabled and disabled.
		/// </summary>
		//------------------------------------------------------------------
		private void SetControlsEnabledAndDisabled() {
			Boolean isRowSelected = installedFilesGrid.IsRowSelected;
			Boolean isOnlyOneRowSelected = (installedFilesGrid.SelectedDataRowCount == 1);

			// Opening a file's details needs exactly one row, so the edit command is disabled for
			// zero or several selected rows.
			_editFileCommand.Enabled = isOnlyOneRowSelected;

			// Change to software state menu items.
			if (isRowSelected) {
				// If only one line is selected, enable the correct one.
				if (isOnlyOneRowSelected) {
					// SoftwareType holds the code of the file's current categorization, and the
					// cast assumes it is never null. The command for the state the file is already
					// in is disabled; for example, a file coded Managed leaves only Alert,
					// Excluded and Unidentified enabled.
					Int32 codeId = (Int32)installedFilesGrid.SelectedValue(SoftwareTypeCodeIdFieldName);

					_changeStateToManagedCommand.Enabled = (codeId != (Int32)SoftwareCategorization.Managed);
					_changeStateToExcludedCommand.Enabled = (codeId != (Int32)SoftwareCategorization.Excluded);
					_changeStateToUnidentifiedCommand.Enabled = (codeId != (Int32)SoftwareCategorization.Unidentified);
					_changeStateToAlertCommand.Enabled = (codeId != (Int32)SoftwareCategorization.Alert);
				}
				else {
					// With more than one row selected, all four state commands are enabled.
					_changeStateToManagedCommand.Enabled = true;
					_changeStateToExcludedCommand.Enabled = true;
					_changeStateToUnidentifiedCommand.Enabled = true;
					_changeStateToAlertCommand.Enabled = true;
				}

				changeButton.Enabled = true;
				_associateFileWithTitleCommand.Enabled = !this.IsSoftwareFileAlreadyAssociatedWithTitle();
			}
			else {
				_changeStateToAlertCommand.Enabled = false;
				_changeStateToManagedCommand.Enabled = false;
				_changeStateToExcludedCommand.Enabled = false;
				_changeStateToUnidentifiedCommand.Enabled = false;
				changeButton.Enabled = false;
				_associateFileWithTitleCommand.Enabled = false;
			}
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Handles the Click event of the associateButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		//------------------------------------------------------------------
		private void associateButton_Click(object sender, EventArgs e) {
			AssociateFileWithTitle();
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Handles the DoubleClick event of the installedFilesGrid control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		//------------------------------------------------------------------
		private void installedFilesGrid_ViewDoubleClick(object sender, EventArgs e) {
			EditSelectedFile();
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Cancels any changes being made in this panel.
		/// </summary>
		//------------------------------------------------------------------
		public void Cancel() {
			// Do nothing.
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Saves any changes made in this panel.
		/// </summary>
		//------------------------------------------------------------------
		public void Save() {
			// Do nothing.
		}
	}
}
