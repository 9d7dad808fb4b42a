/*
 * Shows the assets associated with one user in a grid and lets the operator add or remove those
 * associations as a page of a larger editor form. The host sets EntityObject to a User.
 * PreBindPanelToData creates the add and remove commands and reads the edit permission, and
 * PostBindPanelToData then loads the grid. Add and remove each open a session from the parent
 * form, reload the asset with its lock flag set to true, and change, persist and unlock it only
 * when WasLocked is true. Save flushes the session it is given and clears the dirty flag.
 */
using System;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Inventory;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class UserAssetsPanel : BrariVanPanel, IEditorPage
    {
        #region Constants

        /// <summary>
        /// Column read from the selected grid row in GetSelectedAssetId; its value is cast straight
        /// to int.
        /// </summary>
        private const string AssetIdFieldName = "Id";
        private string _assetsTabName = "assetsTab";
        /// <summary>
        /// Compared with both the user Id in GetAssetsAssociatedToUser and the selected asset Id in
        /// RemoveAssetFromUser.
        /// </summary>
        private const int ZeroUserId = 0;
        /// <summary>
        /// Identifier of the placeholder asset that GetAssetsAssociatedToUser adds to an empty
        /// collection; SetUpGrid finds the placeholder by this exact string and clears it.
        /// </summary>
        private const string UndefinedAssetIdentifier = "Undefined Asset";
        /// <summary>
        /// Key into the AdministrationAddIn localizer, used by LocalizedPageName.
        /// </summary>
        private const int AssetsTabCaptionId = 932;
        private const int AssetsTabPositionIndex = 2;
        /// <summary>
        /// This key and the next one are the message and title keys that ShowAssetIsLockedDialog
        /// passes to InventoryAddIn.ShowDialog.
        /// </summary>
        private const int AssetIsLockedDialogMessageId = 3905;
        private const int AssetIsLockedDialogTitleId = 3904;

        #endregion

        #region Fields
        private BrariVanForm _parentForm;
        /// <summary>
        /// Set through EntityObject; a value that is not a User leaves this null.
        /// </summary>
        private User _user;
        /// <summary>
        /// Set to true after every successful add or remove, and cleared only by Save.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// The collection bound to the grid; SetUpGrid creates it, so add and remove depend on the
        /// panel having been bound first.
        /// </summary>
        private AssetCollection _assetsInGrid;
        private CommandObserverCollection _commandObservers;
        private BasicCommand _addAssetToUserCommand;
        private BasicCommand _removeAssetFromUserCommand;
        /// <summary>
        /// Read once in SetupCommands; it gates both the command enabled states and Save.
        /// </summary>
        private bool _isAuthorizedToEditAssets;
        #endregion 

        #region Constructors

        public UserAssetsPanel()
        {
            this.InitializeComponent();
        }

        public UserAssetsPanel(BrariVanForm parentForm)
            : base(parentForm)
        {
            _parentForm = parentForm;
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Calls the base first, then releases the objects SetupCommands created. Each one is
        /// null-checked because SetupCommands runs only when the panel is bound to data. The grid
        /// collection is cleared, not disposed.
        /// </summary>
        public void Dispose()
        {
            base.Dispose();

            if (_commandObservers != null)
                _commandObservers.Dispose();

            if (_addAssetToUserCommand != null)
                _addAssetToUserCommand.Dispose();

            if (_removeAssetFromUserCommand != null)
                _removeAssetFromUserCommand.Dispose();

            if (_assetsInGrid != null)
                _assetsInGrid.Clear();

            _parentForm = null;
        }

        /// <summary>
        /// The commands must exist before PostBindPanelToData, because SetUpGrid ends in
        /// SetControlsEnabledState, which sets Enabled on both commands.
        /// </summary>
        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();
            SetupCommands();
        }

        protected override void PostBindPanelToData()
        {
            SetUpGrid();
        }

        /// <summary>
        /// Pairs each command with its button in the observer collection; from then on the buttons
        /// are enabled and disabled only through the commands' Enabled flags.
        /// </summary>
        private void SetupCommands()
        {
            _commandObservers = new CommandObserverCollection();
            _addAssetToUserCommand = new BasicCommand("AddAsset");
            _removeAssetFromUserCommand = new BasicCommand("RemoveAsset");
            _isAuthorizedToEditAssets = TDE.Security.IsAuthorizedForExecution(Inventory.InventorySecurableOperations.EditAsset);

            _commandObservers.Add(_addAssetToUserCommand, addButton);
            _commandObservers.Add(_removeAssetFromUserCommand, removeButton);
        }

        /// <summary>
        /// Returns with no change when the dialog yields nothing or an asset already in the grid.
        /// Otherwise it reloads the asset in a new session with the lock flag set to true. It
        /// associates the asset when WasLocked is true and shows the locked dialog with LockedBy
        /// when it is false.
        /// </summary>
        private void AddAssetToUser()
        {
            Asset selectedAsset = SelectAssetFromDialog();

            if (_assetsInGrid.Contains(selectedAsset))
                return;

            if (selectedAsset != null)
            {
                using (WaitCursor cursor = new WaitCursor())
                {
                    using (DBSession dbSession = this.ParentBrariVanForm.DBSession.Connect())
                    {
                        // This allows us to check if the asset is lockable.
                        selectedAsset = InventoryAddIn.Instance.InventoryModule.Service.GetAsset(dbSession, selectedAsset.Id, true);

                        if (selectedAsset.WasLocked)
                        {
                            AssociateUserToAsset(selectedAsset, dbSession);
                        }
                        else
                        {
                            ShowAssetIsLockedDialog(selectedAsset.LockedBy);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// HandleUserChanged runs before PersistAsset, and the asset joins the grid collection only
        /// after persisting. The finally block unlocks the asset even when it already belongs to
        /// _user or when persisting throws.
        /// </summary>
        private void AssociateUserToAsset(Asset asset, DBSession dbSession)
        {
            try
            {
                if (asset.User != _user)
                {
                    asset.User = _user;

                    InventoryAddIn.Instance.InventoryModule.Service.HandleUserChanged(dbSession, asset, _user);

                    InventoryAddIn.Instance.InventoryModule.Service.PersistAsset(dbSession, asset);

                    _isDirty = true;
                    _assetsInGrid.Add(asset);

                    SetControlsEnabledState();
                }
            }
            finally
            {
                InventoryAddIn.Instance.InventoryModule.Service.UnlockAsset(dbSession, asset);
            }
        }

        /// <summary>
        /// Returns null when the dialog is not closed with OK, or when the selected entity is not
        /// an Asset.
        /// </summary>
        private Asset SelectAssetFromDialog()
        {
            Asset asset = null;

            using (EntitySearchDialog searchDialog =
                new EntitySearchDialog())
            {
                searchDialog.EntitySearchItem = InventorySearchItems.AssetSearchItem;
                searchDialog.AddOnTheFlySecurableOperation = Inventory.InventorySecurableOperations.AddAsset;

                if (searchDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    asset = searchDialog.SelectedEntity as Asset;
            }

            return asset;
        }

        /// <summary>
        /// Reads the Id of the selected row and then follows the same steps as AddAssetToUser:
        /// reload with the lock flag, then disassociate or show who holds the lock.
        /// </summary>
        private void RemoveAssetFromUser()
        {
            int assetId = GetSelectedAssetId();

            if (assetId != ZeroUserId)
                using (WaitCursor cursor = new WaitCursor())
                {
                    // Get the persistent object with a WriteLock and a new DBSession.
                    using (DBSession dbSession = this.ParentBrariVanForm.DBSession.Connect())
                    {
                        // Assosiation requires a write lock
                        Asset selectedAsset = InventoryAddIn.Instance.InventoryModule.Service.GetAsset(dbSession, assetId, true);

                        if (selectedAsset.WasLocked)
                        {
                            DisassociateUserFromAsset(dbSession, selectedAsset);
                        }
                        else
                        {
                            ShowAssetIsLockedDialog(selectedAsset.LockedBy);
                        }
                    }
                }
        }

        /// <summary>
        /// Changes the asset only if it still belongs to this panel's user. It clears User,
        /// persists the asset and removes the focused grid row, and the finally block always
        /// unlocks the asset.
        /// </summary>
        private void DisassociateUserFromAsset(DBSession dbSession, Asset asset)
        {
            try
            {
                if (asset.User == _user)
                {
                    asset.User = null;
                    InventoryAddIn.Instance.InventoryModule.Service.PersistAsset(dbSession, asset);

                    // This deletes only the focused row, the row whose ID was read.
                    assetsGrid.ActiveView.DeleteRow(assetsGrid.ActiveView.FocusedRowHandle);

                    _isDirty = true;
                    SetControlsEnabledState();
                }
            }
            finally
            {
                InventoryAddIn.Instance.InventoryModule.Service.UnlockAsset(dbSession, asset);
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            AddAssetToUser();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            RemoveAssetFromUser();
        }

        /// <summary>
        /// Loads and binds the assets, then turns off the grid's column MRU filter list and its
        /// master view mode.
        /// </summary>
        private void SetUpGrid()
        {
            using (new WaitCursor())
            {
                _assetsInGrid = GetAssetsAssociatedToUser();
                assetsGrid.InitializeGrid(TDE.Credentials, _assetsInGrid);
                assetsGrid.ActiveView.OptionsFilter.AllowColumnMRUFilterList = false;
                assetsGrid.ActiveView.OptionsDetail.EnableMasterViewMode = false;

                // GetAssetsAssociatedToUser never returns an empty collection, so index 0 exists
                // here. For example, a user with no assets yields the single placeholder, which
                // matches this test, is cleared, and the grid is refreshed with null.
                if (_assetsInGrid.Count == 1 & _assetsInGrid[0].Identifier == UndefinedAssetIdentifier)
                {
                    _assetsInGrid.Clear();
                    assetsGrid.RefreshData(null);
                }

                SetControlsEnabledState();
            }
        }

        private void SetControlsEnabledState()
        {
            bool isDataRowActive = assetsGrid.IsDataRowActive;
            // Remove is enabled only when the user is authorized and a data row is active. Add
            // follows authorization alone, so an unauthorized user gets both commands disabled.
            _removeAssetFromUserCommand.Enabled = !_isAuthorizedToEditAssets ? false : isDataRowActive;
            _addAssetToUserCommand.Enabled = _isAuthorizedToEditAssets;
        }

        /// <summary>
        /// Gets the assets associated to user.
        /// </summary>
        private AssetCollection GetAssetsAssociatedToUser()
        {
            // A null user or a user with Id 0 skips the database query and gets an empty
            // collection, which then receives the placeholder.
            AssetCollection assetCollection = null;

            if (_user != null && _user.Id != ZeroUserId)
                using (DBSession dbSession = this.ParentDBSession.Connect())
                {
                    assetCollection = InventoryAddIn.Instance.InventoryModule.Service.GetAssociatedAssets(dbSession, _user);
                }
            else
                assetCollection = new AssetCollection();

            // Add stub asset to populate empty grid.
            if (assetCollection.Count == 0)
            {
                Asset asset = new Asset();
                asset.Identifier = UndefinedAssetIdentifier;
                assetCollection.Add(asset);
            }

            return assetCollection;
        }

        private int GetSelectedAssetId()
        {
            // -1 means no row is selected; the cast below throws if the Id cell does not hold a
            // boxed int.
            int id = -1;
            if (assetsGrid.SelectedRow != null)
                id = (int)assetsGrid.SelectedValue(AssetIdFieldName);

            return id;
        }

        /// <summary>
        /// lockedBy is passed to ShowDialog as the extra argument after the icon.
        /// </summary>
        private static void ShowAssetIsLockedDialog(string lockedBy)
        {
            InventoryAddIn.Instance.ShowDialog(
                AssetIsLockedDialogMessageId,
                AssetIsLockedDialogTitleId,
                System.Windows.Forms.MessageBoxButtons.OK, 
                System.Windows.Forms.MessageBoxIcon.Exclamation,
                lockedBy);
        }

        #endregion

        #region IEditorPage members

        /// <summary>
        /// Gets or sets the object the UserControl displays.
        /// </summary>
        public object EntityObject
        {
            get
            {
                return _user;
            }
            set
            {
                // Non-User values give a null _user, so the grid shows only the placeholder, which
                // SetUpGrid then clears.
                _user = value as User;
            }
        }

        public bool IsDirty
        {
            get { return _isDirty; }
        }

        public string LocalizedPageName
        {
            get
            {
                return AdministrationAddIn.Instance.Localizer[AssetsTabCaptionId];
            }
        }

        public string PageName
        {
            get
            {
                return _assetsTabName;
            }
        }

        public int PositionIndex
        {
            get
            {
                return AssetsTabPositionIndex;
            }
        }

        /// <summary>
        /// Add and remove have already persisted through their own sessions; this flushes the given
        /// session only when the form is not read-only and the user is authorized.
        /// </summary>
        public void Save(DBSession dbSession)
        {
            if (!this.ParentBrariVanForm.ReadOnly && _isAuthorizedToEditAssets)
            {
                // We do not save an asset/user relationship one at a time. This
                // is in order to keep the user interface more responsive, as well
                // as it allows movement within the extended lifetime of the DBSession.
                dbSession.SaveChanges();
            }

            // Cleared even when nothing was saved.
            _isDirty = false;
        }

        /// <summary>
        /// Gets the UserControl that displays detailed information about the object.
        /// </summary>
        public System.Windows.Forms.UserControl UserControl
        {
            get
            {
                // Each call builds a new panel with the parameterless constructor, so it has no
                // parent form; only EntityObject is copied to it.
                UserAssetsPanel clone = new UserAssetsPanel();
                clone.EntityObject = this.EntityObject;
                return clone;
            }
        }

        #endregion

        #region Event Handlers

        private void assetsGrid_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this.SetControlsEnabledState();
        }

        private void assetsGrid_DoubleClick(object sender, EventArgs e)
        {
            OpenSelectedAssets();
        }

        /// <summary>
        /// A null id collection means no rows are selected and nothing is opened. Otherwise the
        /// OpenAsset command is taken from the Inventory module, given the Ids, and executed.
        /// </summary>
        private void OpenSelectedAssets()
        {
            IdCollection selectedAssetIds = GetSelectedAssetsFromGrid(assetsGrid);

            if (selectedAssetIds != null)
            {
                Framework.AOM.ApplicationModule inventoryModule = TDE.AddIns[InventoryAddIn.Key].Modules[InventoryModule.Key];
                OpenAssetCommand command = ((OpenAssetCommand)inventoryModule.Commands["OpenAsset"]);
                command.ArgumentList = selectedAssetIds;
                command.Execute(null);
            }
        }

        /// <summary>
        /// The parameter hides the field of the same name. The collection is created on the first
        /// row only, so an empty selection returns null. Each row is cast to Asset, and that cast
        /// throws for any other row type.
        /// </summary>
        private IdCollection GetSelectedAssetsFromGrid(BrariVanGrid assetsGrid)
        {
            IdCollection ids = null;

            foreach (var row in assetsGrid.SelectedRows)
            {
                if (ids == null)
                    ids = new IdCollection();

                Asset asset = ((Asset)row);
                ids.Add(asset.Id);
            }

            return ids;
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private BrariVanGroupBox assetsGroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BrariVanButton addButton;
        private BrariVanButton removeButton;
        private BrariVanGrid assetsGrid;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private System.Windows.Forms.Panel rightMarginPanel;

        /// <summary>
        /// Disposes the designer container; this override is separate from the parameterless
        /// Dispose above.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, defines the grid view on the Asset table keyed by WS_NUM, registers
        /// the metadata entries, wires the button and grid events, and then loads the grid's saved
        /// settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataContainer menuStripMetadata = new MetadataContainer();
            MetadataLinkableContainer linkableMetadata = new MetadataLinkableContainer();
            ViewDefinition viewDefinition1 = new ViewDefinition();
            FieldObject fieldObject1 = new FieldObject();
            MetadataLeaf assetsGroupBoxMetadata = new MetadataLeaf();
            MetadataLeaf removeButtonMetadata = new MetadataLeaf();
            MetadataLeaf addButtonMetadata = new MetadataLeaf();
            MetadataContainer gridMetadata = new MetadataContainer();
            this.assetsGroupBox = new BrariVanGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.removeButton = new BrariVanButton();
            this.addButton = new BrariVanButton();
            this.assetsGrid = new BrariVanGrid();
            this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
            this.rightMarginPanel = new System.Windows.Forms.Panel();
            this.assetsGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.rightMarginPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // assetsGroupBox
            // 
            this.assetsGroupBox.Controls.Add(this.tableLayoutPanel1);
            this.assetsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.assetsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.assetsGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.assetsGroupBox.Name = "assetsGroupBox";
            this.assetsGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.assetsGroupBox.Size = new System.Drawing.Size(455, 338);
            this.assetsGroupBox.TabIndex = 0;
            this.assetsGroupBox.TabStop = false;
            this.assetsGroupBox.Text = "Users Associated Assets";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.assetsGrid, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 24);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(440, 304);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.removeButton);
            this.flowLayoutPanel1.Controls.Add(this.addButton);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 281);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(435, 23);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // removeButton
            // 
            this.removeButton.AutoSize = true;
            this.removeButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.removeButton.Location = new System.Drawing.Point(360, 0);
            this.removeButton.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.removeButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.removeButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(75, 23);
            this.removeButton.TabIndex = 1;
            this.removeButton.Text = "&Remove";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // addButton
            // 
            this.addButton.AutoSize = true;
            this.addButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.addButton.Location = new System.Drawing.Point(275, 0);
            this.addButton.Margin = new System.Windows.Forms.Padding(0);
            this.addButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.addButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 0;
            this.addButton.Text = "&Add...";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // assetsGrid
            // 
            this.assetsGrid.AllowColumnMenu = false;
            this.assetsGrid.AllowFiltering = false;
            this.assetsGrid.AllowPreviewing = false;
            this.assetsGrid.AllowViewManagement = false;
            this.assetsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.assetsGrid.Location = new System.Drawing.Point(0, 0);
            this.assetsGrid.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            menuStripMetadata.ComponentName = "internalMenuStrip";
            linkableMetadata.ComponentName = null;
            linkableMetadata.Id = -1;
            menuStripMetadata.MetadataIds.Add(linkableMetadata);
            this.assetsGrid.MetadataIds.Add(menuStripMetadata);
            this.assetsGrid.Name = "assetsGrid";
            this.assetsGrid.Renderer.Source = null;
            this.assetsGrid.SaveSettings = true;
            this.assetsGrid.ShowAutoFilterRow = false;
            this.assetsGrid.ShowBestFitAllColumns = true;
            this.assetsGrid.ShowGroupPanel = false;
            this.assetsGrid.ShowIndicator = false;
            this.assetsGrid.Size = new System.Drawing.Size(435, 271);
            this.assetsGrid.StoreFilter = false;
            this.assetsGrid.StoreGrouping = false;
            this.assetsGrid.TabIndex = 0;
            fieldObject1.FieldName = "WS_NUM";
            fieldObject1.IsPrimaryKey = true;
            viewDefinition1.KeyFields.Add(fieldObject1);
            viewDefinition1.TableName = "Asset";
            this.assetsGrid.ViewDefinitions.Add(viewDefinition1);
            this.assetsGrid.ViewKey = "UserAssetPanel.AssociatedAssetGrid";
            this.assetsGrid.DoubleClick += new System.EventHandler(this.assetsGrid_DoubleClick);
            this.assetsGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.assetsGrid_SelectionChanged);
            this.assetsGrid.ConsolidateMetadataIds();
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // rightMarginPanel
            // 
            this.rightMarginPanel.Controls.Add(this.assetsGroupBox);
            this.rightMarginPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightMarginPanel.Location = new System.Drawing.Point(0, 0);
            this.rightMarginPanel.Margin = new System.Windows.Forms.Padding(0);
            this.rightMarginPanel.Name = "rightMarginPanel";
            this.rightMarginPanel.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.rightMarginPanel.Size = new System.Drawing.Size(460, 338);
            this.rightMarginPanel.TabIndex = 1;
            // 
            // UserAssetsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rightMarginPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            assetsGroupBoxMetadata.ComponentName = "assetsGroupBox";
            assetsGroupBoxMetadata.Id = 933;
            assetsGroupBoxMetadata.ThisComponent = this.assetsGroupBox;
            removeButtonMetadata.ComponentName = "removeButton";
            removeButtonMetadata.Id = 934;
            removeButtonMetadata.ThisComponent = this.removeButton;
            addButtonMetadata.ComponentName = "addButton";
            addButtonMetadata.Id = 935;
            addButtonMetadata.ThisComponent = this.addButton;
            gridMetadata.ComponentName = "BrariVanGrid";
            gridMetadata.MetadataIds.Add(menuStripMetadata);
            gridMetadata.ThisComponent = this.assetsGrid;
            this.MetadataIds.Add(assetsGroupBoxMetadata);
            this.MetadataIds.Add(removeButtonMetadata);
            this.MetadataIds.Add(addButtonMetadata);
            this.MetadataIds.Add(gridMetadata);
            this.Name = "UserAssetsPanel";
            this.Size = new System.Drawing.Size(460, 338);
            this.ConsolidateMetadataIds();
            this.assetsGroupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.Configuration.IPersistComponentSettings)(this.assetsGrid)).LoadComponentSettings();
            this.rightMarginPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
