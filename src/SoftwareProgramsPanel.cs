/*
 * Shows the software programs found on the asset being edited in the parent form, in a grid
 * filtered to that asset's id, and lets the user change each program's categorization, edit it,
 * associate it with a title, license or unlicense it, or list other assets that have it. A combo
 * box picks among several grid views, and the chosen view key is saved to settings so the next
 * bind restores it. SetupCommands, run from PreBindPanelToData, creates the commands that
 * SetControlsEnabledAndDisabled reads, so it must run before any enabled-state update. Every
 * selection change recomputes which commands are enabled from the selection size, the form's
 * read-only flag and the selected row's current category.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
  /// <summary>
  /// Panel hosted by a BrariVanForm; it reads the asset through the parent form's EditableObject
  /// and queries or saves changes through the inventory module's service.
  /// </summary>
  public class SoftwareProgramsPanel : BrariVanPanel
  {
    /// <summary>
    /// Grid column names; each lookup below reads a row by one of these, and the designer puts the
    /// same names in the grid's key and hidden fields.
    /// </summary>
    private const string AuditedSoftwareIdFieldName = "WorkstationInstalledProgramId";
    private const string InstalledSoftwareIdFieldName = "InstalledProgramId";
    private const string SoftwareTypeCodeIdFieldName = "ProgramTypeCodeId";
    private const string InstalledSizeFieldName = "InstalledSize";
    /// <summary>
    /// Filled with the asset id in BindPanelToData, so an asset with id 42 gives "(WorkstationId =
    /// 42)".
    /// </summary>
    private const string AssetsWithProgramFilter = "(WorkstationId = {0})";
    /// <summary>
    /// False until PostBindPanelToData runs, so every edit command stays disabled before binding
    /// finishes.
    /// </summary>
    private bool _isAuthorizedToEdit;
    /// <summary>
    /// Maps each command's Name to an observer that holds the command together with the menu items
    /// and buttons added to it.
    /// </summary>
    private CommandObserverCollection _commandObservers;
    private BasicCommand _changeStateToAlertCommand;
    private BasicCommand _changeStateToExcludedCommand;
    private BasicCommand _changeStateToManagedCommand;
    private BasicCommand _changeStateToUnidentifiedCommand;
    private BasicCommand _editInstalledSoftwareCommand;
    /// <summary>
    /// Typed separately from the BasicCommand fields because AssociateProgramWithTitle sets its
    /// Data before calling Execute.
    /// </summary>
    private AssociateProgramWithTitleCommand _associateProgramWithTitleCommand;
    private const string SoftwareViewTableNameDisplayMemberName = "Name";
    private const string SoftwareTitleFieldName = "SoftwareTitleName";
    /// <summary>
    /// Designer container; Dispose(bool) disposes it together with the components registered in it.
    /// </summary>
    private IContainer components;

    // Gets the Asset currently being displayed on the parent form.
    private Asset Asset
    {
      // A plain cast, so an EditableObject of any other type throws InvalidCastException on every
      // access.
      get { return (Asset) _parentBrariVanForm.EditableObject; }
    }

    /// <summary>
    /// Constructor for the System Programs panel.
    /// </summary>
    /// <param name="parentBrariVanForm">
    /// The form that contains this panel.
    /// </param>
    public SoftwareProgramsPanel(BrariVanForm parentBrariVanForm) : base(parentBrariVanForm)
    {
      InitializeComponent();

      // Assigns the same ids that InitializeComponent gives these menu items, and gives the
      // Change-button items the same ids as the matching grid items.
      SetContextMenuMetaDataIds();
      // Must follow InitializeComponent, because it hides controls that the designer code creates.
      VerifySlamLicense();
    }

    private void VerifySlamLicense()
    {
      // The licensed case hides the License and UnLicense menu items and keeps Associate; the
      // unlicensed case keeps those items and hides both Associate controls.
      if (TDE.Licensing.IsItemLicensed(LicenseItemName.SoftwareLicenseManagement))
      {
        licenseToolStripMenuItem.Visible = false;
        unlicenseToolStripMenuItem.Visible = false;
      }
      else
      {
        associateButton.Visible = false;
        gridAssociateMenuItem.Visible = false;
      }
    }

    private void SetContextMenuMetaDataIds()
    {
      // A Change-button item and the grid item for the same category share one id, so 302 through
      // 305 each appear twice.
      SetMetadataId(changeButtonAlertMenuItem, 302);
      SetMetadataId(changeButtonExcludedMenuItem, 303);
      SetMetadataId(changeButtonManagedMenuItem, 304);
      SetMetadataId(changeButtonUnidentifiedMenuItem, 305);

      SetMetadataId(gridAlertMenuItem, 302);
      SetMetadataId(gridExcludedMenuItem, 303);
      SetMetadataId(gridManagedMenuItem, 304);
      SetMetadataId(gridUnidentifiedMenuItem, 305);
      SetMetadataId(gridAssociateMenuItem, 306);
      SetMetadataId(gridEditSoftwareItemMenuItem, 300);
      SetMetadataId(gridShowAssetsMenuItem, 301);

    }

    /// <summary>
    /// Calls the base object's Dispose method and then disposes the
    /// command observers and commands of this panel.
    /// </summary>
    public new void Dispose()
    {
      // Declared with new, so it runs only when called through a SoftwareProgramsPanel reference;
      // a call through Control or IDisposable reaches only the base Dispose.
      base.Dispose();

      // Each field stays null until SetupCommands has run, so every dispose is guarded.
      if (_commandObservers != null)
      {
        _commandObservers.Dispose();
      }
      if (_changeStateToAlertCommand != null)
      {
        _changeStateToAlertCommand.Dispose();
      }
      if (_changeStateToExcludedCommand != null)
      {
        _changeStateToExcludedCommand.Dispose();
      }
      if (_changeStateToManagedCommand != null)
      {
        _changeStateToManagedCommand.Dispose();
      }
      if (_changeStateToUnidentifiedCommand != null)
      {
        _changeStateToUnidentifiedCommand.Dispose();
      }
      if (_editInstalledSoftwareCommand != null)
      {
        _editInstalledSoftwareCommand.Dispose();
      }
      if (_associateProgramWithTitleCommand != null)
      {
        _associateProgramWithTitleCommand.Dispose();
      }
}

    protected override void PreBindPanelToData()
    {
      // Commands are created here, before binding, because PostBindPanelToData enables and
      // disables them.
      SetupCommands();
    }

    protected override void BindPanelToData()
    {
      if (softwareProgramsGrid != null && softwareProgramsGrid.ActiveViewDefinition != null)
      {
        // Restricts the active view to rows whose WorkstationId equals the current asset's id.
        softwareProgramsGrid.ActiveViewDefinition.Filter = string.Format(AssetsWithProgramFilter,
          Asset.Id.ToString());
      }
      if (viewFilterComboBox != null)
      {
        // Set before DataSource so the items display by their Name property as soon as they are
        // bound.
        viewFilterComboBox.DisplayMember = SoftwareViewTableNameDisplayMemberName;
        // Returns null when the saved key matches no known view, and the combo box then keeps the
        // selection that binding gives it.
        SoftwareViewTableName lastActiveView = SoftwareViewTableName.FindSoftwareProgramsViewTableName(SoftwarePanelSettings
          .Default.LastActiveProgramView);
        // Assigning DataSource or SelectedItem can raise SelectedIndexChanged, which reloads the
        // grid through ChangeProgramsViewFilter.
        viewFilterComboBox.DataSource = SoftwareViewTableName.SoftwareProgramsFilterViewList;

        if (lastActiveView != null)
        {
          viewFilterComboBox.SelectedItem = lastActiveView;
        }
      }
    }

    protected override void PostBindPanelToData()
    {
      // A read-only form turns off every edit command; Show Assets does not depend on this flag.
      _isAuthorizedToEdit = !ParentBrariVanForm.ReadOnly;
      SetControlsEnabledAndDisabled();
    }


    private void SetupCommands()
    {
      // Each command gets its own observer, registered in this collection under the command's
      // Name.
      _commandObservers = new CommandObserverCollection();

      // Change State commands
      _changeStateToAlertCommand = new BasicCommand("ChangeStateToAlert");

      // The grid context-menu item and the Change-button menu item for a category both join one
      // observer, so they share a single command.
      CommandObserver changeAlertCO = new CommandObserver(_changeStateToAlertCommand);
      changeAlertCO.Add(gridAlertMenuItem);
      changeAlertCO.Add(changeButtonAlertMenuItem);
      _commandObservers.Add(_changeStateToAlertCommand.Name, changeAlertCO);


      _changeStateToExcludedCommand = new BasicCommand("ChangeStateToExclude");
      CommandObserver changeExcludedCO = new CommandObserver(_changeStateToExcludedCommand);
      changeExcludedCO.Add(gridExcludedMenuItem);
      changeExcludedCO.Add(changeButtonExcludedMenuItem);
      _commandObservers.Add(_changeStateToExcludedCommand.Name, changeExcludedCO);

      _changeStateToManagedCommand = new BasicCommand("ChangeStateToManaged");
      CommandObserver changeManagedCO = new CommandObserver(_changeStateToManagedCommand);
      changeManagedCO.Add(gridManagedMenuItem);
      changeManagedCO.Add(changeButtonManagedMenuItem);
      _commandObservers.Add(_changeStateToManagedCommand.Name, changeManagedCO);

      _changeStateToUnidentifiedCommand =
        new BasicCommand("ChangeStateToUnified");
      CommandObserver changeUnidentifiedCO =
        new CommandObserver(_changeStateToUnidentifiedCommand);
      changeUnidentifiedCO.Add(gridUnidentifiedMenuItem);
      changeUnidentifiedCO.Add(changeButtonUnidentifiedMenuItem);
      _commandObservers.Add(_changeStateToUnidentifiedCommand.Name, changeUnidentifiedCO);

      _editInstalledSoftwareCommand = new BasicCommand("EditInstalledSoftware");
      CommandObserver editInstalledSoftwareCO = new CommandObserver(_editInstalledSoftwareCommand);
      editInstalledSoftwareCO.Add(gridEditSoftwareItemMenuItem);
      editInstalledSoftwareCO.Add(editButton);
      _commandObservers.Add(_editInstalledSoftwareCommand.Name, editInstalledSoftwareCO);

      // Built with the inventory module; unlike the BasicCommands, its Name is set after
      // construction.
      _associateProgramWithTitleCommand = new AssociateProgramWithTitleCommand(InventoryAddIn.Instance.InventoryModule);
      _associateProgramWithTitleCommand.Name = "AssociateProgramWithTitle";
      CommandObserver associateProgramWithTitleCO = new CommandObserver(_associateProgramWithTitleCommand);
      // The null checks let the observer be built with only the Associate controls that exist.
      if (gridAssociateMenuItem != null)
      {
        associateProgramWithTitleCO.Add(gridAssociateMenuItem);
      }
      if (associateButton != null)
      {
        associateProgramWithTitleCO.Add(associateButton);
      }
      _commandObservers.Add(_associateProgramWithTitleCommand.Name, associateProgramWithTitleCO);
    }

    #region Form Event Handlers

    /// <summary>
    /// Shows the context menu when the Change button is clicked.
    /// </summary>
    private void changeButton_Click(object sender, EventArgs e)
    {
      // Opens the menu at the sender's Left and just below its bottom edge; a button at Left 0,
      // Top 0 and Height 23 gives the point (0, 23).
      changeButtonContextMenu.Show(changeButton,
                                    ((Control) sender).Left, ((Control) sender).Top + ((Control) sender).Height);
    }

    private void gridEditSoftwareItemMenuItem_Click(object sender, EventArgs e)
    {
      EditSelectedProgram();
    }

    private void gridShowAssetsMenuItem_Click(object sender, EventArgs e)
    {
      ShowAssetsWithProgram();
    }

    private void gridAlertMenuItem_Click(object sender, EventArgs e)
    {
      // The designer wires both the grid item and the Change-button item for each category to
      // these handlers, so both menus run the same path.
      ChangeProgramState(softwareProgramsGrid.SelectedDataRows, SoftwareCategorization.Alert);
    }

    private void gridExcludedMenuItem_Click(object sender, EventArgs e)
    {
      ChangeProgramState(softwareProgramsGrid.SelectedDataRows, SoftwareCategorization.Excluded);
    }

    private void gridManagedMenuItem_Click(object sender, EventArgs e)
    {
      ChangeProgramState(softwareProgramsGrid.SelectedDataRows, SoftwareCategorization.Managed);
    }

    private void gridUnidentifiedMenuItem_Click(object sender, EventArgs e)
    {
      ChangeProgramState(softwareProgramsGrid.SelectedDataRows, SoftwareCategorization.Unidentified);
    }

    private void gridAssociateMenuItem_Click(object sender, EventArgs e)
    {
      AssociateProgramWithTitle();
    }

    /// <summary>
    /// Updates the enabled state of the commands and controls when the selection changes.
    /// </summary>
    private void softwareProgramsGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      SetControlsEnabledAndDisabled();
    }

    private bool IsProgramAlreadyAssociatedWithTitle()
    {
      // Zero or several selected rows count as not associated, so the caller's single-selection
      // check decides the result in those cases.
      if (softwareProgramsGrid.SelectedRowCount != 1)
      {
        return false;
      }
      else
      {
        // A view without the title column counts as unassociated.
        if (softwareProgramsGrid.SelectedDataRow.Table.Columns.Contains(SoftwareTitleFieldName))
        {
          String titleName = softwareProgramsGrid.SelectedDataRow[SoftwareTitleFieldName].AsString;
          // An empty or null title name counts as unassociated.
          return !string.IsNullOrEmpty(titleName);
        }
        return false;
      }
    }
 
    private void SetControlsEnabledAndDisabled()
    {
      bool isSelection = softwareProgramsGrid.IsRowSelected;
      // Counts data rows, so a selection that holds no data rows counts as no single selection.
      bool isSingleSelection = (softwareProgramsGrid.SelectedDataRowCount == 1);

      // Some restrictions can be placed according to file state. Certain states can not be changed to themselves
      _changeStateToAlertCommand.Enabled = _isAuthorizedToEdit;
      _changeStateToManagedCommand.Enabled = _isAuthorizedToEdit;
      _changeStateToExcludedCommand.Enabled = _isAuthorizedToEdit;
      _changeStateToUnidentifiedCommand.Enabled = _isAuthorizedToEdit;

      // Edit and Associate act on exactly one row, so several selected rows disable both.
      _editInstalledSoftwareCommand.Enabled = isSingleSelection && _isAuthorizedToEdit;
      _associateProgramWithTitleCommand.Enabled = isSingleSelection && _isAuthorizedToEdit && !IsProgramAlreadyAssociatedWithTitle();
      // Listing other assets changes nothing, so only the selection count matters here.
      gridShowAssetsMenuItem.Enabled = isSingleSelection;

      if (isSelection)
      {
        // With several rows selected, the four category commands keep the plain authorization
        // value set above; only a single row narrows them further.
        if (isSingleSelection)
        {
          // Unboxed straight to int, so this column must hold an int value in every view.
          int typeCodeId = (int) softwareProgramsGrid.SelectedValue(SoftwareTypeCodeIdFieldName);
          // Turns off the row's current category; a row whose type code equals Managed gets
          // Managed disabled and Alert, Excluded and Unidentified enabled, given edit rights.
          _changeStateToManagedCommand.Enabled =
            _isAuthorizedToEdit && !(typeCodeId == (int) SoftwareCategorization.Managed);
          _changeStateToExcludedCommand.Enabled =
            _isAuthorizedToEdit && !(typeCodeId == (int) SoftwareCategorization.Excluded);
          _changeStateToUnidentifiedCommand.Enabled =
            _isAuthorizedToEdit && !(typeCodeId == (int) SoftwareCategorization.Unidentified);
          _changeStateToAlertCommand.Enabled = _isAuthorizedToEdit && !(typeCodeId == (int)SoftwareCategorization.Alert);
        }

        // The Change button depends only on edit rights; its menu items carry the per-category
        // rules.
        changeButton.Enabled = _isAuthorizedToEdit;
      }
      else
      {
        // With nothing selected every category command and the Change button are off, whatever the
        // edit rights.
        _changeStateToAlertCommand.Enabled = false;
        _changeStateToManagedCommand.Enabled = false;
        _changeStateToExcludedCommand.Enabled = false;
        _changeStateToUnidentifiedCommand.Enabled = false;
        changeButton.Enabled = false;
      }
    }

    private void viewFilterComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      ChangeProgramsViewFilter();
    }


    private void editButton_Click(object sender, EventArgs e)
    {
      EditSelectedProgram();
    }

    private void associateButton_Click(object sender, EventArgs e)
    {
      AssociateProgramWithTitle();
    }

    private void softwareProgramsGrid_ViewDoubleClick(object sender, EventArgs e)
    {
      EditSelectedProgram();
    }

    #endregion

    private void licenseToolStripMenuItem_Click(object sender, EventArgs e)
    {
      DoLicensePrograms(true);
    }

    private void unlicenseToolStripMenuItem_Click(object sender, EventArgs e)
    {
      DoLicensePrograms(false);
    }

    private void DoLicensePrograms(bool shouldLicense)
    {
      // Nothing selected means no service call and no refresh.
      if (softwareProgramsGrid.SelectedRowCount < 1)
      {
        return;
      }

      var auditedSoftwareIds = new IdCollection();
      foreach (var row in softwareProgramsGrid.SelectedDataRows)
      {
        // Rows without the WorkstationInstalledProgramId column are skipped, so the id list can be
        // empty while the service call still runs.
        if (row != null && row.Table.Columns.Contains(AuditedSoftwareIdFieldName))
        {
          auditedSoftwareIds.Add((int)row[AuditedSoftwareIdFieldName]);
        }
      }

      // Licensing uses a connection from the parent's session, unlike the edit and state changes,
      // which open their own sessions.
      using (var dbSession = ParentDBSession.Connect())
      {
        InventoryAddIn.Instance.InventoryModule.Service.LicenseProgramsForAsset(dbSession, auditedSoftwareIds, Asset.Id, shouldLicense);
      }
      // Refreshes only the rows whose ids were sent, not the whole grid.
      softwareProgramsGrid.RefreshData(auditedSoftwareIds.ToArray());
    }

    #region Helper Methods

    /// <summary>
    /// Opens the Edit Software Program dialog for the currently selected row.
    /// </summary>
    private void EditSelectedProgram()
    {
      // Guards the double-click and Edit-button paths, which reach this method without checking
      // the edit command's enabled state.
      if (ParentBrariVanForm.ReadOnly)
      {
        return;
      }

      if (softwareProgramsGrid.IsDataRowActive)
      {
        try
        {
          using (new WaitCursor())
          {
            InstalledSoftware installedSoftware = null;
            // A fresh session from TDE.Credentials; the using below reassigns dbSession to the
            // connected session, so finally closes that one, and the original one if Connect
            // throws.
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
              using (dbSession = dbSession.Connect())
              {
                // Uses InstalledProgramId, not the audited row id, to load the program record.
                int installedSoftwareId = (int) softwareProgramsGrid.SelectedValue(InstalledSoftwareIdFieldName);
                installedSoftware =
                  InventoryAddIn.Instance.InventoryModule.Service.GetInstalledSoftware(dbSession, installedSoftwareId);
              }
            }
            finally
            {
              dbSession.Close();
            }
            // The dialog opens only after the session is closed, and only OK reloads the whole
            // grid.
            using (var editInstalledSoftwareForm = new InstalledProgramInformationDialog(installedSoftware))
            {
              DialogResult result = editInstalledSoftwareForm.ShowDialog();

              if (result == DialogResult.OK)
              {
                softwareProgramsGrid.RefreshData(true);
              }
            }
          }
        }
        catch (Exception e)
        {
          // Every failure in loading or editing is rethrown with the OpenInstalledProgram error
          // code.
          throw new ApplicationErrorException(e, InventoryModuleErrorCode.OpenInstalledProgram);
        }
      }
    }

    private void ShowAssetsWithProgram()
    {
      if (softwareProgramsGrid.IsDataRowActive)
      {
        try
        {
          using (new WaitCursor())
          {
            // Matches the row against the asset's in-memory software list rather than querying the
            // database.
            AuditedSoftware auditedSoftware = GetAuditedSoftwareFromAsset(softwareProgramsGrid.SelectedDataRow);
            if (auditedSoftware == null || auditedSoftware.InstalledSoftware == null)
            {
              // Thrown inside the try, so the catch below rewraps it with the
              // OpenAssetsWithProgram code.
              throw new InvalidOperationException("Asset does not contain audited software from selected row.");
            }
            // This dialog uses the parent form's session, not a new one.
            AssetsWithProgramDialog newForm = new AssetsWithProgramDialog(auditedSoftware.InstalledSoftware,
                                                                          _parentBrariVanForm.DBSession);
            newForm.ShowDialog();
            newForm.Dispose();
          }
        }
        catch (Exception e)
        {
          throw new ApplicationErrorException(e, InventoryModuleErrorCode.OpenAssetsWithProgram);
        }
      }
    }

    private void ChangeProgramsViewFilter()
    {
      try
      {
        // The grid is torn down before its table name, view key and metadata key change, and
        // InitializeGrid rebuilds it from the new values.
        softwareProgramsGrid.FinalizeGrid();
        softwareProgramsGrid.ActiveViewDefinition.TableName =
          ((SoftwareViewTableName) viewFilterComboBox.SelectedItem).GridTableName;
        softwareProgramsGrid.ViewKey = ((SoftwareViewTableName) viewFilterComboBox.SelectedItem).ViewKey;
        softwareProgramsGrid.ActiveViewDefinition.MetaDataKey =
          ((SoftwareViewTableName)viewFilterComboBox.SelectedItem).MetaDataKey;
        // Applied to the new view definition before InitializeGrid, so the title column's
        // visibility holds for each view.
        HideSlamColumnIfSlamIsNotLicense();
        softwareProgramsGrid.InitializeGrid(TDE.Credentials);
        SetControlsEnabledAndDisabled();
        // Stores the view key that BindPanelToData looks up next time the panel binds.
        SoftwarePanelSettings.Default.LastActiveProgramView = softwareProgramsGrid.ViewKey;
        SoftwarePanelSettings.Default.Save();
      }
      catch (Exception e)
      {
        throw new ApplicationErrorException(e, InventoryModuleErrorCode.ChangeInstalledProgramsViewFilter);
      }
    }

    private void HideSlamColumnIfSlamIsNotLicense ()
    {
      // Without the license, the title column is hidden unless it already is; with it, the column
      // is unhidden and kept among the key fields.
      if (!TDE.Licensing.IsItemLicensed(LicenseItemName.SoftwareLicenseManagement) &&
        !softwareProgramsGrid.ActiveViewDefinition.HiddenFields.Contains(SoftwareTitleFieldName))
      {
        FieldObject slamField = new FieldObject(SoftwareTitleFieldName);
        softwareProgramsGrid.ActiveViewDefinition.HiddenFields.Add(slamField);
      }
      else if (TDE.Licensing.IsItemLicensed(LicenseItemName.SoftwareLicenseManagement))
      {
        // SLAM is licensed, so make sure the SLAM column is visible and added back to the key fields
        if (softwareProgramsGrid.ActiveViewDefinition.HiddenFields.Contains(SoftwareTitleFieldName))
        {
          softwareProgramsGrid.ActiveViewDefinition.HiddenFields.Remove(SoftwareTitleFieldName);
        }
        if (!softwareProgramsGrid.ActiveViewDefinition.KeyFields.Contains(SoftwareTitleFieldName))
        {
          FieldObject slamField = new FieldObject(SoftwareTitleFieldName);
          softwareProgramsGrid.ActiveViewDefinition.KeyFields.Add(slamField);
        }
      }
    }

    private void ChangeProgramState(BrariVanDataRow[] selectedRows,
                                    SoftwareCategorization softwareCategorization)
    {
      // An empty selection does nothing, with no session opened and no refresh.
      if (selectedRows.Length > 0)
      {
        try
        {
          using (new WaitCursor())
          {
            IdCollection idsToRefresh = new IdCollection();
            foreach (BrariVanDataRow row in selectedRows)
            {
              // Unboxing requires every selected row to carry an int InstalledProgramId.
              int id = (int) row[InstalledSoftwareIdFieldName];
              idsToRefresh.Add(id);
            }
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
              using (dbSession = dbSession.Connect())
              {
                InstalledSoftwareCollection installedSoftwares =
                  InventoryAddIn.Instance.InventoryModule.Service.GetInstalledSoftwares(dbSession,
                                                                                         idsToRefresh);
                foreach (
                  InstalledSoftware installedSoftware in
                    installedSoftwares)
                {
                  // Programs already in the target category are not persisted again, and
                  // SaveChanges runs once for the whole batch.
                  if (installedSoftware.SoftwareCategorization != softwareCategorization)
                  {
                    installedSoftware.SoftwareCategorization = softwareCategorization;
                    InventoryAddIn.Instance.InventoryModule.Service.PersistInstalledSoftware(dbSession,
                                                                                             installedSoftware);
                  }
                }
                dbSession.SaveChanges();
              }
            }
            finally
            {
              dbSession.Close();
            }
            // Reloads every row, since category changes can affect rows beyond the selected ones.
            softwareProgramsGrid.RefreshData(true);
          }
        }
        catch (Exception e)
        {
          throw new ApplicationErrorException(e, InventoryModuleErrorCode.ChangeInstalledProgramState);
        }
      }
    }

    private void AssociateProgramWithTitle()
    {
      // Reads SelectedDataRow directly; the Associate command is enabled only for a single
      // selected row.
      if (softwareProgramsGrid.SelectedDataRow.Table.Columns.Contains(InstalledSoftwareIdFieldName))
      {
        // A null id means no association is attempted.
        int? id = softwareProgramsGrid.SelectedDataRow[InstalledSoftwareIdFieldName].AsIntNullable;
        if (id != null)
        {
          List<int> idsToAssociateWithTitle = new IdCollection();
          idsToAssociateWithTitle.Add(id.Value);
          _associateProgramWithTitleCommand.Data = idsToAssociateWithTitle;
          _associateProgramWithTitleCommand.Execute(this);
          // The focused row handle is saved and put back because refreshing the row can move
          // focus.
          int focusedRowHandle = ((ColumnView) softwareProgramsGrid.ActiveView).FocusedRowHandle;
          softwareProgramsGrid.RefreshData(id);
          ((ColumnView) softwareProgramsGrid.ActiveView).FocusedRowHandle = focusedRowHandle;
          // Recomputed so that Associate turns off once the refreshed row shows a title.
          SetControlsEnabledAndDisabled();
        }
      }
    }

    private AuditedSoftware GetAuditedSoftwareFromAsset(BrariVanDataRow row)
    {
      // An asset with no audits returns null at once, even if its software list has entries.
      if (Asset.Audits.Count > 0)
      {
        foreach (AuditedSoftware auditedSoftware in Asset.Software)
        {
          // Unboxed on each pass, so a row without an int id throws before any match is tried.
          int id = (int) row[AuditedSoftwareIdFieldName];
          if (id == auditedSoftware.Id)
          {
            return auditedSoftware;
          }
        }
      }
      // Null makes ShowAssetsWithProgram throw, and that exception is wrapped in its error code.
      return null; // it wasn't found
    }

    #endregion


    #region Windows Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Designer cleanup; the command fields are disposed by the new Dispose above, not here.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      MetadataContainer metadataContainer1 = new MetadataContainer();
      MetadataLinkableContainer metadataLinkableContainer1 = new MetadataLinkableContainer();
      ViewDefinition viewDefinition1 = new ViewDefinition();
      FieldObject fieldObject1 = new FieldObject();
      FieldObject fieldObject2 = new FieldObject();
      FieldObject fieldObject3 = new FieldObject();
      FieldObject fieldObject4 = new FieldObject();
      FieldObject fieldObject5 = new FieldObject();
      FieldObject fieldObject6 = new FieldObject();
      FieldObject fieldObject7 = new FieldObject();
      FieldObject fieldObject8 = new FieldObject();
      FieldObject fieldObject9 = new FieldObject();
      FieldObject fieldObject10 = new FieldObject();
      MetadataLinkableContainer metadataLinkableContainer2 = new MetadataLinkableContainer();
      MetadataLinkableContainer metadataLinkableContainer3 = new MetadataLinkableContainer();
      MetadataLinkableContainer metadataLinkableContainer4 = new MetadataLinkableContainer();
      MetadataLinkableContainer metadataLinkableContainer5 = new MetadataLinkableContainer();
      MetadataLinkableContainer metadataLinkableContainer6 = new MetadataLinkableContainer();
      MetadataLinkableContainer metadataLinkableContainer7 = new MetadataLinkableContainer();
      MetadataLinkableContainer metadataLinkableContainer8 = new MetadataLinkableContainer();
      MetadataLinkableContainer metadataLinkableContainer9 = new MetadataLinkableContainer();
      MetadataLinkableContainer metadataLinkableContainer10 = new MetadataLinkableContainer();
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof (SoftwareProgramsPanel));
      MetadataLinkableContainer metadataLinkableContainer11 = new MetadataLinkableContainer();
      MetadataLinkableContainer metadataLinkableContainer12 = new MetadataLinkableContainer();
      MetadataLinkableContainer metadataLinkableContainer13 = new MetadataLinkableContainer();
      MetadataLinkableContainer metadataLinkableContainer14 = new MetadataLinkableContainer();
      MetadataLeaf metadataLeaf1 = new MetadataLeaf();
      MetadataContainer metadataContainer2 = new MetadataContainer();
      MetadataLeaf metadataLeaf2 = new MetadataLeaf();
      MetadataLeaf metadataLeaf3 = new MetadataLeaf();
      MetadataLeaf metadataLeaf4 = new MetadataLeaf();
      gridEditSoftwareItemMenuItem = new BrariVanToolStripMenuItem();
      gridShowAssetsMenuItem = new BrariVanToolStripMenuItem();
      gridAlertMenuItem = new BrariVanToolStripMenuItem();
      gridExcludedMenuItem = new BrariVanToolStripMenuItem();
      gridManagedMenuItem = new BrariVanToolStripMenuItem();
      gridUnidentifiedMenuItem = new BrariVanToolStripMenuItem();
      gridAssociateMenuItem = new BrariVanToolStripMenuItem();
      licenseToolStripMenuItem = new BrariVanToolStripMenuItem();
      unlicenseToolStripMenuItem = new BrariVanToolStripMenuItem();
      changeButtonAlertMenuItem = new BrariVanToolStripMenuItem();
      changeButtonExcludedMenuItem = new BrariVanToolStripMenuItem();
      changeButtonManagedMenuItem = new BrariVanToolStripMenuItem();
      changeButtonUnidentifiedMenuItem = new BrariVanToolStripMenuItem();
      viewFilterComboBox = new BrariVanLabeledComboBox();
      softwareProgramsGrid = new BrariVanGrid();
      gridContextMenu = new BrariVanContextMenuStrip(components);
      toolStripMenuItem1 = new ToolStripSeparator();
      toolStripMenuItem2 = new ToolStripSeparator();
      changeButton = new BrariVanButton();
      associateButton = new BrariVanButton();
      editButton = new BrariVanButton();
      softwareFilesViewTableNameBindingSource = new BindingSource(components);
      tableLayoutPanel = new TableLayoutPanel();
      tableLayoutOrganizer1 = new TableLayoutOrganizer(components);
      panel1 = new Panel();
      flowLayoutPanel1 = new FlowLayoutPanel();
      changeButtonContextMenu = new BrariVanContextMenuStrip(components);
      gridContextMenu.SuspendLayout();
      ((ISupportInitialize) (softwareFilesViewTableNameBindingSource)).BeginInit();
      tableLayoutPanel.SuspendLayout();
      panel1.SuspendLayout();
      flowLayoutPanel1.SuspendLayout();
      changeButtonContextMenu.SuspendLayout();
      SuspendLayout();
      // 
      // gridEditSoftwareItemMenuItem
      // 
      gridEditSoftwareItemMenuItem.Name = "gridEditSoftwareItemMenuItem";
      gridEditSoftwareItemMenuItem.Size = new System.Drawing.Size(185, 22);
      gridEditSoftwareItemMenuItem.Text = "Edit software item";
      gridEditSoftwareItemMenuItem.Click += gridEditSoftwareItemMenuItem_Click;
      // 
      // gridShowAssetsMenuItem
      // 
      gridShowAssetsMenuItem.Name = "gridShowAssetsMenuItem";
      gridShowAssetsMenuItem.Size = new System.Drawing.Size(185, 22);
      gridShowAssetsMenuItem.Text = "Show assets with file";
      gridShowAssetsMenuItem.Click += gridShowAssetsMenuItem_Click;
      // 
      // gridAlertMenuItem
      // 
      gridAlertMenuItem.Name = "gridAlertMenuItem";
      gridAlertMenuItem.Size = new System.Drawing.Size(185, 22);
      gridAlertMenuItem.Text = "Alert";
      gridAlertMenuItem.Click += gridAlertMenuItem_Click;
      // 
      // gridExcludedMenuItem
      // 
      gridExcludedMenuItem.Name = "gridExcludedMenuItem";
      gridExcludedMenuItem.Size = new System.Drawing.Size(185, 22);
      gridExcludedMenuItem.Text = "Excluded";
      gridExcludedMenuItem.Click += gridExcludedMenuItem_Click;
      // 
      // gridManagedMenuItem
      // 
      gridManagedMenuItem.Name = "gridManagedMenuItem";
      gridManagedMenuItem.Size = new System.Drawing.Size(185, 22);
      gridManagedMenuItem.Text = "Managed";
      gridManagedMenuItem.Click += gridManagedMenuItem_Click;
      // 
      // gridUnidentifiedMenuItem
      // 
      gridUnidentifiedMenuItem.Name = "gridUnidentifiedMenuItem";
      gridUnidentifiedMenuItem.Size = new System.Drawing.Size(185, 22);
      gridUnidentifiedMenuItem.Text = "Unidentified";
      gridUnidentifiedMenuItem.Click += gridUnidentifiedMenuItem_Click;
      // 
      // gridAssociateMenuItem
      // 
      gridAssociateMenuItem.Name = "gridAssociateMenuItem";
      gridAssociateMenuItem.Size = new System.Drawing.Size(185, 22);
      gridAssociateMenuItem.Text = "Associate";
      gridAssociateMenuItem.Click += gridAssociateMenuItem_Click;
      // 
      // licenseToolStripMenuItem
      // 
      licenseToolStripMenuItem.Name = "licenseToolStripMenuItem";
      licenseToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
      licenseToolStripMenuItem.Text = "License";
      licenseToolStripMenuItem.Click += licenseToolStripMenuItem_Click;
      // 
      // unlicenseToolStripMenuItem
      // 
      unlicenseToolStripMenuItem.Name = "unlicenseToolStripMenuItem";
      unlicenseToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
      unlicenseToolStripMenuItem.Text = "UnLicense";
      unlicenseToolStripMenuItem.Click += unlicenseToolStripMenuItem_Click;
      // 
      // changeButtonAlertMenuItem
      // 
      changeButtonAlertMenuItem.Name = "changeButtonAlertMenuItem";
      changeButtonAlertMenuItem.Size = new System.Drawing.Size(142, 22);
      changeButtonAlertMenuItem.Text = "Alert";
      changeButtonAlertMenuItem.Click += gridAlertMenuItem_Click;
      // 
      // changeButtonExcludedMenuItem
      // 
      changeButtonExcludedMenuItem.Name = "changeButtonExcludedMenuItem";
      changeButtonExcludedMenuItem.Size = new System.Drawing.Size(142, 22);
      changeButtonExcludedMenuItem.Text = "Excluded";
      changeButtonExcludedMenuItem.Click += gridExcludedMenuItem_Click;
      // 
      // changeButtonManagedMenuItem
      // 
      changeButtonManagedMenuItem.Name = "changeButtonManagedMenuItem";
      changeButtonManagedMenuItem.Size = new System.Drawing.Size(142, 22);
      changeButtonManagedMenuItem.Text = "Managed";
      changeButtonManagedMenuItem.Click += gridManagedMenuItem_Click;
      // 
      // changeButtonUnidentifiedMenuItem
      // 
      changeButtonUnidentifiedMenuItem.Name = "changeButtonUnidentifiedMenuItem";
      changeButtonUnidentifiedMenuItem.Size = new System.Drawing.Size(142, 22);
      changeButtonUnidentifiedMenuItem.Text = "Unidentified";
      changeButtonUnidentifiedMenuItem.Click += gridUnidentifiedMenuItem_Click;
      // 
      // viewFilterComboBox
      // 
      viewFilterComboBox.AutoCompleteMode = AutoCompleteMode.None;
      viewFilterComboBox.AutoCompleteSource = AutoCompleteSource.None;
      viewFilterComboBox.Caption = "";
      viewFilterComboBox.CausesDirty = false;
      viewFilterComboBox.DataSource = null;
      viewFilterComboBox.DisplayMember = SoftwareViewTableNameDisplayMemberName;
      viewFilterComboBox.Dock = DockStyle.Fill;
      viewFilterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      viewFilterComboBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
      viewFilterComboBox.FormKey = null;
      viewFilterComboBox.HasPaddingForErrorIcon = false;
      viewFilterComboBox.InheritReadOnly = false;
      viewFilterComboBox.Location = new System.Drawing.Point(195, 0);
      viewFilterComboBox.Margin = new Padding(15, 0, 0, 0);
      viewFilterComboBox.Name = "viewFilterComboBox";
      viewFilterComboBox.Size = new System.Drawing.Size(166, 36);
      viewFilterComboBox.TabIndex = 0;
      viewFilterComboBox.SelectedIndexChanged += viewFilterComboBox_SelectedIndexChanged;
      // 
      // softwareProgramsGrid
      // 
      softwareProgramsGrid.AllowPreviewing = false;
      softwareProgramsGrid.AllowViewManagement = false;
      tableLayoutPanel.SetColumnSpan(softwareProgramsGrid, 2);
      softwareProgramsGrid.ContextMenuStrip = gridContextMenu;
      softwareProgramsGrid.Dock = DockStyle.Fill;
      softwareProgramsGrid.Location = new System.Drawing.Point(0, 46);
      softwareProgramsGrid.Margin = new Padding(0, 10, 0, 0);
      metadataContainer1.ComponentName = "internalMenuStrip";
      metadataLinkableContainer1.ComponentName = null;
      metadataLinkableContainer1.Id = -1;
      metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
      softwareProgramsGrid.MetadataIds.Add(metadataContainer1);
      softwareProgramsGrid.Name = "softwareProgramsGrid";
      softwareProgramsGrid.Renderer.Source = null;
      softwareProgramsGrid.SaveSettings = true;
      softwareProgramsGrid.ShowAutoFilterRow = false;
      softwareProgramsGrid.ShowGroupPanel = false;
      softwareProgramsGrid.ShowIndicator = false;
      softwareProgramsGrid.ShowStatus = true;
      softwareProgramsGrid.Size = new System.Drawing.Size(361, 326);
      softwareProgramsGrid.TabIndex = 1;
      fieldObject1.FieldName = InstalledSoftwareIdFieldName;
      fieldObject2.FieldName = AuditedSoftwareIdFieldName;
      fieldObject2.IsPrimaryKey = true;
      fieldObject3.FieldName = "WorkstationId";
      fieldObject4.FieldName = SoftwareTypeCodeIdFieldName;
      fieldObject5.FieldName = "WorkstationSoftwareStatCodeId";
      viewDefinition1.HiddenFields.Add(fieldObject1);
      viewDefinition1.HiddenFields.Add(fieldObject2);
      viewDefinition1.HiddenFields.Add(fieldObject3);
      viewDefinition1.HiddenFields.Add(fieldObject4);
      viewDefinition1.HiddenFields.Add(fieldObject5);
      viewDefinition1.HideKeyFields = false;
      fieldObject6.FieldName = InstalledSoftwareIdFieldName;
      fieldObject7.FieldName = AuditedSoftwareIdFieldName;
      fieldObject7.IsPrimaryKey = true;
      fieldObject8.FieldName = "WorkstationId";
      fieldObject9.FieldName = SoftwareTypeCodeIdFieldName;
      fieldObject10.FieldName = "WorkstationSoftwareStatCodeId";
      viewDefinition1.KeyFields.Add(fieldObject6);
      viewDefinition1.KeyFields.Add(fieldObject7);
      viewDefinition1.KeyFields.Add(fieldObject8);
      viewDefinition1.KeyFields.Add(fieldObject9);
      viewDefinition1.KeyFields.Add(fieldObject10);
      viewDefinition1.MaxRows = 5000;
      viewDefinition1.TableName = "vWorkstationProgramAnomalies";
      softwareProgramsGrid.ViewDefinitions.Add(viewDefinition1);
      softwareProgramsGrid.ViewKey = "SoftwarePrograms.SoftwareGrid";
      softwareProgramsGrid.SelectionChanged += softwareProgramsGrid_SelectionChanged;
      softwareProgramsGrid.DoubleClick += softwareProgramsGrid_ViewDoubleClick;
      softwareProgramsGrid.ConsolidateMetadataIds();
      // 
      // gridContextMenu
      // 
      gridContextMenu.Items.AddRange(new ToolStripItem[]
      {
        gridEditSoftwareItemMenuItem, gridShowAssetsMenuItem, toolStripMenuItem1, gridAlertMenuItem,
        gridExcludedMenuItem, gridManagedMenuItem, gridUnidentifiedMenuItem, toolStripMenuItem2,
        gridAssociateMenuItem, licenseToolStripMenuItem, unlicenseToolStripMenuItem
      });
      metadataLinkableContainer2.ComponentName = null;
      metadataLinkableContainer2.Id = 300;
      metadataLinkableContainer2.ThisComponent = gridEditSoftwareItemMenuItem;
      metadataLinkableContainer3.ComponentName = null;
      metadataLinkableContainer3.Id = 301;
      metadataLinkableContainer3.ThisComponent = gridShowAssetsMenuItem;
      metadataLinkableContainer4.ComponentName = null;
      metadataLinkableContainer4.Id = 302;
      metadataLinkableContainer4.ThisComponent = gridAlertMenuItem;
      metadataLinkableContainer5.ComponentName = null;
      metadataLinkableContainer5.Id = 303;
      metadataLinkableContainer5.ThisComponent = gridExcludedMenuItem;
      metadataLinkableContainer6.ComponentName = null;
      metadataLinkableContainer6.Id = 304;
      metadataLinkableContainer6.ThisComponent = gridManagedMenuItem;
      metadataLinkableContainer7.ComponentName = null;
      metadataLinkableContainer7.Id = 305;
      metadataLinkableContainer7.ThisComponent = gridUnidentifiedMenuItem;
      metadataLinkableContainer8.ComponentName = null;
      metadataLinkableContainer8.Id = 306;
      metadataLinkableContainer8.ThisComponent = gridAssociateMenuItem;
      metadataLinkableContainer9.ComponentName = null;
      metadataLinkableContainer9.Id = -1;
      metadataLinkableContainer9.ThisComponent = licenseToolStripMenuItem;
      metadataLinkableContainer10.ComponentName = null;
      metadataLinkableContainer10.Id = -1;
      metadataLinkableContainer10.ThisComponent = unlicenseToolStripMenuItem;
      gridContextMenu.MetadataIds.Add(metadataLinkableContainer2);
      gridContextMenu.MetadataIds.Add(metadataLinkableContainer3);
      gridContextMenu.MetadataIds.Add(metadataLinkableContainer4);
      gridContextMenu.MetadataIds.Add(metadataLinkableContainer5);
      gridContextMenu.MetadataIds.Add(metadataLinkableContainer6);
      gridContextMenu.MetadataIds.Add(metadataLinkableContainer7);
      gridContextMenu.MetadataIds.Add(metadataLinkableContainer8);
      gridContextMenu.MetadataIds.Add(metadataLinkableContainer9);
      gridContextMenu.MetadataIds.Add(metadataLinkableContainer10);
      gridContextMenu.Name = "gridContextMenu";
      gridContextMenu.Size = new System.Drawing.Size(186, 214);
      // 
      // toolStripMenuItem1
      // 
      toolStripMenuItem1.Name = "toolStripMenuItem1";
      toolStripMenuItem1.Size = new System.Drawing.Size(182, 6);
      // 
      // toolStripMenuItem2
      // 
      toolStripMenuItem2.Name = "toolStripMenuItem2";
      toolStripMenuItem2.Size = new System.Drawing.Size(182, 6);
      // 
      // changeButton
      // 
      changeButton.AutoSize = true;
      changeButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      changeButton.Image = (System.Drawing.Image) (resources.GetObject("changeButton.Image"));
      changeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      changeButton.Location = new System.Drawing.Point(0, 0);
      changeButton.Margin = new Padding(0);
      changeButton.MaximumSize = new System.Drawing.Size(200, 23);
      changeButton.MinimumSize = new System.Drawing.Size(75, 23);
      changeButton.Name = "changeButton";
      changeButton.Size = new System.Drawing.Size(75, 23);
      changeButton.TabIndex = 3;
      changeButton.Text = "Change";
      changeButton.UseVisualStyleBackColor = true;
      changeButton.Click += changeButton_Click;
      // 
      // associateButton
      // 
      associateButton.AutoSize = true;
      associateButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      associateButton.Location = new System.Drawing.Point(85, 0);
      associateButton.Margin = new Padding(10, 0, 0, 0);
      associateButton.MaximumSize = new System.Drawing.Size(200, 23);
      associateButton.MinimumSize = new System.Drawing.Size(75, 23);
      associateButton.Name = "associateButton";
      associateButton.Size = new System.Drawing.Size(75, 23);
      associateButton.TabIndex = 4;
      associateButton.Text = "Associate";
      associateButton.UseVisualStyleBackColor = true;
      associateButton.Click += associateButton_Click;
      // 
      // editButton
      // 
      editButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      editButton.AutoSize = true;
      editButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      editButton.Location = new System.Drawing.Point(286, 0);
      editButton.Margin = new Padding(0);
      editButton.MaximumSize = new System.Drawing.Size(200, 23);
      editButton.MinimumSize = new System.Drawing.Size(75, 23);
      editButton.Name = "editButton";
      editButton.Size = new System.Drawing.Size(75, 23);
      editButton.TabIndex = 5;
      editButton.Text = "Edit";
      editButton.UseVisualStyleBackColor = true;
      editButton.Click += editButton_Click;
      // 
      // softwareFilesViewTableNameBindingSource
      // 
      softwareFilesViewTableNameBindingSource.DataSource = typeof (SoftwareFilesViewTableName);
      // 
      // tableLayoutPanel
      // 
      tableLayoutPanel.ColumnCount = 2;
      tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      tableLayoutPanel.Controls.Add(viewFilterComboBox, 1, 0);
      tableLayoutPanel.Controls.Add(softwareProgramsGrid, 0, 1);
      tableLayoutPanel.Dock = DockStyle.Fill;
      tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
      tableLayoutPanel.Margin = new Padding(0);
      tableLayoutPanel.Name = "tableLayoutPanel";
      tableLayoutPanel.Padding = new Padding(0, 0, 5, 20);
      tableLayoutPanel.RowCount = 2;
      tableLayoutPanel.RowStyles.Add(new RowStyle());
      tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tableLayoutPanel.Size = new System.Drawing.Size(366, 392);
      tableLayoutPanel.TabIndex = 0;
      // 
      // tableLayoutOrganizer1
      // 
      tableLayoutOrganizer1.IsSettingTabIndexes = true;
      // 
      // panel1
      // 
      panel1.Controls.Add(flowLayoutPanel1);
      panel1.Controls.Add(editButton);
      panel1.Dock = DockStyle.Bottom;
      panel1.Location = new System.Drawing.Point(0, 392);
      panel1.Margin = new Padding(0);
      panel1.Name = "panel1";
      panel1.Padding = new Padding(0, 0, 5, 0);
      panel1.Size = new System.Drawing.Size(366, 23);
      panel1.TabIndex = 1;
      // 
      // flowLayoutPanel1
      // 
      flowLayoutPanel1.Anchor = AnchorStyles.Left;
      flowLayoutPanel1.AutoSize = true;
      flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      flowLayoutPanel1.Controls.Add(changeButton);
      flowLayoutPanel1.Controls.Add(associateButton);
      flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      flowLayoutPanel1.Margin = new Padding(0);
      flowLayoutPanel1.Name = "flowLayoutPanel1";
      flowLayoutPanel1.Size = new System.Drawing.Size(160, 23);
      flowLayoutPanel1.TabIndex = 2;
      flowLayoutPanel1.WrapContents = false;
      // 
      // changeButtonContextMenu
      // 
      changeButtonContextMenu.Items.AddRange(new ToolStripItem[]
      {
        changeButtonAlertMenuItem, changeButtonExcludedMenuItem,
        changeButtonManagedMenuItem, changeButtonUnidentifiedMenuItem
      });
      metadataLinkableContainer11.ComponentName = null;
      metadataLinkableContainer11.Id = 302;
      metadataLinkableContainer11.ThisComponent = changeButtonAlertMenuItem;
      metadataLinkableContainer12.ComponentName = null;
      metadataLinkableContainer12.Id = 303;
      metadataLinkableContainer12.ThisComponent = changeButtonExcludedMenuItem;
      metadataLinkableContainer13.ComponentName = null;
      metadataLinkableContainer13.Id = 304;
      metadataLinkableContainer13.ThisComponent = changeButtonManagedMenuItem;
      metadataLinkableContainer14.ComponentName = null;
      metadataLinkableContainer14.Id = 305;
      metadataLinkableContainer14.ThisComponent = changeButtonUnidentifiedMenuItem;
      changeButtonContextMenu.MetadataIds.Add(metadataLinkableContainer11);
      changeButtonContextMenu.MetadataIds.Add(metadataLinkableContainer12);
      changeButtonContextMenu.MetadataIds.Add(metadataLinkableContainer13);
      changeButtonContextMenu.MetadataIds.Add(metadataLinkableContainer14);
      changeButtonContextMenu.Name = "changeButtonContextMenu";
      changeButtonContextMenu.Size = new System.Drawing.Size(143, 92);
      // 
      // SoftwareProgramsPanel
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      AutoValidate = AutoValidate.EnableAllowFocusChange;
      Controls.Add(tableLayoutPanel);
      Controls.Add(panel1);
      Margin = new Padding(0);
      metadataLeaf1.ComponentName = "BrariVanLabeledComboBox";
      metadataLeaf1.Id = 49;
      metadataLeaf1.ThisComponent = viewFilterComboBox;
      metadataContainer2.ComponentName = "BrariVanGrid";
      metadataContainer2.MetadataIds.Add(metadataContainer1);
      metadataContainer2.ThisComponent = softwareProgramsGrid;
      metadataLeaf2.ComponentName = "changeButton";
      metadataLeaf2.Id = 127;
      metadataLeaf2.ThisComponent = changeButton;
      metadataLeaf3.ComponentName = "associateButton";
      metadataLeaf3.Id = 128;
      metadataLeaf3.ThisComponent = associateButton;
      metadataLeaf4.ComponentName = "editButton";
      metadataLeaf4.Id = 129;
      metadataLeaf4.ThisComponent = editButton;
      MetadataIds.Add(metadataLeaf1);
      MetadataIds.Add(metadataContainer2);
      MetadataIds.Add(metadataLeaf2);
      MetadataIds.Add(metadataLeaf3);
      MetadataIds.Add(metadataLeaf4);
      Name = "SoftwareProgramsPanel";
      Size = new System.Drawing.Size(366, 415);
      ConsolidateMetadataIds();
      ((System.Configuration.IPersistComponentSettings) softwareProgramsGrid).LoadComponentSettings();
      gridContextMenu.ResumeLayout(false);
      ((ISupportInitialize) (softwareFilesViewTableNameBindingSource)).EndInit();
      tableLayoutPanel.ResumeLayout(false);
      panel1.ResumeLayout(false);
      panel1.PerformLayout();
      flowLayoutPanel1.ResumeLayout(false);
      flowLayoutPanel1.PerformLayout();
      changeButtonContextMenu.ResumeLayout(false);
      ResumeLayout(false);
    }

    #endregion

    private TableLayoutPanel tableLayoutPanel;
    private BrariVanLabeledComboBox viewFilterComboBox;
    private TableLayoutOrganizer tableLayoutOrganizer1;
    private Panel panel1;
    private FlowLayoutPanel flowLayoutPanel1;
    private BrariVanButton changeButton;
    private BrariVanButton associateButton;
    private BrariVanButton editButton;
    /// <summary>
    /// The designer gives its view the key fields InstalledProgramId, WorkstationInstalledProgramId
    /// as primary key, WorkstationId, ProgramTypeCodeId and WorkstationSoftwareStatCodeId, hides
    /// them, and caps rows at 5000.
    /// </summary>
    private BrariVanGrid softwareProgramsGrid;
    private BrariVanContextMenuStrip gridContextMenu;
    private BrariVanToolStripMenuItem gridEditSoftwareItemMenuItem;
    private BrariVanToolStripMenuItem gridShowAssetsMenuItem;
    private ToolStripSeparator toolStripMenuItem1;
    private BrariVanToolStripMenuItem gridAlertMenuItem;
    private BrariVanToolStripMenuItem gridExcludedMenuItem;
    private BrariVanToolStripMenuItem gridManagedMenuItem;
    private BrariVanToolStripMenuItem gridUnidentifiedMenuItem;
    private ToolStripSeparator toolStripMenuItem2;
    private BrariVanToolStripMenuItem gridAssociateMenuItem;
    /// <summary>
    /// Opened by changeButton_Click; its items use the same click handlers as the grid's category
    /// items.
    /// </summary>
    private BrariVanContextMenuStrip changeButtonContextMenu;
    private BrariVanToolStripMenuItem changeButtonAlertMenuItem;
    private BrariVanToolStripMenuItem changeButtonExcludedMenuItem;
    private BrariVanToolStripMenuItem changeButtonManagedMenuItem;
    private BrariVanToolStripMenuItem changeButtonUnidentifiedMenuItem;
    private BindingSource softwareFilesViewTableNameBindingSource;
    /// <summary>
    /// Hidden by VerifySlamLicense when the SoftwareLicenseManagement item is licensed.
    /// </summary>
    private BrariVanToolStripMenuItem licenseToolStripMenuItem;
    private BrariVanToolStripMenuItem unlicenseToolStripMenuItem;
  }
}
