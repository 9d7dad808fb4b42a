/*
 * Shows one inventory file in a dialog: its properties are bound through a binding source, and a
 * grid lists the assets on which the file is installed, filtered to this file's id and excluding
 * status code 6. The constructor makes the dialog read-only unless the user is an administrator or
 * the change type is Edit_tce, and a licensing check decides which of two groups of count fields
 * stays visible. The binding hook sets the grid filter, initializes the grid and fills the title
 * and counts from the inventory service. Grid selection events recompute menu and button states,
 * using a cache of view rights keyed by asset id. The license and unlicense menu items update the
 * selected assets, then refresh the counts and the affected grid rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// The installed file dialog for the technician client.
    /// </summary>
	public class InstalledFileDialog : BrariVanDialog
	{
		#region Constants

		private const string SoftwareIdFieldName = "SoftwareId";
		private const string StatusCodeFieldName = "StatusCode";
		private const string DeletedStatusCode = "6";

		/// <summary>
		/// Read for the active row when checking view rights, and for each selected row when
		/// collecting ids to license.
		/// </summary>
		private const string AssetIdColumnName = "WS_NUM";

		/// <summary>
		/// Formatted in BindFormToData into the grid's view filter: for a file id of 42 it yields
		/// "SoftwareId = 42 and StatusCode &lt;&gt; 6".
		/// </summary>
		private const string GridFilter = "{0} = {1} and {2} <> {3}";

		#endregion

		#region Private Members
		/// <summary>
		/// Set once in the constructor; it decides which count fields are hidden and whether
		/// SetupBindings queries licensed and unlicensed counts.
		/// </summary>
		private bool _isSlamLicensed;
		/// <summary>
		/// Created on first lookup and kept for the dialog's lifetime, so selecting the same asset
		/// again needs no further query.
		/// </summary>
		Dictionary<int, bool> _assetViewPermissions = null;
		/// <summary>
		/// Stays -1 unless SetTitle finds a title; this value is what the title hyperlink passes to
		/// the open command.
		/// </summary>
		private int _titleId = -1;

		private BrariVan.Core.BOM.Inventory.File File
		{
			// Uses an "as" cast, so this is null when the edited object is not an inventory File.
			get { return EditableObject as BrariVan.Core.BOM.Inventory.File; }
		}

		#endregion

		#region Protected Members

		/// <summary>
		/// Gets the error code used when an save exception occurs.
		/// </summary>
		/// <value>An <see cref="T:BrariVan.Framework.ErrorHandling.ErrorCode"/> value that represents the unique error code for this dialog.</value>
		protected override BrariVan.Framework.ErrorHandling.ErrorCode SaveErrorCode
		{
			get { return InventoryModuleErrorCode.SaveInstalledFile; }
		}

		/// <summary>
		/// Gets the error code used when a close exception occurs.
		/// </summary>
		/// <value>An <see cref="T:BrariVan.Framework.ErrorHandling.ErrorCode"/> value that represents the unique error code for this dialog.</value>
		protected override BrariVan.Framework.ErrorHandling.ErrorCode CloseErrorCode
		{
			get { return InventoryModuleErrorCode.CloseInstalledFile; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// handles for the the Installed File Dialog.
		/// </summary>
		/// <param name="file">File who's info is being viewed.</param>
		/// <param name="editableObjectChangeType">EditableObjectChangeType used to determine if we are add new or editing the File.</param>
		public InstalledFileDialog(BrariVan.Core.BOM.Inventory.File file, EditableObjectChangeType editableObjectChangeType)
			: base(file, editableObjectChangeType)
		{
			InitializeComponent();
			// Only administrators or the Edit_tce change type get an editable dialog; ReadOnly
			// later disables the accept button and adds a suffix to the caption.
			bool isAdminOrEditing = TDE.Security.IsAdministrator() || editableObjectChangeType == EditableObjectChangeType.Edit_tce;
			this.ReadOnly = !isAdminOrEditing;

            // Must follow InitializeComponent, because it hides controls that the designer code
            // creates.
            VerifySlamLicense();
		}

		private void VerifySlamLicense()
		{
			// When licensed, the owned, licensed and unlicensed counts and both license menu items
			// are hidden; otherwise the title and total installation fields are hidden.
			_isSlamLicensed = TDE.Licensing.IsItemLicensed(LicenseItemName.SoftwareLicenseManagement);
			if (_isSlamLicensed)
			{
				HideRowItem(numberOfOwnedInstallationsTextBox);
				HideRowItem(numberOfLicensedInstallationsTextBox);
				HideRowItem(numberOfUnlicensedInstallationsTextBox);
				licenseAssetToolStripMenuItem.Visible = false;
				unlicenseAssetToolStripMenuItem.Visible = false;
			}
			else
			{
				HideRowItem(softwareTitleTextBox);
				HideRowItem(numberOfInstallationsTextBox);
			}
		}

		/// <summary>
		/// Besides hiding the control, zeroes its minimum and current size so that it requests no
		/// space from its layout cell.
		/// </summary>
		private void HideRowItem(Control c)
		{
			c.Visible = false;
			c.MinimumSize = new System.Drawing.Size(0, 0);
			c.Size = new System.Drawing.Size(0, 0);
		}

		#endregion

		#region Protected Methods

		public override void Persist()
		{
			InventoryAddIn.Instance.InventoryModule.Service.PersistFile(this.DBSession, this.File);
		}

		protected override void PreApplyMetadata()
		{
			// Assigns metadata id 418 to the edit menu item before metadata is applied.
			base.SetMetadataId(this.editAssetToolStripMenuItem, 418);			
		}

		protected override void BindFormToData()
		{
			// Set up the grid
			this.assetsWithFileGrid.ActiveViewDefinition.Filter = string.Format(GridFilter, SoftwareIdFieldName, File.Id, StatusCodeFieldName, DeletedStatusCode);

			// The filter is assigned before InitializeGrid receives the credentials; SetupBindings
			// then fills the bound and computed fields.
			assetsWithFileGrid.InitializeGrid(TDE.Credentials);
			this.SetupBindings();
		}

		protected override void PostBindFormToData()
		{
			// Sets the menu and button states for whatever row is active once binding is done.
			SetControlsEnabledAndDisabled();
		}

		protected override void PostApplyMetadata()
		{
			if (this.ReadOnly == true)
			{
				// Only read-only dialogs get " - " plus localized string 767 appended to the
				// caption.
				InventoryAddIn inventoryAddIn = TDE.AddIns[InventoryAddIn.Key] as InventoryAddIn;
				this.Text += " - " + inventoryAddIn.Localizer[767];
			}
		}

		#endregion

		#region Private Methods

		private void SetupBindings()
		{
			// Replaces the design-time type data source with the actual File instance, which fills
			// the bound text boxes.
			this.fileBindingSource.DataSource = this.File;
			this.SetTitle();
			// These counts are queried only when their fields are visible, that is, when the item
			// is not licensed.
			if (!_isSlamLicensed)
			{
				this.SetLicenseCounts();
			}

			using (DBSession connect = this.DBSession.Connect())
			{
				BrariVan.Business.Inventory.Inventory inventoryService = InventoryAddIn.Instance.InventoryModule.Service;
				try
				{
					// An ObjectNotFoundException from the count lookup is treated as zero
					// installations rather than as an error.
					this.numberOfInstallationsTextBox.Text = inventoryService.GetInstalledFileCount(connect, this.File.Id).UsedCount.ToString();
				}
				catch (ObjectNotFoundException)
				{
					// unable to find installations, so normal
					this.numberOfInstallationsTextBox.Text = "0";
				}
			}
		}

		private void SetLicenseCounts()
		{
			// Opens its own connection. DoLicenseAssets also calls this method while its own
			// connection is still open, to show the counts after a change.
			using (DBSession connect = this.DBSession.Connect())
			{
				BrariVan.Business.Inventory.Inventory inventoryService = InventoryAddIn.Instance.InventoryModule.Service;
				
				this.numberOfLicensedInstallationsTextBox.Text = inventoryService.GetLicensedFileInstallationsCount(connect, File.Id).ToString();
				this.numberOfUnlicensedInstallationsTextBox.Text = inventoryService.GetUnLicensedFileInstallationsCount(connect, File.Id).ToString();
			}
		}

		private void SetTitle()
		{
			BrariVan.Core.BOM.SoftwareLicensing.SoftwareTitle title = null;
			using (DBSession connect = this.DBSession.Connect())
			{
				// A null or empty list leaves the text box and _titleId untouched; when there are
				// several titles, only the first is used.
				BrariVan.Core.BOM.SoftwareLicensing.SoftwareTitleCollection softwareTitleList = InventoryAddIn.Instance.InventoryModule.Service.FindTitlesForFile(connect, this.File.Id);
				if (softwareTitleList == null || softwareTitleList.Count < 1)
				{
					return;
				}
				// there should only be one
				title = softwareTitleList[0];
			}

			if (title != null)
			{
				this.softwareTitleTextBox.TextBox.Text = title.Name;
				this._titleId = title.Id;
			}
		}

		#endregion

		#region Control Event Handlers

		private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
		{
			// The dialog closes with OK only when Save succeeds; otherwise it stays open.
			if (this.Save())
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
		{
			this.Help();
		}

		private void assetsWithFileGrid_ViewDoubleClick(object sender, EventArgs e)
		{
			EditSelectedAssets();
		}

		private void editAssetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EditSelectedAssets();
		}

		private void EditSelectedAssets()
		{
			// Double-click and the edit menu both pass through this check. The menu item's enabled
			// state reflects view rights on the active row, and when it is disabled, an error
			// message built from localized ids 4679 and 4678 is shown instead.
			if (editAssetToolStripMenuItem.Enabled)
			{
				OpenAssetCommand openAssetsCommand = new OpenAssetCommand(InventoryAddIn.Instance.InventoryModule);
				// The open command receives the grid itself as its data.
				openAssetsCommand.Data = this.assetsWithFileGrid;
				openAssetsCommand.Execute(null);
			}
			else
			{
				InventoryAddIn.Instance.ShowDialog(4679, 4678, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void assetsWithFileGrid_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			SetControlsEnabledAndDisabled();
		}

		private void assetsWithFileGrid_SelectedRowChanged(object sender, RowChangedEventArgs e)
		{
			SetControlsEnabledAndDisabled();
		}

		private void SetControlsEnabledAndDisabled()
		{
			// With no active data row, edit and both license items are disabled; the accept button
			// depends only on ReadOnly.
			bool rowSelected = this.assetsWithFileGrid.IsDataRowActive;
			bool canViewAsset = false;
			if (rowSelected)
			{
				// The cast requires the WS_NUM value to be a boxed int.
				int id = (int)assetsWithFileGrid.SelectedValue(AssetIdColumnName);
				canViewAsset = HasViewRightsToSelectedAsset(id);
			}

			this.editAssetToolStripMenuItem.Enabled = canViewAsset;
			this.dialogButtonBar.AcceptButton.Enabled = !ReadOnly;
			this.licenseAssetToolStripMenuItem.Enabled = rowSelected;
			this.unlicenseAssetToolStripMenuItem.Enabled = rowSelected;
		}

		private bool HasViewRightsToSelectedAsset(int assetId)
		{
			if (_assetViewPermissions == null)
			{
				_assetViewPermissions = new Dictionary<int, bool>();
			}

			if (!_assetViewPermissions.ContainsKey(assetId))
			{
				using (DBSession connect = this.DBSession.Connect())
				{
					IdCollection assetIds = new IdCollection();
					assetIds.Add(assetId);
					AssetPermissionCollection permissions = InventoryAddIn.Instance.InventoryModule.Service.GetAssetPermissions(connect, assetIds);
					// When the service returns no permission entries, the asset counts as
					// viewable; otherwise only the first entry's CanBeViewed is used.
					_assetViewPermissions[assetId] = permissions.Count > 0 ? permissions[0].CanBeViewed : true;
				}
			}
			return _assetViewPermissions[assetId];
		}


		private void softwareTitleTextBox_HyperLinkDoubleClick(object sender, EventArgs e)
		{
			ApplicationCommand openCommand = TDE.Integration.OpenSoftwareTitleCommand;
			// Nothing happens when no open-title command is available.
			if (openCommand == null)
			{
				return;
			}
			openCommand.ArgumentList = new List<int>(1);
			openCommand.ArgumentList.Add(_titleId);
			openCommand.Execute(this);
		}

		private void licenseAssetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DoLicenseAssets(true);
		}

		private void unlicenseAssetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DoLicenseAssets(false);
		}

		private void DoLicenseAssets(bool shouldLicense)
		{
			// Returns early when nothing is selected, so the service is never called with an empty
			// id list.
			if (assetsWithFileGrid.SelectedRowCount < 1)
			{
				return;
			}

			IdCollection idsToModify = new IdCollection();
			foreach (BrariVanDataRow row in assetsWithFileGrid.SelectedDataRows)
			{
				// Null rows and rows whose table lacks the asset id column are skipped.
				if (row != null
					&& row.Table.Columns.Contains(AssetIdColumnName))
				{
					idsToModify.Add((int)row[AssetIdColumnName]);
				}
			}

			using (DBSession connect = this.DBSession.Connect())
			{
				// True licenses and false unlicenses the collected assets for this file. The
				// counts are then recomputed, and finally only the changed rows are refreshed in
				// the grid.
				InventoryAddIn.Instance.InventoryModule.Service.LicenseAssetsForFile(connect, idsToModify, this.File.Id, shouldLicense);
				SetLicenseCounts();
			}

			this.assetsWithFileGrid.RefreshData(idsToModify.ToArray());
		}

		#endregion

		#region Component Designer Members

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox fileNameTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox fileSizeTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox fileDescriptionTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox fileVendorTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox fileVersionTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox productNameTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox productVersionTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox softwareTitleTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox numberOfInstallationsTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabel gridLabel;
		private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
		private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar;
		private System.Windows.Forms.BindingSource fileBindingSource;
		private BrariVan.Application.Framework.WinForms.BrariVanGrid assetsWithFileGrid;
		private BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip installedFileGridContextMenu;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem editAssetToolStripMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox numberOfLicensedInstallationsTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox numberOfUnlicensedInstallationsTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox numberOfOwnedInstallationsTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem licenseAssetToolStripMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem unlicenseAssetToolStripMenuItem;

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container, which holds components such as the binding source
			// and the context menu.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer universalLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition7 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject field36 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject field37 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject field38 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject field39 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject field40 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject field41 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer universalLinkableContainer920 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer universalLinkableContainer921 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer universalLinkableContainer922 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf universalContainer9033 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf universalContainer9034 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf universalContainer9035 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf universalContainer9018 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf universalContainer9019 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf universalContainer9020 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf universalContainer9021 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf universalContainer9022 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf universalContainer9023 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf universalContainer9024 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf universalContainer9025 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf universalContainer9026 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf universalContainer9027 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer universalContainer923 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf universalContainer9028 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf universalContainer9029 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf universalContainer9030 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer universalContainer9031 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.editAssetToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.licenseAssetToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.unlicenseAssetToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.fileNameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.fileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.fileSizeTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.fileDescriptionTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.fileVendorTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.fileVersionTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.productNameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.productVersionTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.softwareTitleTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.numberOfInstallationsTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.gridLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.assetsWithFileGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.installedFileGridContextMenu = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
            this.numberOfLicensedInstallationsTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.numberOfUnlicensedInstallationsTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.numberOfOwnedInstallationsTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.fileBindingSource)).BeginInit();
            this.installedFileGridContextMenu.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // editAssetToolStripMenuItem
            // 
            this.editAssetToolStripMenuItem.Name = "editAssetToolStripMenuItem";
            this.editAssetToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.editAssetToolStripMenuItem.Text = "Edit";
            this.editAssetToolStripMenuItem.Click += new System.EventHandler(this.editAssetToolStripMenuItem_Click);
            // 
            // licenseAssetToolStripMenuItem
            // 
            this.licenseAssetToolStripMenuItem.Name = "licenseAssetToolStripMenuItem";
            this.licenseAssetToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.licenseAssetToolStripMenuItem.Text = "License";
            this.licenseAssetToolStripMenuItem.Click += new System.EventHandler(this.licenseAssetToolStripMenuItem_Click);
            // 
            // unlicenseAssetToolStripMenuItem
            // 
            this.unlicenseAssetToolStripMenuItem.Name = "unlicenseAssetToolStripMenuItem";
            this.unlicenseAssetToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.unlicenseAssetToolStripMenuItem.Text = "UnLicense";
            this.unlicenseAssetToolStripMenuItem.Click += new System.EventHandler(this.unlicenseAssetToolStripMenuItem_Click);
            // 
            // fileNameTextBox
            // 
            this.fileNameTextBox.Caption = "";
            this.tableLayoutPanel1.SetColumnSpan(this.fileNameTextBox, 2);
            this.fileNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fileBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.fileNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileNameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.fileNameTextBox.FormKey = null;
            this.fileNameTextBox.HasPaddingForErrorIcon = true;
            this.fileNameTextBox.Location = new System.Drawing.Point(0, 0);
            this.fileNameTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.fileNameTextBox.Name = "fileNameTextBox";
            this.fileNameTextBox.ReadOnly = true;
            this.fileNameTextBox.Size = new System.Drawing.Size(417, 35);
            this.fileNameTextBox.TabIndex = 0;
            // 
            // fileBindingSource
            // 
            this.fileBindingSource.DataSource = typeof(BrariVan.Core.BOM.Inventory.File);
            // 
            // fileSizeTextBox
            // 
            this.fileSizeTextBox.Caption = "";
            this.fileSizeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fileBindingSource, "Size", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.fileSizeTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileSizeTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.fileSizeTextBox.FormKey = null;
            this.fileSizeTextBox.HasPaddingForErrorIcon = true;
            this.fileSizeTextBox.Location = new System.Drawing.Point(427, 0);
            this.fileSizeTextBox.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.fileSizeTextBox.Name = "fileSizeTextBox";
            this.fileSizeTextBox.ReadOnly = true;
            this.fileSizeTextBox.Size = new System.Drawing.Size(200, 35);
            this.fileSizeTextBox.TabIndex = 1;
            // 
            // fileDescriptionTextBox
            // 
            this.fileDescriptionTextBox.Caption = "";
            this.tableLayoutPanel1.SetColumnSpan(this.fileDescriptionTextBox, 3);
            this.fileDescriptionTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fileBindingSource, "Description", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.fileDescriptionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileDescriptionTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.fileDescriptionTextBox.FormKey = null;
            this.fileDescriptionTextBox.HasPaddingForErrorIcon = true;
            this.fileDescriptionTextBox.Location = new System.Drawing.Point(0, 45);
            this.fileDescriptionTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.fileDescriptionTextBox.Name = "fileDescriptionTextBox";
            this.fileDescriptionTextBox.Size = new System.Drawing.Size(627, 35);
            this.fileDescriptionTextBox.TabIndex = 2;
            // 
            // fileVendorTextBox
            // 
            this.fileVendorTextBox.Caption = "";
            this.tableLayoutPanel1.SetColumnSpan(this.fileVendorTextBox, 2);
            this.fileVendorTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fileBindingSource, "Vendor", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.fileVendorTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileVendorTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.fileVendorTextBox.FormKey = null;
            this.fileVendorTextBox.HasPaddingForErrorIcon = true;
            this.fileVendorTextBox.Location = new System.Drawing.Point(0, 90);
            this.fileVendorTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.fileVendorTextBox.Name = "fileVendorTextBox";
            this.fileVendorTextBox.Size = new System.Drawing.Size(417, 35);
            this.fileVendorTextBox.TabIndex = 3;
            // 
            // fileVersionTextBox
            // 
            this.fileVersionTextBox.Caption = "";
            this.fileVersionTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fileBindingSource, "Version", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.fileVersionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileVersionTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.fileVersionTextBox.FormKey = null;
            this.fileVersionTextBox.HasPaddingForErrorIcon = true;
            this.fileVersionTextBox.Location = new System.Drawing.Point(427, 90);
            this.fileVersionTextBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.fileVersionTextBox.Name = "fileVersionTextBox";
            this.fileVersionTextBox.Size = new System.Drawing.Size(200, 35);
            this.fileVersionTextBox.TabIndex = 4;
            // 
            // productNameTextBox
            // 
            this.productNameTextBox.Caption = "";
            this.tableLayoutPanel1.SetColumnSpan(this.productNameTextBox, 2);
            this.productNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fileBindingSource, "ProductName", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.productNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.productNameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.productNameTextBox.FormKey = null;
            this.productNameTextBox.HasPaddingForErrorIcon = true;
            this.productNameTextBox.Location = new System.Drawing.Point(0, 135);
            this.productNameTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.productNameTextBox.Name = "productNameTextBox";
            this.productNameTextBox.Size = new System.Drawing.Size(417, 35);
            this.productNameTextBox.TabIndex = 5;
            // 
            // productVersionTextBox
            // 
            this.productVersionTextBox.Caption = "";
            this.productVersionTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fileBindingSource, "ProductVersion", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.productVersionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.productVersionTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.productVersionTextBox.FormKey = null;
            this.productVersionTextBox.HasPaddingForErrorIcon = true;
            this.productVersionTextBox.Location = new System.Drawing.Point(427, 135);
            this.productVersionTextBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.productVersionTextBox.Name = "productVersionTextBox";
            this.productVersionTextBox.Size = new System.Drawing.Size(200, 35);
            this.productVersionTextBox.TabIndex = 6;
            // 
            // softwareTitleTextBox
            // 
            this.softwareTitleTextBox.Caption = "";
            this.tableLayoutPanel1.SetColumnSpan(this.softwareTitleTextBox, 2);
            this.softwareTitleTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.softwareTitleTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.softwareTitleTextBox.FormKey = null;
            this.softwareTitleTextBox.HasPaddingForErrorIcon = true;
            this.softwareTitleTextBox.IsHyperLink = true;
            this.softwareTitleTextBox.Location = new System.Drawing.Point(0, 225);
            this.softwareTitleTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.softwareTitleTextBox.Name = "softwareTitleTextBox";
            this.softwareTitleTextBox.ReadOnly = true;
            this.softwareTitleTextBox.Size = new System.Drawing.Size(417, 35);
            this.softwareTitleTextBox.TabIndex = 7;
            this.softwareTitleTextBox.HyperLinkDoubleClick += new System.EventHandler(this.softwareTitleTextBox_HyperLinkDoubleClick);
            // 
            // numberOfInstallationsTextBox
            // 
            this.numberOfInstallationsTextBox.Caption = "";
            this.numberOfInstallationsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberOfInstallationsTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.numberOfInstallationsTextBox.FormKey = null;
            this.numberOfInstallationsTextBox.HasPaddingForErrorIcon = true;
            this.numberOfInstallationsTextBox.Location = new System.Drawing.Point(427, 225);
            this.numberOfInstallationsTextBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.numberOfInstallationsTextBox.Name = "numberOfInstallationsTextBox";
            this.numberOfInstallationsTextBox.ReadOnly = true;
            this.numberOfInstallationsTextBox.Size = new System.Drawing.Size(200, 35);
            this.numberOfInstallationsTextBox.TabIndex = 8;
            // 
            // gridLabel
            // 
            this.gridLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.gridLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.gridLabel, 3);
            this.gridLabel.Location = new System.Drawing.Point(0, 270);
            this.gridLabel.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.gridLabel.Name = "gridLabel";
            this.gridLabel.Size = new System.Drawing.Size(622, 13);
            this.gridLabel.TabIndex = 9;
            this.gridLabel.Text = "Asserts with file:";
            // 
            // assetsWithFileGrid
            // 
            this.assetsWithFileGrid.AllowPreviewing = false;
            this.assetsWithFileGrid.AllowViewManagement = false;
            this.tableLayoutPanel1.SetColumnSpan(this.assetsWithFileGrid, 3);
            this.assetsWithFileGrid.ContextMenuStrip = this.installedFileGridContextMenu;
            this.assetsWithFileGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.assetsWithFileGrid.Location = new System.Drawing.Point(0, 283);
            this.assetsWithFileGrid.Margin = new System.Windows.Forms.Padding(0);
            metadataContainer1.ComponentName = "internalMenuStrip";
            universalLinkableContainer1.ComponentName = null;
            universalLinkableContainer1.Id = -1;
            metadataContainer1.MetadataIds.Add(universalLinkableContainer1);
            this.assetsWithFileGrid.MetadataIds.Add(metadataContainer1);
            this.assetsWithFileGrid.MultiSelect = false;
            this.assetsWithFileGrid.Name = "assetsWithFileGrid";
            this.assetsWithFileGrid.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.assetsWithFileGrid.Renderer.Source = null;
            this.assetsWithFileGrid.SaveSettings = true;
            this.assetsWithFileGrid.ShowAutoFilterRow = false;
            this.assetsWithFileGrid.ShowGroupPanel = false;
            this.assetsWithFileGrid.ShowIndicator = false;
            this.assetsWithFileGrid.ShowStatus = true;
            this.assetsWithFileGrid.Size = new System.Drawing.Size(627, 170);
            this.assetsWithFileGrid.StoreFilter = false;
            this.assetsWithFileGrid.StoreGrouping = false;
            this.assetsWithFileGrid.TabIndex = 10;
            field36.FieldName = SoftwareIdFieldName;
            field37.FieldName = "WorkStationStateId";
            viewDefinition7.HiddenFields.Add(field36);
            viewDefinition7.HiddenFields.Add(field37);
            viewDefinition7.HideKeyFields = false;
            field38.FieldName = "ws_num";
            field38.IsPrimaryKey = true;
            field39.FieldName = "Authorized";
            field40.FieldName = "WorkStationStateId";
            field41.FieldName = StatusCodeFieldName;
            field41.IsPrimaryKey = true;
            viewDefinition7.KeyFields.Add(field38);
            viewDefinition7.KeyFields.Add(field39);
            viewDefinition7.KeyFields.Add(field40);
            viewDefinition7.KeyFields.Add(field41);
            viewDefinition7.MaxRows = 25;
            viewDefinition7.TableName = "vAssetsWithFile";
            this.assetsWithFileGrid.ViewDefinitions.Add(viewDefinition7);
            this.assetsWithFileGrid.ViewKey = "InstalledFileDialog.vAssetsWithFile";
            this.assetsWithFileGrid.SelectedRowChanged += new System.EventHandler<BrariVan.Application.Framework.WinForms.RowChangedEventArgs>(this.assetsWithFileGrid_SelectedRowChanged);
            this.assetsWithFileGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.assetsWithFileGrid_SelectionChanged);
            this.assetsWithFileGrid.DoubleClick += new System.EventHandler(this.assetsWithFileGrid_ViewDoubleClick);
            this.assetsWithFileGrid.ConsolidateMetadataIds();
            // 
            // installedFileGridContextMenu
            // 
            this.installedFileGridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editAssetToolStripMenuItem,
            this.licenseAssetToolStripMenuItem,
            this.unlicenseAssetToolStripMenuItem});
            universalLinkableContainer920.ComponentName = null;
            universalLinkableContainer920.Id = -1;
            universalLinkableContainer920.ThisComponent = this.editAssetToolStripMenuItem;
            universalLinkableContainer921.ComponentName = null;
            universalLinkableContainer921.Id = -1;
            universalLinkableContainer921.ThisComponent = this.licenseAssetToolStripMenuItem;
            universalLinkableContainer922.ComponentName = null;
            universalLinkableContainer922.Id = -1;
            universalLinkableContainer922.ThisComponent = this.unlicenseAssetToolStripMenuItem;
            this.installedFileGridContextMenu.MetadataIds.Add(universalLinkableContainer920);
            this.installedFileGridContextMenu.MetadataIds.Add(universalLinkableContainer921);
            this.installedFileGridContextMenu.MetadataIds.Add(universalLinkableContainer922);
            this.installedFileGridContextMenu.Name = "installedProgramGridContextMenu";
            this.installedFileGridContextMenu.Size = new System.Drawing.Size(134, 70);
            // 
            // numberOfLicensedInstallationsTextBox
            // 
            this.numberOfLicensedInstallationsTextBox.Caption = "Licensed Installations:";
            this.numberOfLicensedInstallationsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberOfLicensedInstallationsTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.numberOfLicensedInstallationsTextBox.FormKey = null;
            this.numberOfLicensedInstallationsTextBox.HasPaddingForErrorIcon = true;
            this.numberOfLicensedInstallationsTextBox.Location = new System.Drawing.Point(219, 180);
            this.numberOfLicensedInstallationsTextBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.numberOfLicensedInstallationsTextBox.Name = "numberOfLicensedInstallationsTextBox";
            this.numberOfLicensedInstallationsTextBox.ReadOnly = true;
            this.numberOfLicensedInstallationsTextBox.Size = new System.Drawing.Size(198, 35);
            this.numberOfLicensedInstallationsTextBox.TabIndex = 8;
            // 
            // numberOfUnlicensedInstallationsTextBox
            // 
            this.numberOfUnlicensedInstallationsTextBox.Caption = "UnLicensed Installations:";
            this.numberOfUnlicensedInstallationsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberOfUnlicensedInstallationsTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.numberOfUnlicensedInstallationsTextBox.FormKey = null;
            this.numberOfUnlicensedInstallationsTextBox.HasPaddingForErrorIcon = true;
            this.numberOfUnlicensedInstallationsTextBox.Location = new System.Drawing.Point(427, 180);
            this.numberOfUnlicensedInstallationsTextBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.numberOfUnlicensedInstallationsTextBox.Name = "numberOfUnlicensedInstallationsTextBox";
            this.numberOfUnlicensedInstallationsTextBox.ReadOnly = true;
            this.numberOfUnlicensedInstallationsTextBox.Size = new System.Drawing.Size(200, 35);
            this.numberOfUnlicensedInstallationsTextBox.TabIndex = 8;
            // 
            // numberOfOwnedInstallationsTextBox
            // 
            this.numberOfOwnedInstallationsTextBox.Caption = "Owned:";
            this.numberOfOwnedInstallationsTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fileBindingSource, "LicensedCount", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.numberOfOwnedInstallationsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberOfOwnedInstallationsTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.numberOfOwnedInstallationsTextBox.FormKey = null;
            this.numberOfOwnedInstallationsTextBox.HasPaddingForErrorIcon = true;
            this.numberOfOwnedInstallationsTextBox.Location = new System.Drawing.Point(0, 180);
            this.numberOfOwnedInstallationsTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.numberOfOwnedInstallationsTextBox.Name = "numberOfOwnedInstallationsTextBox";
            this.numberOfOwnedInstallationsTextBox.Size = new System.Drawing.Size(209, 35);
            this.numberOfOwnedInstallationsTextBox.TabIndex = 6;
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.CausesValidation = false;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 463);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            universalContainer9033.ComponentName = "helpButton";
            universalContainer9033.Id = 174;
            universalContainer9034.ComponentName = "cancelButton";
            universalContainer9034.Id = 176;
            universalContainer9035.ComponentName = "acceptButton";
            universalContainer9035.Id = 175;
            this.dialogButtonBar.MetadataIds.Add(universalContainer9033);
            this.dialogButtonBar.MetadataIds.Add(universalContainer9034);
            this.dialogButtonBar.MetadataIds.Add(universalContainer9035);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(627, 43);
            this.dialogButtonBar.TabIndex = 1;
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33889F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.32889F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33222F));
            this.tableLayoutPanel1.Controls.Add(this.fileNameTextBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.fileSizeTextBox, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.fileDescriptionTextBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.fileVendorTextBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.fileVersionTextBox, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.productNameTextBox, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.productVersionTextBox, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.softwareTitleTextBox, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.numberOfInstallationsTextBox, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.gridLabel, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.assetsWithFileGrid, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.numberOfLicensedInstallationsTextBox, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.numberOfUnlicensedInstallationsTextBox, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.numberOfOwnedInstallationsTextBox, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(627, 453);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // InstalledFileDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 516);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar);
            this.FormMetadataId = 163;
            universalContainer9018.ComponentName = "BrariVanLabeledTextBox";
            universalContainer9018.Id = 164;
            universalContainer9018.ThisComponent = this.fileNameTextBox;
            universalContainer9019.ComponentName = "BrariVanLabeledTextBox";
            universalContainer9019.Id = 165;
            universalContainer9019.ThisComponent = this.fileSizeTextBox;
            universalContainer9020.ComponentName = "BrariVanLabeledTextBox";
            universalContainer9020.Id = 166;
            universalContainer9020.ThisComponent = this.fileDescriptionTextBox;
            universalContainer9021.ComponentName = "BrariVanLabeledTextBox";
            universalContainer9021.Id = 167;
            universalContainer9021.ThisComponent = this.fileVendorTextBox;
            universalContainer9022.ComponentName = "BrariVanLabeledTextBox";
            universalContainer9022.Id = 168;
            universalContainer9022.ThisComponent = this.fileVersionTextBox;
            universalContainer9023.ComponentName = "BrariVanLabeledTextBox";
            universalContainer9023.Id = 169;
            universalContainer9023.ThisComponent = this.productNameTextBox;
            universalContainer9024.ComponentName = "BrariVanLabeledTextBox";
            universalContainer9024.Id = 170;
            universalContainer9024.ThisComponent = this.productVersionTextBox;
            universalContainer9025.ComponentName = "BrariVanLabeledTextBox";
            universalContainer9025.Id = 171;
            universalContainer9025.ThisComponent = this.softwareTitleTextBox;
            universalContainer9026.ComponentName = "BrariVanLabeledTextBox";
            universalContainer9026.Id = 172;
            universalContainer9026.ThisComponent = this.numberOfInstallationsTextBox;
            universalContainer9027.ComponentName = "gridLabel";
            universalContainer9027.Id = 173;
            universalContainer9027.ThisComponent = this.gridLabel;
            universalContainer923.ComponentName = "BrariVanGrid";
            universalContainer923.MetadataIds.Add(metadataContainer1);
            universalContainer923.ThisComponent = this.assetsWithFileGrid;
            universalContainer9028.ComponentName = "BrariVanLabeledTextBox";
            universalContainer9028.Id = 4646;
            universalContainer9028.ThisComponent = this.numberOfLicensedInstallationsTextBox;
            universalContainer9029.ComponentName = "BrariVanLabeledTextBox";
            universalContainer9029.Id = 4647;
            universalContainer9029.ThisComponent = this.numberOfUnlicensedInstallationsTextBox;
            universalContainer9030.ComponentName = "BrariVanLabeledTextBox";
            universalContainer9030.Id = 4645;
            universalContainer9030.ThisComponent = this.numberOfOwnedInstallationsTextBox;
            universalContainer9031.ComponentName = "DialogButtonBar";
            universalContainer9031.MetadataIds.Add(universalContainer9033);
            universalContainer9031.MetadataIds.Add(universalContainer9034);
            universalContainer9031.MetadataIds.Add(universalContainer9035);
            universalContainer9031.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(universalContainer9018);
            this.MetadataIds.Add(universalContainer9019);
            this.MetadataIds.Add(universalContainer9020);
            this.MetadataIds.Add(universalContainer9021);
            this.MetadataIds.Add(universalContainer9022);
            this.MetadataIds.Add(universalContainer9023);
            this.MetadataIds.Add(universalContainer9024);
            this.MetadataIds.Add(universalContainer9025);
            this.MetadataIds.Add(universalContainer9026);
            this.MetadataIds.Add(universalContainer9027);
            this.MetadataIds.Add(universalContainer923);
            this.MetadataIds.Add(universalContainer9028);
            this.MetadataIds.Add(universalContainer9029);
            this.MetadataIds.Add(universalContainer9030);
            this.MetadataIds.Add(universalContainer9031);
            this.MinimumSize = new System.Drawing.Size(500, 450);
            this.Name = "InstalledFileDialog";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.Text = "InstalledFileDialog";
            ((System.ComponentModel.ISupportInitialize)(this.fileBindingSource)).EndInit();
            this.assetsWithFileGrid.LoadComponentSettings();
            this.installedFileGridContextMenu.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
