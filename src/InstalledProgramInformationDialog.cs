/*
 * Shows one installed program's details and the grid of assets it is installed on, and lets the
 * user open a selected asset or mark selected assets as licensed or unlicensed for the program.
 * The constructor builds the controls and then picks a layout from the software license management
 * licence: when licensed, the owned, licensed and unlicensed count fields, the license menu items
 * and the accept button are hidden; otherwise the title and installation count fields are hidden.
 * BindFormToData filters and initializes the grid, binds the program and loads the title and
 * counts, each step reconnecting one database session. Menu enablement is recomputed after binding
 * and on every grid selection change, using per-asset view rights cached for the dialog's
 * lifetime.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Business.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	public partial class InstalledProgramInformationDialog : BrariVanDialog
	{
		#region Constants

		private const string InstalledProgramIdFieldName = "InstalledProgramId";
		private const string AssetIdColumnName = "WS_NUM";
		private const string StatusCodeFieldName = "StatusCode";
		private const string DeletedStatusCode = "6";
		/// <summary>
		/// Composite format filled in BindFormToData; for a program with Id 42 it yields
		/// "InstalledProgramId = 42 and StatusCode &lt;&gt; 6", so rows whose status equals
		/// DeletedStatusCode are excluded.
		/// </summary>
		private const string GridFilter = "{0} = {1} and {2} <> {3}";
		#endregion Constants

		#region Fields

		/// <summary>
		/// Set once in the constructor; when true, SetLicenseCounts is skipped during binding
		/// because its fields are hidden.
		/// </summary>
		private bool _isSlamLicensed;
		private InstalledSoftware _installedSoftware;
		/// <summary>
		/// Stays -1 unless SetTitle finds a title, and the hyperlink handler passes whatever value
		/// it holds.
		/// </summary>
		private int _titleId = -1;
		/// <summary>
		/// Created lazily and never cleared, so each asset's rights are queried at most once while
		/// the dialog is open.
		/// </summary>
		private Dictionary<int, bool> _assetViewPermissions;

		#endregion

		#region Properties

		private InstalledSoftware InstalledSoftware
		{
			get { return _installedSoftware; }
		}

		protected override ErrorCode CloseErrorCode
		{
			get { return InventoryModuleErrorCode.CloseInstalledProgram; }
		}

		protected override ErrorCode SaveErrorCode
		{
			get { return InventoryModuleErrorCode.SaveInstalledProgram; }
		}

		#endregion Properties

		#region Constructors

		public InstalledProgramInformationDialog(InstalledSoftware installedSoftware)
			: base(installedSoftware, EditableObjectChangeType.Edit)
		{
			_installedSoftware = installedSoftware;
			InitializeComponent();
			// Must run after InitializeComponent, because it hides and resizes controls created
			// there.
			VerifySlamLicense();
		}

		#endregion Constructors
		
		private void VerifySlamLicense()
		{
			_isSlamLicensed = TDE.Licensing.IsItemLicensed(LicenseItemName.SoftwareLicenseManagement);
			if (_isSlamLicensed)
			{
				HideRowItem(numberOfOwnedInstallationsTextBox);
				HideRowItem(numberOfLicensedInstallationsTextBox);
				HideRowItem(numberOfUnlicensedInstallationsTextBox);
				licenseAssetToolStripMenuItem.Visible = false;
				unlicenseAssetToolStripMenuItem.Visible = false;
				// With accept hidden, cancel is the only closing button, so its metadata id is
				// switched below.
				dialogButtonBar.AcceptButton.Visible = false;

				SetMetadataId("cancelButton", 269); // Close button
			}
			else
			{
				HideRowItem(softwareTitleTextBox);
				HideRowItem(numberOfInstallationsTextBox);
				dialogButtonBar.AcceptButton.Visible = true;
			}
		}

		private void HideRowItem(Control c)
		{
			c.Visible = false;
			// Hiding the control alone still left an unnecessary row, so its size is zeroed as well.
			c.MinimumSize = new Size(0, 0);
			c.Size = new Size(0, 0);
		}

		protected override void PreApplyMetadata()
		{
			SetMetadataId(editAssetToolStripMenuItem, 418);
		}

		protected override void BindFormToData()
		{
			// The filter is set before InitializeGrid so the grid loads only rows for this
			// program.
			assetsWithSoftwareGrid.ActiveViewDefinition.Filter = string.Format(GridFilter, InstalledProgramIdFieldName,
			                                                                   InstalledSoftware.Id,
			                                                                   StatusCodeFieldName,
			                                                                   DeletedStatusCode);
			assetsWithSoftwareGrid.InitializeGrid(TDE.Credentials);
			installedSoftwareBindingSource.DataSource = InstalledSoftware;
			// One session is opened here; SetTitle, SetLicenseCounts and the count query each
			// connect inside their own using block, and the finally closes the session even if one
			// of them throws.
			DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
			try
			{
				SetTitle(dbSession);
				if (!_isSlamLicensed)
				{
					SetLicenseCounts(dbSession);
				}
				using (dbSession = dbSession.Connect())
				{
					var inventory = InventoryAddIn.Instance.InventoryModule.Service;
					try
					{
						numberOfInstallationsTextBox.Text =
							inventory.GetInstalledSoftwareCount(dbSession, InstalledSoftware.Id).UsedCount.ToString();
					}
					catch (ObjectNotFoundException)
					{
						// A missing count record is shown as zero instead of surfacing an error.
						numberOfInstallationsTextBox.Text = "0";
					}
				}
			}
			finally
			{
				dbSession.Close();
			}
		}

		private void SetLicenseCounts(DBSession dbSession)
		{
			using (dbSession = dbSession.Connect())
			{
				var inventory = InventoryAddIn.Instance.InventoryModule.Service;
				numberOfLicensedInstallationsTextBox.Text =
					inventory.GetLicensedProgramInstallationsCount(dbSession, InstalledSoftware.Id).ToString();
				numberOfUnlicensedInstallationsTextBox.Text =
					inventory.GetUnLicensedProgramInstallationsCount(dbSession, InstalledSoftware.Id).ToString();
			}
		}

		private void SetTitle(DBSession dbSession)
		{
			SoftwareTitle title = null;
			using (dbSession = dbSession.Connect())
			{
				var titles = InventoryAddIn.Instance.InventoryModule.Service.FindTitlesForProgram(dbSession,
				                                                                                  InstalledSoftware.Id);
				// With no titles the method returns early, leaving the hyperlink box empty and
				// _titleId at -1; with several, only the first is used.
				if (titles == null || titles.Count < 1)
				{
					return;
				}
				title = titles[0];
			}
			// Guards against a null first entry in the returned list.
			if (title != null)
			{
				softwareTitleTextBox.TextBox.Text = title.Name;
				_titleId = title.Id;
			}
		}

		protected override void PostBindFormToData()
		{
			SetControlsEnabledAndDisabled();
		}

		public override void Persist()
		{
			InventoryAddIn.Instance.InventoryModule.Service.PersistInstalledSoftware(DBSession, _installedSoftware);
		}

		private void dialogButtonBar_CancelButtonClick(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void dialogButtonBar_AcceptButtonClick(object sender, System.EventArgs e)
		{
			if (Save())
			{
				DialogResult = DialogResult.OK;
			}
		}

		private void dialogButtonBar_HelpButtonClick(object sender, System.EventArgs e)
		{
			Help();
		}

		private void EditSelectedAssets()
		{
			// Enabled holds the view-rights result from SetControlsEnabledAndDisabled, so
			// double-clicking an asset the user cannot view shows a message instead of opening it.
			if (editAssetToolStripMenuItem.Enabled)
			{
				var cmd = new OpenAssetCommand(InventoryAddIn.Instance.InventoryModule)
				          	{Data = assetsWithSoftwareGrid};
				cmd.Execute(null);
			}
			else
			{
				InventoryAddIn.Instance.ShowDialog(
					4679,
					4678,
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);
			}
		}

		private void assetsWithSoftwareGrid_DoubleClick(object sender, System.EventArgs e)
		{
			EditSelectedAssets();
		}

		private void editAssetToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			EditSelectedAssets();
		}

		private void assetsWithSoftwareGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			SetControlsEnabledAndDisabled();	
		}

		private void assetsWithSoftwareGrid_SelectedRowChanged(object sender, RowChangedEventArgs e)
		{
			SetControlsEnabledAndDisabled();
		}

		private void SetControlsEnabledAndDisabled()
		{
			// With no active data row all three menu items end up disabled; the accept button
			// depends only on ReadOnly.
			var hasSelectedRows = assetsWithSoftwareGrid.IsDataRowActive;
			bool hasRightsToSelectedAsset = false;
			if(hasSelectedRows)
			{
				// The cast assumes the asset id column holds an int.
				var selecedAssetId = (int)assetsWithSoftwareGrid.SelectedValue(AssetIdColumnName);
				hasRightsToSelectedAsset = HasViewRightsToSelectedAsset(selecedAssetId);
			}
			editAssetToolStripMenuItem.Enabled = hasRightsToSelectedAsset;
			licenseAssetToolStripMenuItem.Enabled = hasSelectedRows;
			unlicenseAssetToolStripMenuItem.Enabled = hasSelectedRows;
			dialogButtonBar.AcceptButton.Enabled = !ReadOnly;
		}

		private bool HasViewRightsToSelectedAsset(int assetId)
		{
			if(_assetViewPermissions == null)
			{
				_assetViewPermissions = new Dictionary<int, bool>();
			}
			if (!_assetViewPermissions.ContainsKey(assetId))
			{
				var dbSession = DBSession.OpenNew(TDE.Credentials);
				try
				{
					using (dbSession = dbSession.Connect())
					{
						var assets = new IdCollection {assetId};
						var assetPermission = InventoryAddIn.Instance.InventoryModule.Service.GetAssetPermissions(dbSession, assets);
						// If the service returns no permission entry for the asset, it is treated
						// as viewable.
						_assetViewPermissions[assetId] = assetPermission.Count > 0 ? assetPermission[0].CanBeViewed : true;
					}
				}
				finally
				{
					dbSession.Close();
				}
			}
			return _assetViewPermissions[assetId];
		}

		private void softwareTitleTextBox_HyperLinkDoubleClick(object sender, System.EventArgs e)
		{
			var opencommand = TDE.Integration.OpenSoftwareTitleCommand;
			if (opencommand == null)
			{
				return;
			}
			// The title command receives a single-element list holding the current title id.
			opencommand.ArgumentList = new List<int>(1) { _titleId };
			opencommand.Execute(this);
		}

		private void licenseAssetToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			DoLicenseAssets(true);
		}

		private void unlicenseAssetToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			DoLicenseAssets(false);
		}

		private void DoLicenseAssets(bool shouldLicense)
		{
			// Nothing selected means no database work and no grid refresh.
			if (assetsWithSoftwareGrid.SelectedRowCount < 1)
				return;
			var assetIds = new IdCollection();
			foreach(BrariVanDataRow row in assetsWithSoftwareGrid.SelectedDataRows)
			{
				// Null rows and rows without the asset id column are skipped, so assetIds can hold
				// fewer ids than SelectedRowCount.
				if(row != null && row.Table.Columns.Contains(AssetIdColumnName))
				{
					assetIds.Add((int)row[AssetIdColumnName]);
				}
			}
			var dbSession = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (dbSession = dbSession.Connect())
				{
					InventoryAddIn.Instance.InventoryModule.Service.LicenseAssetsForProgram(dbSession, assetIds,
					                                                                        InstalledSoftware.Id,
					                                                                        shouldLicense);
					// Counts are reloaded on the same session right after the change so the
					// licensed and unlicensed fields match the new state.
					SetLicenseCounts(dbSession);
				}
			}
			finally
			{
				dbSession.Close();
			}
			// Runs after the session is closed and refreshes only the grid rows whose asset ids
			// were changed.
			assetsWithSoftwareGrid.RefreshData(assetIds.ToArray());
		}
	}
}
