/*
 * Lists product rows in a grid and lets the user either pick one or create a new one; on success
 * the chosen Product is exposed through the Product property with DialogResult OK. The grid is
 * first initialized with the session credentials during binding. After binding, the accept button
 * follows whether a data row is active, and the New button follows the user's authorization.
 * Accepting reads the selected PRODUCT_ID, opens a database session, loads the product through the
 * inventory add-in's service and closes the session. Failures in either path are rethrown wrapped
 * with an inventory error code.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.Framework.WinForms;

	using BrariVan.Business.Inventory;

	using BrariVan.Core.BOM.Inventory;
	using BrariVan.Core.DataAccess;

	using BrariVan.Framework.ErrorHandling;

	/// <summary>
    /// Dialog used for adding new or selecting master items.
    /// </summary>
    public class ItemListingDialog : BrariVanDialog
	{
		private const string ProductIdFieldName = "PRODUCT_ID";
        /// <summary>
        /// Stays null until a selection or creation succeeds, so callers should read Product only
        /// after an OK result.
        /// </summary>
        private Product _product;

		private IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private BrariVanLabel descriptionLabel;
		private BrariVanButton newButton;
		private TableLayoutOrganizer tableLayoutOrganizer1;
		private BrariVanGrid masterItemGrid;
		private DialogButtonBar dialogButtonBar1;

		public Product Product
		{
			get
			{
                return _product;
			}
		}

		protected override ErrorCode CloseErrorCode
		{
			get
			{
				return InventoryModuleErrorCode.CloseMasterItemListing;
			}
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="ItemListingDialog"/> class.
        /// </summary>
        public ItemListingDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Ensures that the data for each control on a form has been loaded.
		/// </summary>
		/// <remarks>This will initialize the grid appropriately.</remarks>
		protected override void BindFormToData()
		{
            this.masterItemGrid.InitializeGrid(TDE.Credentials);
        }

		/// <summary>
		/// Runs after BindFormToData: accept is disabled when no data row is active, and New is
		/// enabled only when security authorizes adding master items on the fly.
		/// </summary>
		protected override void PostBindFormToData()
		{
            ((Control)(this.dialogButtonBar1.AcceptButton)).Enabled = this.masterItemGrid.IsDataRowActive;

			((Control)(this.newButton)).Enabled = TDE.Security.IsAuthorizedForExecution(InventorySecurableOperations.AddOnTheFlyMasterItem);
		}

		private void dialogButtonBar1_AcceptButtonClick(object sender, EventArgs args)
		{
			this.SelectMasterItemAndClose();
		}

		private void newButton_Click(object sender, EventArgs e)
		{
			this.CreateNewMasterItem();
		}

		private void dialogButtonBar1_CancelButtonClick(object sender, EventArgs e)
		{
			this.CancelAndClose();
		}

		private void dialogButtonBar1_HelpButtonClick(object sender, EventArgs e)
		{
			this.Help();
        }

        /// <summary>
        /// Keeps accept enablement in step with the current grid row, which the guard in
        /// SelectMasterItemAndClose relies on.
        /// </summary>
        private void masterItemGrid_SelectedRowChanged(object sender, RowChangedEventArgs e)
        {
            ((Control)(this.dialogButtonBar1.AcceptButton)).Enabled = this.masterItemGrid.IsDataRowActive;
        }

        private void CreateNewMasterItem()
		{
			try
			{
                DialogResult result;

				using (WaitCursor sentry = new WaitCursor())
				{
                    // The child dialog edits a fresh Product in New mode; on OK its Product
                    // becomes this dialog's result.
                    MasterItemDialog addMasterItemDlg = new MasterItemDialog(new Product(), EditableObjectChangeType.New);

                    result = addMasterItemDlg.ShowDialog(this);

                    if (result == DialogResult.OK)
                    {
                        _product = addMasterItemDlg.Product;

                        this.DialogResult = DialogResult.OK;

                        // Setting DialogResult closes a modal form by itself, but a non-modal form
                        // needs an explicit Close.
                        if (!this.Modal)
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        // None keeps this dialog open when the child dialog did not return OK.
                        this.DialogResult = DialogResult.None;
                    }
				}
			}
			catch(Exception ex)
			{
                throw new ApplicationErrorException(ex, InventoryModuleErrorCode.NewMasterItem);
			}
		}

		private void SelectMasterItemAndClose()
		{
			// Checked here because a grid double-click also reaches this method, even while the
			// accept button is disabled.
			if (((Control)(this.dialogButtonBar1.AcceptButton)).Enabled && this.masterItemGrid.IsDataRowActive)
			{
				DBSession session = DBSession.OpenNew(TDE.Credentials);

				try
				{
					// PRODUCT_ID is the grid's key field set in InitializeComponent, and its value
					// is cast to int.
					int masterItemId = (int)this.masterItemGrid.SelectedValue(ProductIdFieldName);
					InventoryAddIn inventoryAddIn = (InventoryAddIn)TDE.AddIns[InventoryAddIn.Key];

					// The connected session replaces the variable, so the finally block closes
					// that one, including when Connect or the lookup throws.
					using (session = session.Connect())
					{
                        _product = inventoryAddIn.InventoryModule.Service.GetProduct(session, masterItemId);
					}

					this.DialogResult = DialogResult.OK;
				}
				catch (Exception ex)
				{
					throw new ApplicationErrorException(ex, InventoryModuleErrorCode.SelectMasterItem);
				}
				finally
				{
					session.Close();
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Stacks the description label, the grid in the stretching middle row and the New button
		/// in a one-column table, with the button bar docked below. Grid settings persist under
		/// "ItemListing.ItemsGrid" and are loaded before layout resumes.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ViewDefinition itemsView = new ViewDefinition();
			FieldObject y2kStatusField = new FieldObject();
			FieldObject productIdField = new FieldObject();
			MetadataContainer menuStripMetadata = new MetadataContainer();
			MetadataLinkableContainer menuStripLinkMetadata = new MetadataLinkableContainer();
			MetadataLeaf helpButtonMetadata = new MetadataLeaf();
			MetadataLeaf cancelButtonMetadata = new MetadataLeaf();
			MetadataLeaf acceptButtonMetadata = new MetadataLeaf();
			MetadataLeaf descriptionLabelMetadata = new MetadataLeaf();
			MetadataLeaf newButtonMetadata = new MetadataLeaf();
			MetadataContainer gridMetadata = new MetadataContainer();
			MetadataContainer buttonBarMetadata = new MetadataContainer();
			this.descriptionLabel = new BrariVanLabel();
			this.newButton = new BrariVanButton();
			this.masterItemGrid = new BrariVanGrid();
			this.dialogButtonBar1 = new DialogButtonBar();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.Location = new Point(10, 10);
			this.descriptionLabel.Margin = new Padding(0);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new Size(772, 13);
			this.descriptionLabel.TabIndex = 0;
			// 
			// newButton
			// 
			this.newButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.newButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.newButton.Location = new Point(707, 495);
			this.newButton.Margin = new Padding(0, 10, 0, 0);
			this.newButton.MaximumSize = new Size(200, 23);
			this.newButton.MinimumSize = new Size(75, 23);
			this.newButton.Name = "newButton";
			this.newButton.Size = new Size(75, 23);
			this.newButton.TabIndex = 1;
			this.newButton.Text = "New";
			this.newButton.UseVisualStyleBackColor = true;
			this.newButton.Click += new EventHandler(this.newButton_Click);
			// 
			// masterItemGrid
			// 
			this.masterItemGrid.AllowPreviewing = false;
			this.masterItemGrid.AllowViewManagement = false;
			this.masterItemGrid.Dock = DockStyle.Fill;
			itemsView.Filter = null;
			y2kStatusField.FieldName = "Y2KSTATUS";
			itemsView.HiddenFields.Add(y2kStatusField);
			productIdField.FieldName = ProductIdFieldName;
			itemsView.KeyFields.Add(productIdField);
			this.masterItemGrid.Location = new Point(13, 26);
			itemsView.MaxRows = 5000;
			menuStripMetadata.ComponentName = "internalMenuStrip";
			menuStripLinkMetadata.ComponentName = null;
			menuStripLinkMetadata.Id = -1;
			menuStripMetadata.MetadataIds.Add(menuStripLinkMetadata);
			this.masterItemGrid.MetadataIds.Add(menuStripMetadata);
			this.masterItemGrid.MultiSelect = false;
			this.masterItemGrid.Name = "masterItemGrid";
			this.masterItemGrid.Renderer.Source = null;
			this.masterItemGrid.SaveSettings = true;
			this.masterItemGrid.SettingsKey = "ItemListing.ItemsGrid";
			this.masterItemGrid.ShowAutoFilterRow = false;
			this.masterItemGrid.ShowGroupPanel = false;
			this.masterItemGrid.ShowIndicator = false;
			this.masterItemGrid.ShowStatus = true;
			this.masterItemGrid.Size = new Size(766, 456);
			this.masterItemGrid.TabIndex = 0;
			itemsView.TableName = "product";
			this.masterItemGrid.ViewKey = "ItemListing.ItemsGrid";
			this.masterItemGrid.DoubleClick += new EventHandler(this.dialogButtonBar1_AcceptButtonClick);
			this.masterItemGrid.SelectedRowChanged += new EventHandler<RowChangedEventArgs>(this.masterItemGrid_SelectedRowChanged);
			this.masterItemGrid.ConsolidateMetadataIds();
			this.masterItemGrid.ViewDefinitions.Add(itemsView);
			// 
			// dialogButtonBar1
			// 
			this.dialogButtonBar1.AutoSize = true;
			this.dialogButtonBar1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.dialogButtonBar1.CancelResult = DialogResult.Cancel;
			this.dialogButtonBar1.CausesValidation = false;
			this.dialogButtonBar1.Dock = DockStyle.Bottom;
			this.dialogButtonBar1.FormDefaultButtons = true;
			this.dialogButtonBar1.Location = new Point(0, 528);
			this.dialogButtonBar1.Margin = new Padding(0);
			helpButtonMetadata.ComponentName = "helpButton";
			helpButtonMetadata.Id = 135;
			cancelButtonMetadata.ComponentName = "cancelButton";
			cancelButtonMetadata.Id = 137;
			acceptButtonMetadata.ComponentName = "acceptButton";
			acceptButtonMetadata.Id = 136;
			this.dialogButtonBar1.MetadataIds.Add(helpButtonMetadata);
			this.dialogButtonBar1.MetadataIds.Add(cancelButtonMetadata);
			this.dialogButtonBar1.MetadataIds.Add(acceptButtonMetadata);
			this.dialogButtonBar1.MinimumSize = new Size(300, 23);
			this.dialogButtonBar1.Name = "dialogButtonBar1";
			this.dialogButtonBar1.Padding = new Padding(10);
			this.dialogButtonBar1.Size = new Size(792, 44);
			this.dialogButtonBar1.TabIndex = 1;
			this.dialogButtonBar1.CancelButtonClick += new EventHandler(this.dialogButtonBar1_CancelButtonClick);
			this.dialogButtonBar1.AcceptButtonClick += new EventHandler(this.dialogButtonBar1_AcceptButtonClick);
			this.dialogButtonBar1.HelpButtonClick += new EventHandler(this.dialogButtonBar1_HelpButtonClick);
			this.dialogButtonBar1.ConsolidateMetadataIds();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.newButton, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.masterItemGrid, 0, 1);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Margin = new Padding(0, 0, 0, 15);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Padding = new Padding(10);
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.Size = new Size(792, 528);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// tableLayoutOrganizer1
			// 
			this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
			// 
			// ItemListingDialog
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(792, 572);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.dialogButtonBar1);
			this.FormMetadataId = 134;
			this.HelpContextId = 1080;
			descriptionLabelMetadata.ComponentName = "descriptionLabel";
			descriptionLabelMetadata.Id = 139;
			descriptionLabelMetadata.ThisComponent = this.descriptionLabel;
			newButtonMetadata.ComponentName = "newButton";
			newButtonMetadata.Id = 138;
			newButtonMetadata.ThisComponent = this.newButton;
			gridMetadata.ComponentName = "BrariVanGrid";
			gridMetadata.MetadataIds.Add(menuStripMetadata);
			gridMetadata.ThisComponent = this.masterItemGrid;
			buttonBarMetadata.ComponentName = "DialogButtonBar";
			buttonBarMetadata.MetadataIds.Add(helpButtonMetadata);
			buttonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
			buttonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
			buttonBarMetadata.ThisComponent = this.dialogButtonBar1;
			this.MetadataIds.Add(descriptionLabelMetadata);
			this.MetadataIds.Add(newButtonMetadata);
			this.MetadataIds.Add(gridMetadata);
			this.MetadataIds.Add(buttonBarMetadata);
			this.MinimumSize = new Size(450, 350);
			this.Name = "ItemListingDialog";
			this.Text = "ItemListingDialog";
			((System.Configuration.IPersistComponentSettings)(this.masterItemGrid)).LoadComponentSettings();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
