/*
 * Shows one asset in a tabbed editor window, where a technician can add, view, edit, retire,
 * delete, copy or act on it. The constructor resolves the asset type and decides read-only state
 * from permission, security and lock. It also builds the toolbars, caption and icon, and makes
 * sure an audit record exists. The PreApplyMetadata, PostApplyMetadata and PostBindFormToData
 * overrides build the menus, the tab panels and the command wiring. Most menu and toolbar handlers
 * run named commands kept in EditorCommands, and Persist saves the asset in a transaction, then
 * relocks it, syncs attachments and graphic, and rebuilds the tabs if the system asset type
 * changed. DisposeCore unlocks the asset and disposes each panel the window created.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Core.BOM.Configuration.Process;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.Licensing;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	/// <summary>
	/// Form used to Add/Edit/View assets.
	/// </summary>
	public class AssetDetailWindow : BrariVanDetailWindow, IGuidedStepHost
	{
        #region IGuidedStepHost Members

        /// <summary>
        /// Nothing happens when the step is performed here; the close step is completed by the
        /// FormClosed handler that RegisterStepHandlers attaches.
        /// </summary>
        void IGuidedStepHost.PerformStep(GuidedStep guidedStep)
        {
        }

        /// <summary>
        /// Only the step named AuditLocalMachine.CloseAssetWindow is recognised. Any other step
        /// gets a descriptor with a null target, top-left anchor, empty offset and a top beak.
        /// </summary>
        BalloonDescriptor IGuidedStepHost.RegisterStepHandlers(GuidedStep guidedStep)
        {
            Control target = null;
            AnchorPosition anchorPosition = AnchorPosition.ControlTopLeft;
            Point offset = Point.Empty;
            BeakPosition beakPosition = BeakPosition.Top;

            switch (guidedStep.FullName)
            {
                case "AuditLocalMachine.CloseAssetWindow":
                    {
                        // The balloon points at the header panel, with its beak on the left side.
                        target = headerSectionPanel1;
                        beakPosition = BeakPosition.Left;

                        // Detach the target form.
                        GuidedTaskManager.Instance.DetachTargetForm();

                        // These two subscriptions are removed again in UnregisterStepHandlers for
                        // the same step name, so both switch statements must keep matching names
                        // or the handlers stay attached.
                        FormClosed += new FormClosedEventHandler(AssetDetailWindow_FormClosed);
                        GuidedTaskManager.Instance.CustomBalloonLocation += OnCustomBalloonLocation;
                    }
                    break;
            }

            return new BalloonDescriptor(target, anchorPosition, offset, beakPosition);
        }

        /// <summary>
        /// Detaches what RegisterStepHandlers attached and returns the console window as the next
        /// host for the guided task; for any other step it returns null.
        /// </summary>
        IGuidedStepHost IGuidedStepHost.UnregisterStepHandlers(GuidedStep guidedStep)
        {
            IGuidedStepHost nextHost = null;

            switch (guidedStep.FullName)
            {
                case "AuditLocalMachine.CloseAssetWindow":
                    FormClosed -= new FormClosedEventHandler(AssetDetailWindow_FormClosed);
                    GuidedTaskManager.Instance.CustomBalloonLocation -= OnCustomBalloonLocation;
                    // FindConsoleWindow returns null when no console form is open, and casting
                    // null yields a null host.
                    nextHost = (IGuidedStepHost)FindConsoleWindow();
                    break;
            }

            return nextHost;
        }

        /// <summary>
        /// Finds the console by comparing each open form's full type name as a string, so no
        /// compile-time reference to that form's type is needed. Returns the first match, or null.
        /// </summary>
        private Form FindConsoleWindow()
        {
            foreach (Form form in System.Windows.Forms.Application.OpenForms)
            {
                if (form.GetType().FullName == "BrariVan.Application.TechnicianClient.TechnicianClient.ConsoleWindow")
                {
                    return form;
                }
            }

            return null;
        }

        /// <summary>
        /// Runs only while the close step is registered; closing the window is what counts as
        /// finishing that step.
        /// </summary>
        private void AssetDetailWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            GuidedTaskManager.Instance.CompleteCurrentStep();
        }

        /// <summary>
        /// Called for each balloon placement request while subscribed. It takes over only when the
        /// current step is the close step; otherwise it leaves e untouched, so the manager's
        /// default placement applies.
        /// </summary>
        private void OnCustomBalloonLocation(object sender, CustomBalloonLocationEventArgs e)
        {
            if (GuidedTaskManager.Instance.CurrentStep != null)
            {
                switch (GuidedTaskManager.Instance.CurrentStep.FullName)
                {
                    case "AuditLocalMachine.CloseAssetWindow":
                        {
                            // The anchor sits near the top-right corner of the client area, in
                            // screen coordinates. Example: a client area at screen (100, 200) with
                            // width 892 gives the anchor (100 + 892 - 20, 200) = (972, 200).
                            Rectangle clientArea = RectangleToScreen(ClientRectangle);
                            const int horizontalIndent = 20;
                            e.AnchorPoint = new Point(
                                clientArea.X + clientArea.Width - horizontalIndent,
                                clientArea.Y);

                            // Marks the location as supplied, so the manager uses this anchor
                            // instead of computing its own.
                            e.Handled = true;
                        }
                        break;
                }
            }
        }

        #endregion

        /// <summary>
        /// Settings key passed to the search tool strip panel when it is created.
        /// </summary>
        private const string SearchToolStripSettingsKey = "AssetDetailWindowSearchToolStrip";
		/// <summary>
		/// Selector of the main tab control; EnsureVisiblePage adds new pages there.
		/// </summary>
		private const BrariVanTabControlPair.TabControlsPresent MainTabControl = BrariVanTabControlPair.TabControlsPresent.Main;
		private const BrariVanTabControlPair.TabControlsPresent SecondaryTabControl = BrariVanTabControlPair.TabControlsPresent.Secondary;
		/// <summary>
		/// Cache key under which the fallback window icon is kept once it has been loaded from
		/// resources, so every window without a type icon shares one instance.
		/// </summary>
		private const string DefaultAssetTypeIconName = "DefaultAssetTypeIcon";
		/// <summary>
		/// Appended to an asset type id to form that type's icon cache key; for example, type id 12
		/// gives "12Icon".
		/// </summary>
		private const string IconKeySuffix = "Icon";
		private const int AssetSavedStatusbarMessageId = 827;
        private const int EmailMessageSentStatusbarMessageId = 828;
		private const int AssetWindowCaptionId = 713;
		private const int NewMetadataId = 4831;

		/// <summary>
		/// Name of the graphic attachment as of the last save. Persist passes it along when
		/// replacing or deleting the graphic, then updates it to the current first file attachment.
		/// </summary>
		private string _previousGraphicFileName;
		private Asset _asset;
		/// <summary>
		/// Persist writes or deletes the graphic only when this is true, and clears it afterwards.
		/// </summary>
		private bool _assetGraphicIsDirty;
		/// <summary>
		/// Pending graphic image. Null while the dirty flag is set means the graphic was removed.
		/// Disposed in DisposeCore.
		/// </summary>
		private System.Drawing.Image _assetGraphicImage;

		private AttachmentsPanel _attachmentsPanel;
		private ManagePanel _managedPanel;
		private DescriptionPanel _descriptionPanel;
		private SoftwarePanel _softwarePanel;
		private FileInformationPanel _fileInformationPanel;
		private TrackedItemsPanel _trackedItemsPanel;
		private HardwarePanel _hardwarePanel;
		private GraphicsPanel _graphicsPanel;

		/// <summary>
		/// Change mode given to the constructor; SetupCommands uses it to choose which security
		/// operation enables the save items.
		/// </summary>
		private EditableObjectChangeType _editableObjectChangeType;
        private BrariVanSearchToolStripPanel _searchToolStripPanel;
        private AssetDetailWindowStandardToolStripPanel _standardToolStripPanel;
		private ToolbarManager _toolbarManager;
		/// <summary>
		/// Lazily loaded by the AssetPermission property; UpdateReadOnlyFlag resets it to null so
		/// the next read queries the database again.
		/// </summary>
		private AssetPermission _assetPermission;
        /// <summary>
        /// Asset type resolved at construction or after the last system type change. Persist
        /// compares its system type with a fresh lookup to detect a change.
        /// </summary>
        private AssetType _assetType;
        private AssetAutoLogPanel _autoLogPanel;
        /// <summary>
        /// Cached system type name; null means it is not yet resolved. OnSystemTypeChanged clears
        /// it.
        /// </summary>
        private string _assetTypeSystemName;

		/// <summary>
		/// Initializes a new instance of <see cref="AssetDetailWindow"/>.
		/// </summary>
		/// <param name="asset">The asset to view/modify.</param>
		/// <param name="editableObjectChangeType"> (Add, Edit)</param>
		public AssetDetailWindow(Asset asset, EditableObjectChangeType editableObjectChangeType)
			: base(asset, editableObjectChangeType)
		{
			// These fields are set first because GetAssetType, SetReadOnlyFlag and the caption
			// code read them.
			_editableObjectChangeType = editableObjectChangeType;
			_asset = asset;
		    _assetType = GetAssetType();
			
			// Read-only state is settled before the caption is built, because SetFormCaption reads
			// ReadOnly.
			SetReadOnlyFlag(editableObjectChangeType);
			InitializeComponent();
			HelpContextId = 3016;

			_standardToolStripPanel = new AssetDetailWindowStandardToolStripPanel(this);
            _searchToolStripPanel = new BrariVanSearchToolStripPanel(SearchToolStripSettingsKey);
            _searchToolStripPanel.SelectedEntitySearchItem = InventorySearchItems.AssetSearchItem;

			// The toolbar manager receives the tool strip container, the Toolbars menu item and
			// both strip panels.
			_toolbarManager = new ToolbarManager(toolStripContainer1);
		    _toolbarManager.BuildToolbar(toolbarsMenuItem, _standardToolStripPanel, _searchToolStripPanel);

            this.headerSectionPanel1.ParentBrariVanForm = this;

			// The identifier is built from the asset id, so it must be recreated if a new asset
			// later gets an id.
			CreateWindowIdentifier();
			SetFormCaption();
		    SetFormIcon();

			// Runs last because, for an edit, it may call Persist. The attachments panel is still
			// null at this point, which Persist checks for.
			CreatePropertySnapshotIfNeeded();
		}

        /// <summary>
        /// When the asset has no audit yet, an empty one is created, and in Edit mode the asset is
        /// persisted at once. In Add mode nothing is saved here, and an asset that already has
        /// audits is left untouched.
        /// </summary>
        private void CreatePropertySnapshotIfNeeded()
        {
            // A short-lived session covers only the count and the creation; Persist itself works
            // on the window's DBSession.
            using (DBSession dbSession = DBSession.Connect())
            {
                int auditCount = InventoryAddIn.Instance.InventoryModule.Service.GetAuditCount(dbSession, Asset);
                if (auditCount == 0)
                {
                    InventoryAddIn.Instance.InventoryModule.Service.CreateEmptyAudit(dbSession, Asset);
                    if (EditableObjectChangeType == EditableObjectChangeType.Edit)
                    {
                        Persist();
                    }
                }
            }
        }

		/// <summary>
		/// New assets are always editable; for any other mode, permission, security and lock
		/// decide.
		/// </summary>
		private void SetReadOnlyFlag(EditableObjectChangeType editableObjectChangeType)
		{
			if (editableObjectChangeType == EditableObjectChangeType.Add)
			{
				ReadOnly = false;
			}
			else
			{
				UpdateReadOnlyFlag();
			}
		}

		/// <summary>
		/// Sets the ReadOnly flag based on the task and the Authority.
		/// </summary>
		private void UpdateReadOnlyFlag()
		{
			// Dropping the cached permission forces the AssetPermission getter to reload it, so a
			// check made after a save sees current rights.
			_assetPermission = null;
			// The window is read-only if any one of these holds: the permission forbids
			// modification, the user lacks the EditAsset operation, or WasLocked is false, meaning
			// this window does not hold the asset's lock.
			ReadOnly = ((!AssetPermission.CanBeModified) ||
				(!TDE.Security.IsAuthorizedForExecution(InventorySecurableOperations.EditAsset)) ||
				(!WasLocked));
		}

		/// <summary>
		/// Gets the <see cref="AssetPermission"/> for the current <see cref="Asset"/>;
		/// </summary>
		/// <value>The <see cref="AssetPermission"/> for the current <see cref="Asset"/>;</value>
		public AssetPermission AssetPermission
		{
			get
			{
				// Loaded on first read and reused until UpdateReadOnlyFlag clears it.
				if (_assetPermission == null)
				{
					_assetPermission = GetAssetPermission(_asset.Id);
				}

				return _assetPermission;
			}
		}

		/// <summary>
		/// Updates the window caption to reflect current asset information.
		/// </summary>
		private void SetFormCaption()
		{
			// Every caption starts with the asset type name and identifier; the branches below
			// append to it.
			string assetCaption = string.Format("{0} {1}", HeaderSectionPanel.BuildAssetTypeName(_asset.Type), _asset.Identifier);
			// Saved assets (positive Id) get name, read-only, lock and retirement parts. Unsaved
			// ones only get the localized New label. Example: a saved, read-only asset locked by
			// another user reads "<type> <identifier> (<name>) - <read only> [<locked by>:
			// <user>]".
			if (_asset.Id > 0)
			{
				if (ValueUtility.IsNotEmptyOrNullString(_asset.Name))
				{
					assetCaption = string.Format("{0} ({1})", assetCaption, _asset.Name);
				}

                if (ReadOnly)
                {
                    assetCaption = string.Format("{0} - {1}", assetCaption, ReadOnlyLocalizedString);

                    // The lock holder is shown only when this window does not hold the lock and a
                    // LockedBy name is recorded; a read-only state caused by permissions alone
                    // shows no bracket.
                    if ((WasLocked == false) &&
                        (string.IsNullOrEmpty(_asset.LockedBy) == false))
                    {
                        string lockedBy = InventoryAddIn.Instance.Localizer.GetLabelLocalized(727);
                        assetCaption += string.Format(" [{0}: {1}]", lockedBy, _asset.LockedBy);
                    }
                }

                if (_asset.IsRetired == true)
                {
                    string retiredFormatString = InventoryAddIn.Instance.Localizer.GetLabelLocalized(8509);
                    // The localized retired label is used as a format string and filled with the
                    // state date. Reading StateDate.Value throws if no date is set, so a retired
                    // asset is expected to carry one.
                    assetCaption += " - " + string.Format(retiredFormatString, _asset.StateDate.Value);
                }
			} 
			else
			{
				assetCaption = string.Format("{0} - {1}", assetCaption, InventoryAddIn.Instance.Localizer.GetLabelLocalized(NewMetadataId, "New"));
			}

			WindowCaption = assetCaption;
		}

        /// <summary>
        /// Create the window identifier string that uniquely idenfities this window.  For the Asset window it is based on the asset Id or a new unique string based on the ticks
        /// </summary>
        public override void CreateWindowIdentifier()
        {
            // A saved asset always maps to the same identifier. An unsaved one gets a tick-based
            // identifier, so two new-asset windows do not share one.
            WindowIdentifier = BuildIdentifier(_asset.Id);
        }

		/// <summary>
		/// Sets the form icon based on the icon of the asset type.
		/// </summary>
		private void SetFormIcon()
		{
			// A type icon is used when one can be built; otherwise the shared default icon is
			// used, loaded from resources and cached on first need.
			Icon assetTypeIcon = GetIconFromAssetType(Asset.Type);

			if (assetTypeIcon == null)
			{
				if (TDE.Cache.ContainsKey(DefaultAssetTypeIconName))
				{
				    assetTypeIcon = (Icon)TDE.Cache[DefaultAssetTypeIconName];
				}
				else
				{
				    Icon defaultAssetTypeIcon = Properties.Resources.NewAssetWindowIcon;
                    TDE.Cache[DefaultAssetTypeIconName] = defaultAssetTypeIcon;
				    assetTypeIcon = defaultAssetTypeIcon;
				}
			}

			// The form's own icon is kept if neither source gives an icon.
			if (assetTypeIcon != null)
			{
				Icon = assetTypeIcon;
			}
		}

        /// <summary>
        /// Builds an icon from the asset type's image bytes and caches it under the type id key, so
        /// each type is decoded once per cache lifetime. A cached icon is returned even if the
        /// stored image has changed since. Returns null for missing or empty data, or when the
        /// bytes cannot be read as an icon.
        /// </summary>
        private static Icon GetIconFromAssetType(int assetTypeId, BrariVan.Core.BOM.Common.Image assetImage)
        {
            string iconKey = assetTypeId.ToString() + IconKeySuffix;
            if (TDE.Cache.ContainsKey(iconKey))
            {
                return (Icon)TDE.Cache[iconKey];
            }
            
            if (assetImage == null ||
                assetImage.ImageData == null ||
                assetImage.ImageData.Length == 0)
            {
                return null;
            }

            byte[] imageArray = assetImage.ImageData;
            try
            {
                // The stream covers the whole array and is disposed as soon as the Icon
                // constructor returns.
                using (MemoryStream memoryStream = new MemoryStream(imageArray, 0, imageArray.Length))
                {
                    Icon assetTypeIcon = new Icon(memoryStream);
                    // Cached before returning, so later windows for the same type skip decoding.
                    TDE.Cache[iconKey] = assetTypeIcon;
                    return assetTypeIcon;
                }
            }
            catch (Exception) // swallow any problems here as they don't matter
            {
                return null;
            }
        }

        /// <summary>
        /// Overload for the lighter type info object; it forwards id and image.
        /// </summary>
        private static Icon GetIconFromAssetType(AssetTypeInfo assetTypeInfo)
        {
            return GetIconFromAssetType(assetTypeInfo.Id, assetTypeInfo.Image);
        }

        /// <summary>
        /// Overload for a full AssetType, reachable from other classes in the assembly.
        /// </summary>
        internal static Icon GetIconFromAssetType(AssetType assetType)
        {
            return GetIconFromAssetType(assetType.Id, assetType.Image);
        }

        /// <summary>
        /// Gets the Asset displayed in this form.
        /// </summary>
        /// <value>The Asset displayed in this form.</value>
        public Asset Asset
        {
            get
            {
                return _asset;
            }
        }

        /// <summary>
        /// build the identifier string for a given assetId
        /// format of string is either "Asset-{id}" for existing assets or "NewAsset-{ticks}" for unsaved new assets
        /// </summary>
        /// <param name="assetId">The assetId to convert to an identifier</param>
        /// <returns>the string</returns>
        public static string BuildIdentifier(int assetId)
        {
            // Example: id 42 gives "Asset-42"; an id of 0 or less gives "NewAsset-" followed by
            // the current tick count.
            string identifierString = null;
            if (assetId > 0)
            {
                identifierString = String.Format("Asset-{0}", assetId);
            }
            else
            {
                identifierString = String.Format("{0}Asset-{1}", "New", DateTime.Now.Ticks);
            }
            return identifierString;
        }

		/// <summary>
		/// Set outside this class as well; Persist reads it when replacing or deleting the graphic
		/// and refreshes it after each graphic save.
		/// </summary>
		internal string PreviousGraphicFileName
		{
			get
			{
				return _previousGraphicFileName;
			}
			set
			{
				_previousGraphicFileName = value;
			}
		}

		[Browsable(false)]
		internal bool AssetGraphicIsDirty
		{
			get
			{
				return _assetGraphicIsDirty;
			}
			set
			{
				_assetGraphicIsDirty = value;
			}
		}

		[Browsable(false)]
		internal System.Drawing.Image AssetGraphicImage
		{
			get
			{
				return _assetGraphicImage;
			}
			set
			{
				_assetGraphicImage = value;
			}
		}

		#region BrariVanDetailWindow Implementation
		/// <summary>
		/// Configures this form's child UI pieces based on server meta-data.
		/// </summary>
		protected override void PreApplyMetadata()
		{
			// The order matters: LoadTabPanels reads the panels that SetupTabPanels creates.
			SetupMainMenu();
			SetupTabPanels();
            LoadTabPanels();
		}

		protected override void PostApplyMetadata()
		{
            // The Tabs submenu is built from the tab control pair once the pages exist.
            tabsMenuItem.DropDown = tabControlPair.GetTabMenu(components);
		}

		/// <summary>
		/// Configures this form's UI artifacts.
		/// </summary>
		protected override void PostBindFormToData()
		{
			// The main tab control shows no minimize button.
			tabControlPair.MainTabControl.MinimizeButtonVisible = false;
			StatusLabel = assetDetailStatusLabel;
			SetupCommands();
			// The attachments panel exists by now (it is created in PreApplyMetadata), so the tab
			// label can show the current attachment count.
			UpdateAttachmentsTabLabel(Asset.Attachments.Count);

			// The base step runs after the commands are wired.
			base.PostBindFormToData();
		}

		/// <summary>
		/// Wires up meta-data and images to main menu items.
		/// </summary>
		private void SetupMainMenu()
		{
            // Menu items get their text from server metadata by id; the ids are nested under their
            // parent menu items.
            assetDetailMainMenu.CausesValidation = true;

			SetMetadataId(fileMenuItem, 513);
			fileMenuItem.SetMetadataId(newMenuItem, 520);
			newMenuItem.SetMetadataId(newAssetMenuItem, 521);
			fileMenuItem.SetMetadataId(saveMenuItem, 549);
			fileMenuItem.SetMetadataId(saveAndCloseMenuItem, 550);
			fileMenuItem.SetMetadataId(deleteMenuItem, 526);
            fileMenuItem.SetMetadataId(this.retireMenuItem, 8520);
			fileMenuItem.SetMetadataId(this.copyToolStripMenuItem, 4886);
			fileMenuItem.SetMetadataId(printMenuItem, 523);
			fileMenuItem.SetMetadataId(closeMenuItem, 551);

			SetMetadataId(viewMenuItem, 515);
			viewMenuItem.SetMetadataId(toolbarsMenuItem, 534);
            viewMenuItem.SetMetadataId(tabsMenuItem, 4735);

			SetMetadataId(actionsMenuItem, 519);
			actionsMenuItem.SetMetadataId(takeControlMenuItem, 555);
            actionsMenuItem.SetMetadataId(auditNowMenuItem, 556);
            actionsMenuItem.SetMetadataId(emailUserMenuItem, 559);
            actionsMenuItem.SetMetadataId(searchMenuItem, 536);
            actionsMenuItem.SetMetadataId(addAttachmentMenuItem, 6388);
			// Without an attachments licence the item is removed from the Actions menu. With a
			// licence, it is disabled for retired or read-only assets.
			if (!TDE.Licensing.IsItemLicensed(LicenseItemName.Attachments))
			{
				actionsMenuItem.DropDownItems.Remove(addAttachmentMenuItem);
			}
			else if (Asset.IsRetired || ReadOnly == true)
			{
				this.addAttachmentMenuItem.Enabled = false;
			}

			SetMetadataId(helpMenuItem, 518);
			helpMenuItem.SetMetadataId(brariVanHelpMenuItem, 547);
			helpMenuItem.SetMetadataId(aboutMenuItem, 548);

			newAssetMenuItem.Image = TechnicianClient.AddIn.Inventory.Properties.Resources.asset_new;

			saveMenuItem.Image = TechnicianClient.AddIn.Inventory.Properties.Resources.Save_16x16;

			saveAndCloseMenuItem.Image = Properties.Resources.Save_And_Close;

			deleteMenuItem.Image = TechnicianClient.AddIn.Inventory.Properties.Resources.asset_detail_delete;

            this.retireMenuItem.Image = TechnicianClient.AddIn.Inventory.Properties.Resources.Recycle_16x16;

			this.copyToolStripMenuItem.Image = TechnicianClient.AddIn.Inventory.Properties.Resources.asset_copy;

			printMenuItem.Image = Properties.Resources.asset_detail_print;

			takeControlMenuItem.Image = Properties.Resources.asset_detail_takecontrol;

			auditNowMenuItem.Image = TechnicianClient.AddIn.Inventory.Properties.Resources.AuditNow_16x16;
			this.copyToolStripMenuItem.Image = TechnicianClient.AddIn.Inventory.Properties.Resources.asset_copy;

			emailUserMenuItem.Image = TechnicianClient.AddIn.Inventory.Properties.Resources.asset_detail_emailuser;

			searchMenuItem.Image = TechnicianClient.AddIn.Inventory.Properties.Resources.search_16x16;

            this.addAttachmentMenuItem.Image = TechnicianClient.AddIn.Inventory.Properties.Resources.AddAttachment16;
			this.addAttachmentMenuItem.ImageTransparentColor = Color.Transparent;

			brariVanHelpMenuItem.Image = Properties.Resources.asset_detail_help;
		}

		/// <summary>
		/// Setups the home panel controls and automatically switches to it.
		/// </summary>
		private void SetupTabPanels()
		{
			// Each panel receives the window as its owner; the tracked items panel also receives
			// the asset directly.
			_attachmentsPanel = new AttachmentsPanel(this);
			_managedPanel = new ManagePanel(this);
			_descriptionPanel = new DescriptionPanel(this);
			_softwarePanel = new SoftwarePanel(this);

			_fileInformationPanel = new FileInformationPanel(this);
			_trackedItemsPanel = new TrackedItemsPanel(this, _asset);

			_hardwarePanel = new HardwarePanel(this);

			// module setup
			_graphicsPanel = new GraphicsPanel(this);
            // The auto-log panel is keyed on the asset id, which is 0 for an asset not yet saved.
            _autoLogPanel = new AssetAutoLogPanel(this, this._asset.Id);

			//wire up event handlers
			_hardwarePanel.HardwareTransferedToTrackedItem += new EventHandler(hardwarePanel_HardwareTransferedToTrackedItem);
			_attachmentsPanel.AttachmentCountChanged +=new EventHandler<AttachmentCountChangedEventArgs>(_attachmentsPanel_AttachmentCountChanged);


			// initialize certain tab panels so that their settings are loaded
			_hardwarePanel.LoadComponentSettings();
		}


		/// <summary>
		/// Hardware moved into tracked items must appear in the tracked items grid, so that grid is
		/// reloaded.
		/// </summary>
		private void hardwarePanel_HardwareTransferedToTrackedItem(object sender, EventArgs e)
		{
			_trackedItemsPanel.RefreshTrackedItemsGrid();
		}


		private void LoadTabPanels()
		{
            // Tab layout settings are stored per system asset type, so different kinds of asset
            // keep separate layouts.
            tabControlPair.UserSettingsKey = GetAssetSystemTypeName();

			// The hardware tab is preferred on the main control and tracked items on the secondary
			// one.
			tabControlPair.MainTabControl.PreferredTabPageName = _hardwarePanel.TabPanelName;
			tabControlPair.SecondaryTabControl.PreferredTabPageName = _trackedItemsPanel.TabPanelName;

			AddTabPages();			
		}

        /// <summary>
        /// Gets the name of the Asset type in the system.
        /// </summary>
        /// <returns>The system name of the Asset type.</returns>
	    private string GetAssetSystemTypeName()
        {
            // Resolved once and then cached. With no asset type the name is "Computer"; otherwise
            // it becomes the type's own name and is then replaced by the system asset type name
            // from the service.
            if (_assetTypeSystemName == null)
            {
                string assetSystemTypeName = "Computer"; // fallback

                if (Asset.Type != null)
                {
                    assetSystemTypeName = Asset.Type.Name; // fallback
                    // The variable is reassigned to whatever Connect returns, and the finally
                    // block closes that session.
                    DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                    try
                    {
                        using (dbSession = dbSession.Connect())
                        {
                            AssetType assetType = InventoryAddIn.Instance.InventoryModule.Service.Convert(dbSession, Asset.Type);
                            assetSystemTypeName = assetType.SystemAssetType.Name;
                        }
                    }
                    finally
                    {
                        if (dbSession != null)
                        {
                            dbSession.Close();
                        }
                    }
                }

                _assetTypeSystemName = assetSystemTypeName;
            }

            return _assetTypeSystemName;
        }

        /// <summary>
        /// Gets the AssetType.
        /// </summary>
        /// <returns>the AssetType.</returns>
        private AssetType GetAssetType()
        {
            // Returns null when the asset has no type; otherwise the service converts the asset's
            // type reference into a full AssetType.
            if (Asset.Type != null)
            {
                DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (dbSession = dbSession.Connect())
                    {
                        return InventoryAddIn.Instance.InventoryModule.Service.Convert(dbSession, Asset.Type);
                    }
                }
                finally
                {
                    if (dbSession != null)
                    {
                        dbSession.Close();
                    }
                }
            }
            return null;
        }

		/// <summary>
		/// Sets up the commands being handled in this form.
		/// </summary>
		private void SetupCommands()
		{
			//New Asset
			ApplicationCommand newAssetCommand = InventoryAddIn.Instance.InventoryModule.Commands["NewAsset"];
			// Every command below follows the same pattern: bind it to this window, add it to
			// EditorCommands so the click handlers can find it by name, and register an observer
			// for the menu and toolbar items it drives. The name string must match across
			// Commands, EditorCommandObservers and the handlers.
			newAssetCommand.ApplicationWindow = this;
			EditorCommands.Add(newAssetCommand);
			CommandObserver newAssetCommandObserver = new CommandObserver(newAssetCommand);
			newAssetCommandObserver.Add(newAssetMenuItem);
			EditorCommandObservers.Add("NewAsset", newAssetCommandObserver);

			//Save
			bool buttonsEnabled = false;
			// The save items are enabled only when the window is editable and the user is
			// authorized for the operation that matches the change mode; any other mode leaves
			// them disabled.
			if (ReadOnly == false)
			{
				if (_editableObjectChangeType == EditableObjectChangeType.Add)
				{
					buttonsEnabled = TDE.Security.IsAuthorizedForExecution(InventorySecurableOperations.AddAsset);
				}
				else if (_editableObjectChangeType == EditableObjectChangeType.Edit)
				{
					buttonsEnabled = TDE.Security.IsAuthorizedForExecution(InventorySecurableOperations.EditAsset);
				}
			}

			saveMenuItem.Enabled = buttonsEnabled;
			saveAndCloseMenuItem.Enabled = buttonsEnabled;
			this._standardToolStripPanel.saveToolStripMenuItem.Enabled = buttonsEnabled;
			this._standardToolStripPanel.saveAndCloseToolStripMenuItem.Enabled = buttonsEnabled;
			this._standardToolStripPanel.saveToolStripSplitButton.Enabled = buttonsEnabled;

			//Copy Asset
			ApplicationCommand copyAssetCommand = InventoryAddIn.Instance.InventoryModule.Commands["CopyAsset"];
			copyAssetCommand.ApplicationWindow = this;
			EditorCommands.Add(copyAssetCommand);
			CommandObserver copyAssetCommandObserver = new CommandObserver(copyAssetCommand);
			copyAssetCommandObserver.Add(_standardToolStripPanel.copyAssetToolStripButton);
			copyAssetCommandObserver.Add(copyToolStripMenuItem);
			EditorCommandObservers.Add("CopyAsset", copyAssetCommandObserver);

			//Delete Asset
			ApplicationCommand deleteAssetCommand = InventoryAddIn.Instance.InventoryModule.Commands["DeleteAsset"];
			deleteAssetCommand.ApplicationWindow = this;
			EditorCommands.Add(deleteAssetCommand);
			CommandObserver deleteAssetCommandObserver = new CommandObserver(deleteAssetCommand);
			deleteAssetCommandObserver.Add(_standardToolStripPanel.deleteToolStripButton);
			deleteAssetCommandObserver.Add(deleteMenuItem);
			EditorCommandObservers.Add("DeleteAsset", deleteAssetCommandObserver);

            // Retire Asset
            ApplicationCommand retireAssetCommand = InventoryAddIn.Instance.InventoryModule.Commands["RetireAsset"];
            retireAssetCommand.ApplicationWindow = this;
            EditorCommands.Add(retireAssetCommand);
            CommandObserver retireAssetCommandObserver = new CommandObserver(retireAssetCommand);
            retireAssetCommandObserver.Add(this._standardToolStripPanel.retireToolStripButton);
            retireAssetCommandObserver.Add(retireMenuItem);
            EditorCommandObservers.Add("RetireAsset", retireAssetCommandObserver);

			//Print Asset
			ApplicationCommand printAssetCommand = InventoryAddIn.Instance.InventoryModule.Commands["PrintAsset"];
			printAssetCommand.ApplicationWindow = this;
			EditorCommands.Add(printAssetCommand);
			CommandObserver printAssetCommandObserver = new CommandObserver(printAssetCommand);
			printAssetCommandObserver.Add(_standardToolStripPanel.printToolStripButton);
			printAssetCommandObserver.Add(printMenuItem);
			EditorCommandObservers.Add("PrintAsset", printAssetCommandObserver);

			//Take Remote Control
			ApplicationCommand takeRemoteControlCommand = InventoryAddIn.Instance.InventoryModule.Commands["TakeRemoteControl"];
			takeRemoteControlCommand.ApplicationWindow = this;
			EditorCommands.Add(takeRemoteControlCommand);
			CommandObserver takeRemoteControlCommandObserver = new CommandObserver(takeRemoteControlCommand);
			takeRemoteControlCommandObserver.Add(takeControlMenuItem);
			takeRemoteControlCommandObserver.Add(_standardToolStripPanel.takeControlToolStripButton);
			EditorCommandObservers.Add("TakeRemoteControl", takeRemoteControlCommandObserver);

			//Audit Now
            ApplicationCommand auditWorkstationsCommand = InventoryAddIn.Instance.InventoryModule.Commands["AuditWorkstations"];
			auditWorkstationsCommand.ApplicationWindow = this;
			EditorCommands.Add(auditWorkstationsCommand);
			CommandObserver auditWorkstationsCommandObserver = new CommandObserver(auditWorkstationsCommand);
			auditWorkstationsCommandObserver.Add(auditNowMenuItem);
			auditWorkstationsCommandObserver.Add(_standardToolStripPanel.auditNowToolStripButton);
			EditorCommandObservers.Add("AuditWorkstations", auditWorkstationsCommandObserver);

			//Email Asset User
			ApplicationCommand emailAssetUserCommand = InventoryAddIn.Instance.InventoryModule.Commands["EmailAssetUser"];
			emailAssetUserCommand.ApplicationWindow = this;
			EditorCommands.Add(emailAssetUserCommand);
			CommandObserver emailAssetUserCommandObserver = new CommandObserver(emailAssetUserCommand);
			emailAssetUserCommandObserver.Add(emailUserMenuItem);
			emailAssetUserCommandObserver.Add(_standardToolStripPanel.emailUserToolStripButton);
			EditorCommandObservers.Add("EmailAssetUser", emailAssetUserCommandObserver);
		}

		/// <summary>
		/// Notifies the main window that an Asset has changed.
		/// </summary>
		/// <param name="editableObjectChangeType">The type of change that occurred to the editable object.</param>
		public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
		{
			// Send the Asset changed event.
			AssetChangeEventArgs eventArgs = new AssetChangeEventArgs(Asset, editableObjectChangeType);
			// Other windows are told about the change before this window refreshes its own caption
			// and command states.
			InventoryAddIn.Instance.InventoryModule.Events.AssetChanged(this, eventArgs);

			SetFormCaption();
			EditorCommands.ValidateCommandsState();

			// Read-only state can flip after a save, for instance once Persist acquires the lock.
			// Controls are reset only when the flag actually changes.
			bool originalReadOnly = ReadOnly;
			UpdateReadOnlyFlag();
			if (originalReadOnly != ReadOnly)
			{
				SetControlsReadOnly(this);
			}
		}

		#endregion

		/// <summary>
		/// Saves the Asset details and application meta-data.
		/// </summary>
		/// <returns>true if saved</returns>
		public override bool Save()
		{
			// let the header panel validate itself
			if (headerSectionPanel1.OnAssetSave() == false)
			{
				// The header panel gets the first chance to reject the save; on failure the base
				// save is never reached.
				return false;
			}

			return base.Save();
		}


		/// <summary>
		/// Persists the Asset details.
		/// </summary>
		public override void Persist()
		{            
			// The auto-log activity brackets both the type change and the asset write, and the
			// finally block ends it even when either one throws.
			DBSession.BeginAutoLogActivity(1);
		    AssetType newAssetType = GetAssetType();
		    // Compares system asset type ids, so a switch between two types that share a system
		    // type does not count as a change.
		    bool assetTypeChanged = (_assetType.SystemAssetType.Id != newAssetType.SystemAssetType.Id);
		    try
		    {
                if (assetTypeChanged)
                {
                    // The type change runs before the transaction and outside it.
                    InventoryAddIn.Instance.InventoryModule.Service.ChangeAssetType(DBSession, this.Asset, this._assetType, newAssetType);
                }
                try
                {
                    // On failure, an open transaction is rolled back and the exception rethrown,
                    // so the lock, attachment and graphic steps below are skipped.
                    DBSession.BeginTransaction();
                    InventoryAddIn.Instance.InventoryModule.Service.PersistAsset(DBSession, Asset);
                    DBSession.CommitTransaction();
                }
                catch (Exception)
                {
                    if (DBSession.CurrentTransaction != null)
                    {
                        DBSession.RollbackTransaction();
                    }
                    throw;
                }
		    }
            finally
            {
                DBSession.EndAutoLogActivity();
            }
			

			// The lock is taken on the first successful save of an asset this window does not yet
			// hold.
			if (!_asset.WasLocked)
			{
				_asset.WasLocked = InventoryAddIn.Instance.InventoryModule.Service.LockAsset(DBSession, _asset);
			}

			// Attachments are synchronised after the asset row is saved, and only once the panel
			// exists.
			if (!(_attachmentsPanel == null))
			{
				_attachmentsPanel.SynchronizeAttachments();
			}

			// A null image with the dirty flag set means the graphic was removed. Otherwise the
			// new image replaces the previous file under the name of the asset's first file
			// attachment.
			if (AssetGraphicIsDirty == true)
			{
				// check for the graphic just being deleted
				if (AssetGraphicImage == null)
				{
					// the only time there won't be an AssetGraphic is if there was no user file so no error should occur		
					try
					{
						InventoryAddIn.Instance.InventoryModule.DeleteAssetImage(Asset, PreviousGraphicFileName);
					}
					catch (Exception e)
					{
						Logging.Log.Error(e, "Failed to delete asset graphic.");
					}
				}
				else
				{
					InventoryAddIn.Instance.InventoryModule.PersistAssetImage(PreviousGraphicFileName, Asset.FileAttachments[0].Name, AssetGraphicImage, Asset);
				}

				// The current first attachment name becomes the baseline for the next graphic
				// change, or null when none remain.
				PreviousGraphicFileName = Asset.FileAttachments.Count > 0 ? Asset.FileAttachments[0].Name : null;

				AssetGraphicIsDirty = false;
			}

            // The tabs are rebuilt only after everything above has succeeded.
            if (assetTypeChanged) OnSystemTypeChanged();

			string saveMessage = InventoryAddIn.Instance.Localizer.GetLabelLocalized(AssetSavedStatusbarMessageId);
			ShowStatus(saveMessage);
		}

	    /// <summary>
	    /// The order matters: clearing the cached name before the type is reloaded lets
	    /// GetAssetSystemTypeName recompute it, so the settings key, the tab filter and the icon
	    /// all follow the new system type.
	    /// </summary>
	    private void OnSystemTypeChanged()
	    {
	        _assetTypeSystemName = null;
            this._assetType = GetAssetType();
            tabControlPair.UserSettingsKey = GetAssetSystemTypeName();
            // Both tab controls are forced to reload their settings under the new key.
            tabControlPair.MainTabControl.LoadComponentSettings(true);
            tabControlPair.SecondaryTabControl.LoadComponentSettings(true);
	        AddTabPages();
            if (this._hardwarePanel != null)
            {
                // The hardware panel is told separately, so it can adjust to the new system type.
                _hardwarePanel.OnSystemTypeChanged();
            }
            SetFormIcon();
	    }

		/// <summary>
		/// Reconciles every panel against the tab rules for the current system type; it runs at
		/// load and again after a type change.
		/// </summary>
		private void AddTabPages()
		{
			ITabPanel[] managedTabs = new ITabPanel[] { _managedPanel, _descriptionPanel, _softwarePanel, _fileInformationPanel, _trackedItemsPanel, _hardwarePanel, _graphicsPanel, _attachmentsPanel, _autoLogPanel };
			foreach (ITabPanel managedTab in managedTabs)
			{
				EnsureVisiblePage(managedTab);
			}
		}

		/// <summary>
		/// A visible page that is no longer allowed is removed. A hidden page that is allowed is
		/// added to the main control when it needs no licence or its licence item is licensed.
		/// Visible pages are not rechecked against the licence.
		/// </summary>
		private void EnsureVisiblePage(ITabPanel panel)
		{
			if (tabControlPair.IsPageVisible(panel.TabPanelName))
			{
				if (!InventoryAddIn.Instance.AvailableTabs.DisplayTab(panel.TabPanelName, GetAssetSystemTypeName()))
				{
					tabControlPair.RemovePage(panel.TabPanelName);
				}
			}
			else
			{
				if (InventoryAddIn.Instance.AvailableTabs.DisplayTab(panel.TabPanelName, GetAssetSystemTypeName()))
				{
					if (panel.LicenseItemName == null || TDE.Licensing.IsItemLicensed(panel.LicenseItemName))
					{
						// The page title comes from the panel's metadata id, and the panel is
						// given its page so other code, such as the attachments label, can reach
						// it.
						BrariVanTabPage tabPage = new BrariVanTabPage(InventoryAddIn.Instance.Localizer.GetLabelLocalized(panel.MetadataId), panel.TabPanelName, (BrariVanPanel)panel);
                        tabPage.CausesValidation = true;
						tabControlPair.AddPage(tabPage, MainTabControl);
						panel.TabPage = tabPage;
					}
				}
			}
		}

		/// <summary>
		/// Displays a search dialog for Assets.
		/// </summary>
		private void Search()
		{
			// Any failure while opening the search is wrapped in an application error with the
			// open-search code.
			try
			{
				Refresh();

				using (new WaitCursor())
				{
					InventoryModule inventoryModule = (InventoryModule)TDE.Modules[InventoryModule.Key];

					ModuleSearchDialog moduleSearchDlg = new ModuleSearchDialog();
					moduleSearchDlg.EntitySearchItem = InventorySearchItems.AssetSearchItem;
					// The dialog is shown modelessly, so this window stays usable.
					moduleSearchDlg.Show();
				}
			}
			catch (Exception exception)
			{
				throw new ApplicationErrorException(exception, (ErrorCode)InventoryModuleErrorCode.OpenSearchAsset);
			}
		}


		/// <summary>
		/// Cancels any changes and closes the form.
		/// </summary>
		internal void CancelAndClose()
		{
			// Changes are cancelled first, so closing does not treat them as unsaved.
			Cancel();
			Close();
		}

		#region Event Handling

		private void newAssetMenuItem_Click(object sender, EventArgs e)
		{
			EditorCommands["NewAsset"].Execute(this);
		}

		/// <summary>Persists the changed information.</summary>
		private void saveMenuItem_Click(object sender, EventArgs e)
		{
			this.Save();
		}

		private void saveAndCloseMenuItem_Click(object sender, EventArgs e)
		{
            this.SaveAndClose();
		}

		private void closeMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void brariVanHelpMenuItem_Click(object sender, EventArgs e)
		{
			BrariVanHelp();
		}

		private void aboutMenuItem_Click(object sender, EventArgs e)
		{
			TDE.Integration.ShowHelpAboutDialog();
		}

		private void deleteMenuItem_Click(object sender, EventArgs e)
		{
			Delete();
		}

		private void Delete()
		{
			// An unsaved asset has nothing stored to delete, so the window just discards and
			// closes. Otherwise the delete command runs, and the window closes unless the command
			// set Cancel on the args.
			if (_formConversationManager.EditableObjectChangeType == EditableObjectChangeType.Add)
			{
				CancelAndClose();
			}
			else
			{
                CommandExecutionEventArgs args = new CommandExecutionEventArgs("DeleteAsset");
				EditorCommands["DeleteAsset"].Execute(this, args);
				if (!args.Cancel)
				{
					CancelAndClose();
				}
			}
		}

		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EditorCommands["DeleteAsset"].Execute(this);
		}

        private void retireMenuItem_Click(object sender, EventArgs e)
        {
            Retire();
        }

        private void Retire()
        {
            // Same flow as Delete: an unsaved asset is just discarded, and a saved one closes only
            // if the retire command was not cancelled.
            if (_formConversationManager.EditableObjectChangeType == EditableObjectChangeType.Add)
            {
                CancelAndClose();
            }
            else
            {
                CommandExecutionEventArgs args = new CommandExecutionEventArgs("RetireAsset");
                EditorCommands["RetireAsset"].Execute(this, args);
                if (!args.Cancel)
                {
                    CancelAndClose();
                }
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditorCommands["CopyAsset"].Execute(this);
        }

		private void takeControlMenuItem_Click(object sender, EventArgs e)
		{
			EditorCommands["TakeRemoteControl"].Execute(this);
		}

        private void auditNowMenuItem_Click(object sender, EventArgs e)
        {
            EditorCommands["AuditWorkstations"].Execute(this);
        }

		private void emailUserMenuItem_Click(object sender, EventArgs e)
		{
		    ApplicationCommand applicationCommand = EditorCommands["EmailAssetUser"];
            applicationCommand.Execute(this);
            // Result is read after Execute and cast to bool; the sent message is shown only when
            // it is true.
            bool emailSent = (bool) applicationCommand.Result;
            if (emailSent)
            {
                string emailSentMessage = InventoryAddIn.Instance.Localizer.GetLabelLocalized(EmailMessageSentStatusbarMessageId);
                ShowStatus(emailSentMessage);
            }
		}

        private void searchMenuItem_Click(object sender, EventArgs e)
        {
            Search();
        }

		/// <summary>
		/// The internal handlers from here on serve the toolbar panel and reuse the same commands
		/// and helpers as the menu items.
		/// </summary>
		internal void OnSaveAndClose(object sender, EventArgs e)
		{
			this.SaveAndClose();
		}

		internal void OnHelp(object sender, EventArgs e)
		{
			Help();
		}

		/// <summary>
		/// Sends an email to the Asset's user.
		/// </summary>
		internal void OnEmailUser(object sender, EventArgs e)
		{
            EditorCommands["EmailAssetUser"].Execute(this);
		}

        internal void OnAuditNow(object sender, EventArgs e)
        {
            EditorCommands["AuditWorkstations"].Execute(this);
        }

		internal void OnTakeControl(object sender, EventArgs e)
		{
			EditorCommands["TakeRemoteControl"].Execute(this);
		}

		private void printMenuItem_Click(object sender, EventArgs e)
		{
			EditorCommands["PrintAsset"].Execute(this);
		}

        internal void OnCopyAsset(object sender, EventArgs e)
        {
            EditorCommands["CopyAsset"].Execute(this);
        }

        internal void OnDelete(object sender, EventArgs e)
		{
			Delete();
		}

        internal void OnRetire(object sender, EventArgs e)
        {
            Retire();
        }

		internal void OnPrint(object sender, EventArgs e)
		{
			EditorCommands["PrintAsset"].Execute(this);
		}

        internal void OnAddAttachment(object sender, EventArgs e)
        {
            AddAttachment();
        }

		internal void OnSave(object sender, EventArgs e)
		{
			Save();
		}

		private void _attachmentsPanel_AttachmentCountChanged(object sender, AttachmentCountChangedEventArgs e)
		{
			// Keeps the tab label in step with the panel's attachment count.
			UpdateAttachmentsTabLabel(e.AttachmentCount);
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// Gets an <see cref="ErrorCode"/> to use that describes and error while closing.
		/// </summary>
		/// <value>An <see cref="ErrorCode"/> to use that describes an error while closing.</value>
		protected override ErrorCode CloseErrorCode
		{
			get
			{
				// Error code for failures while closing the window.
				return InventoryModuleErrorCode.CloseAsset;
			}
		}

		/// <summary>
		/// Gets an <see cref="ErrorCode"/> to use that describes an error while saving.
		/// </summary>
		/// <value>An <see cref="ErrorCode"/> to use that describes an error while saving.</value>
		protected override ErrorCode SaveErrorCode
		{
			get
			{
				// Error code for failures while saving the asset.
				return InventoryModuleErrorCode.SaveAsset;
			}
		}

		protected override void DisposeCore()
		{
			// The asset is unlocked before the reference is dropped, so the lock this window holds
			// is released when it closes.
			InventoryAddIn.Instance.InventoryModule.Unlock(_asset);
		    _asset = null;

			// Each owned toolbar and panel is disposed and its field nulled, so a repeated call
			// skips the parts already released.
			if (_toolbarManager != null)
			{
				_toolbarManager.Dispose();
				_toolbarManager = null;
			}

            if (_searchToolStripPanel != null)
            {
                _searchToolStripPanel.Dispose();
                _searchToolStripPanel = null;
            }

			if (_standardToolStripPanel != null)
			{
				_standardToolStripPanel.Dispose();
				_standardToolStripPanel = null;
			}

			if (_managedPanel != null)
			{
				_managedPanel.Dispose();
				_managedPanel = null;
			}

			if (_descriptionPanel != null)
			{
				_descriptionPanel.Dispose();
				_descriptionPanel = null;
			}

			if (_softwarePanel != null)
			{
				_softwarePanel.Dispose();
				_softwarePanel = null;
			}

			if (_fileInformationPanel != null)
			{
				_fileInformationPanel.Dispose();
				_fileInformationPanel = null;
			}

			if (_trackedItemsPanel != null)
			{
				_trackedItemsPanel.Dispose();
				_trackedItemsPanel = null;
			}

			if (_graphicsPanel != null)
			{
				_graphicsPanel.Dispose();
				_graphicsPanel = null;
			}

			if (_attachmentsPanel != null)
			{
				_attachmentsPanel.AttachmentCountChanged -= new EventHandler<AttachmentCountChangedEventArgs>(_attachmentsPanel_AttachmentCountChanged);
				_attachmentsPanel.Dispose();
				_attachmentsPanel = null;
			}
			
			if (_hardwarePanel != null)
			{
				_hardwarePanel.HardwareTransferedToTrackedItem -= new EventHandler(hardwarePanel_HardwareTransferedToTrackedItem);
				_hardwarePanel.Dispose();
				_hardwarePanel = null;
			}

            if (_autoLogPanel != null)
            {
                _autoLogPanel.Dispose();
                _autoLogPanel = null;
            }

			if (_assetGraphicImage != null)
			{
				_assetGraphicImage.Dispose();
				_assetGraphicImage = null;
			}

			// The tab control pair is disposed last, after the panels it hosted.
			tabControlPair.Dispose();
		}

		#endregion

		private void UpdateAttachmentsTabLabel(int attachmentsCount)
		{
			// Nothing happens when the attachments tab is not shown, for example when it is
			// unlicensed or filtered out. Example: with 3 attachments the tab reads "<label> (3)".
			if (!(_attachmentsPanel.TabPage == null))
			{
				string label = InventoryAddIn.Instance.Localizer.GetLabelLocalized(_attachmentsPanel.MetadataId);
				_attachmentsPanel.TabPage.Label = string.Format("{0} ({1})", label, attachmentsCount);
			}
		}

		/// <summary>
		/// Returns an <see cref="ApplicationEntity"/> representing the Asset managed by this window.
		/// </summary>
		public override ApplicationEntity Entity
		{
			get
			{
				// A new entity is built on every read, always in Edit mode whatever the window's
				// own mode is.
				return new AssetEntity(Asset, EditableObjectChangeType.Edit);
			}
		}

		/// <summary>
		/// Gets a value indicating whether this Asset is locked.
		/// </summary>
		/// <value>True if this Asset is locked; otherwise false.</value>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool WasLocked
		{
			get
			{
				// An unsaved asset (Id 0) counts as locked, so new assets are not made read-only
				// by the lock rule.
				return _asset.WasLocked || _asset.Id == 0;
			}
		}

		private AssetPermission GetAssetPermission(int assetId)
		{
			DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
			try
			{
				// An unsaved asset gets a default permission without any database call.
				if (assetId == 0)
				{
					return new AssetPermission();
				}

				using (dbSession = dbSession.Connect())
				{
					return InventoryAddIn.Instance.InventoryModule.Service.GetAssetPermission(dbSession, assetId);
				}
			}
			finally
			{
				dbSession.Close();
			}
		}

		private void AddAttachment()
		{
			if (_attachmentsPanel != null)
			{
				// The attachments tab is brought forward before the add starts, so the result is
				// visible.
				tabControlPair.FindAndPopPage(_attachmentsPanel.TabPanelName);
				_attachmentsPanel.AddAttachment();
			}
		}

	    #region Windows Form Designer generated code

	    private BrariVanToolStripStatusLabel assetDetailStatusLabel;
	    private BrariVanMenuStrip assetDetailMainMenu;
	    private BrariVanToolStripMenuItem fileMenuItem;
	    private BrariVanToolStripMenuItem newMenuItem;
	    private BrariVanToolStripMenuItem newAssetMenuItem;
	    private ToolStripSeparator toolStripSeparator1;
	    private BrariVanToolStripMenuItem saveMenuItem;
	    private BrariVanToolStripMenuItem saveAndCloseMenuItem;
	    private ToolStripSeparator toolStripSeparator2;
	    private BrariVanToolStripMenuItem deleteMenuItem;
	    private BrariVanToolStripMenuItem retireMenuItem;
	    private ToolStripSeparator toolStripSeparator3;
        private BrariVanToolStripMenuItem copyToolStripMenuItem;
	    private BrariVanToolStripMenuItem printMenuItem;
	    private ToolStripSeparator toolStripSeparator4;
	    private BrariVanToolStripMenuItem closeMenuItem;
	    private BrariVanToolStripMenuItem viewMenuItem;
	    private BrariVanToolStripMenuItem toolbarsMenuItem;
        private BrariVanToolStripMenuItem tabsMenuItem;
        private ContextMenuStrip tabsContextMenuStrip;
	    private BrariVanToolStripMenuItem actionsMenuItem;
	    private BrariVanToolStripMenuItem takeControlMenuItem;
        private BrariVanToolStripMenuItem emailUserMenuItem;
        private BrariVanToolStripMenuItem auditNowMenuItem;
        private BrariVanToolStripMenuItem addAttachmentMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private BrariVanToolStripMenuItem searchMenuItem;
	    private BrariVanToolStripMenuItem helpMenuItem;
	    private BrariVanToolStripMenuItem brariVanHelpMenuItem;
	    private ToolStripSeparator toolStripSeparator11;
	    private BrariVanToolStripMenuItem aboutMenuItem;
	    private BrariVanStatusStrip assetDetailWindowStatusStrip;
        /// <summary>
        /// Header panel; Save asks it to validate first, and the guided step anchors its balloon on
        /// it.
        /// </summary>
        private HeaderSectionPanel headerSectionPanel1;
	    private BrariVanStatusStrip assetDetailStatusStrip;
        private ToolStripContainer toolStripContainer1;
        /// <summary>
        /// Hosts the main and secondary tab controls that all asset panels are added to.
        /// </summary>
        private BrariVanTabControlPair tabControlPair;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only designer components are released here; the panels and toolbars are disposed in
			// DisposeCore.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataLeaf metadataLeaf1 = new MetadataLeaf();
            MetadataLeaf metadataLeaf2 = new MetadataLeaf();
            MetadataLeaf metadataLeaf3 = new MetadataLeaf();
            MetadataLeaf metadataLeaf4 = new MetadataLeaf();
            MetadataLeaf metadataLeaf5 = new MetadataLeaf();
            MetadataLeaf metadataLeaf6 = new MetadataLeaf();
            MetadataLeaf metadataLeaf7 = new MetadataLeaf();
            MetadataLinkableContainer metadataLinkableContainer1 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer2 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer3 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer4 = new MetadataLinkableContainer();
            MetadataContainer metadataContainer1 = new MetadataContainer();
            MetadataContainer metadataContainer2 = new MetadataContainer();
            MetadataContainer metadataContainer3 = new MetadataContainer();
            MetadataContainer metadataContainer4 = new MetadataContainer();
            this.assetDetailStatusLabel = new BrariVan.Application.Framework.WinForms.BrariVanToolStripStatusLabel();
            this.fileMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.newMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.newAssetMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.saveAndCloseMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.retireMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.copyToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.printMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.closeMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.viewMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.tabsMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.tabsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolbarsMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.actionsMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.takeControlMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.emailUserMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.auditNowMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.addAttachmentMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.searchMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.helpMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.brariVanHelpMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.assetDetailWindowStatusStrip = new BrariVan.Application.Framework.WinForms.BrariVanStatusStrip();
            this.headerSectionPanel1 = new BrariVan.Application.TechnicianClient.AddIn.Inventory.HeaderSectionPanel();
            this.assetDetailStatusStrip = new BrariVan.Application.Framework.WinForms.BrariVanStatusStrip();
            this.assetDetailMainMenu = new BrariVan.Application.Framework.WinForms.BrariVanMenuStrip();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.tabControlPair = new BrariVan.Application.Framework.WinForms.BrariVanTabControlPair();
            this.assetDetailWindowStatusStrip.SuspendLayout();
            this.assetDetailMainMenu.SuspendLayout();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // assetDetailStatusLabel
            // 
            this.assetDetailStatusLabel.Name = "assetDetailStatusLabel";
            this.assetDetailStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMenuItem,
            this.toolStripSeparator1,
            this.saveMenuItem,
            this.saveAndCloseMenuItem,
            this.toolStripSeparator2,
            this.deleteMenuItem,
            this.retireMenuItem,
            this.copyToolStripMenuItem,
            this.toolStripSeparator3,
            this.printMenuItem,
            this.toolStripSeparator4,
            this.closeMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileMenuItem.Text = "File";
            // 
            // newMenuItem
            // 
            this.newMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newAssetMenuItem});
            this.newMenuItem.Name = "newMenuItem";
            this.newMenuItem.Size = new System.Drawing.Size(227, 22);
            this.newMenuItem.Text = "New";
            // 
            // newAssetMenuItem
            // 
            this.newAssetMenuItem.Name = "newAssetMenuItem";
            this.newAssetMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
            this.newAssetMenuItem.Size = new System.Drawing.Size(151, 22);
            this.newAssetMenuItem.Text = "Asset";
            this.newAssetMenuItem.Click += new System.EventHandler(this.newAssetMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(224, 6);
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Name = "saveMenuItem";
            this.saveMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
            this.saveMenuItem.Size = new System.Drawing.Size(227, 22);
            this.saveMenuItem.Text = "Save";
            this.saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
            // 
            // saveAndCloseMenuItem
            // 
            this.saveAndCloseMenuItem.Name = "saveAndCloseMenuItem";
            this.saveAndCloseMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.saveAndCloseMenuItem.Size = new System.Drawing.Size(227, 22);
            this.saveAndCloseMenuItem.Text = "Save and Close";
            this.saveAndCloseMenuItem.Click += new System.EventHandler(this.saveAndCloseMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(224, 6);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
            this.deleteMenuItem.Size = new System.Drawing.Size(227, 22);
            this.deleteMenuItem.Text = "Delete";
            this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
            // 
            // retireMenuItem
            // 
            this.retireMenuItem.Name = "retireMenuItem";
            this.retireMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
            this.retireMenuItem.Size = new System.Drawing.Size(227, 22);
            this.retireMenuItem.Text = "Retire";
            this.retireMenuItem.Click += new System.EventHandler(this.retireMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(224, 6);
            // 
            // printMenuItem
            // 
            this.printMenuItem.Name = "printMenuItem";
            this.printMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
            this.printMenuItem.Size = new System.Drawing.Size(227, 22);
            this.printMenuItem.Text = "Print";
            this.printMenuItem.Click += new System.EventHandler(this.printMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(224, 6);
            // 
            // closeMenuItem
            // 
            this.closeMenuItem.Name = "closeMenuItem";
            this.closeMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.closeMenuItem.Size = new System.Drawing.Size(227, 22);
            this.closeMenuItem.Text = "Close";
            this.closeMenuItem.Click += new System.EventHandler(this.closeMenuItem_Click);
            // 
            // viewMenuItem
            // 
            this.viewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tabsMenuItem,
            this.toolbarsMenuItem});
            this.viewMenuItem.Name = "viewMenuItem";
            this.viewMenuItem.Size = new System.Drawing.Size(41, 20);
            this.viewMenuItem.Text = "View";
            // 
            // tabsMenuItem
            // 
            this.tabsMenuItem.DropDown = this.tabsContextMenuStrip;
            this.tabsMenuItem.Name = "tabsMenuItem";
            this.tabsMenuItem.Size = new System.Drawing.Size(152, 22);
            this.tabsMenuItem.Text = "Tabs";
            // 
            // tabsContextMenuStrip
            // 
            this.tabsContextMenuStrip.Name = "tabsContextMenuStrip";
            this.tabsContextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // toolbarsMenuItem
            // 
            this.toolbarsMenuItem.Name = "toolbarsMenuItem";
            this.toolbarsMenuItem.Size = new System.Drawing.Size(152, 22);
            this.toolbarsMenuItem.Text = "Toolbars";
            // 
            // actionsMenuItem
            // 
            this.actionsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.takeControlMenuItem,
            this.emailUserMenuItem,
            this.auditNowMenuItem,
            this.addAttachmentMenuItem,
            this.toolStripSeparator7,
            this.searchMenuItem});
            this.actionsMenuItem.Name = "actionsMenuItem";
            this.actionsMenuItem.Size = new System.Drawing.Size(54, 20);
            this.actionsMenuItem.Text = "Actions";
            // 
            // takeControlMenuItem
            // 
            this.takeControlMenuItem.Name = "takeControlMenuItem";
            this.takeControlMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.takeControlMenuItem.Size = new System.Drawing.Size(214, 22);
            this.takeControlMenuItem.Text = "Take Control";
            this.takeControlMenuItem.Click += new System.EventHandler(this.takeControlMenuItem_Click);
            // 
            // emailUserMenuItem
            // 
            this.emailUserMenuItem.Name = "emailUserMenuItem";
            this.emailUserMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.emailUserMenuItem.Size = new System.Drawing.Size(214, 22);
            this.emailUserMenuItem.Text = "E-mail User";
            this.emailUserMenuItem.Click += new System.EventHandler(this.emailUserMenuItem_Click);
            // 
            // auditNowMenuItem
            // 
            this.auditNowMenuItem.Name = "auditNowMenuItem";
            this.auditNowMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.auditNowMenuItem.Size = new System.Drawing.Size(214, 22);
            this.auditNowMenuItem.Text = "Audit Now";
            this.auditNowMenuItem.Click += new System.EventHandler(this.auditNowMenuItem_Click);
            // 
            // addAttachmentMenuItem
            // 
            this.addAttachmentMenuItem.Name = "addAttachmentMenuItem";
            this.addAttachmentMenuItem.Size = new System.Drawing.Size(214, 22);
            this.addAttachmentMenuItem.Text = "Add Attachment";
            this.addAttachmentMenuItem.Click += new System.EventHandler(this.OnAddAttachment);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(211, 6);
            // 
            // searchMenuItem
            // 
            this.searchMenuItem.Name = "searchMenuItem";
            this.searchMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control)));
            this.searchMenuItem.Size = new System.Drawing.Size(214, 22);
            this.searchMenuItem.Text = "Search...";
            this.searchMenuItem.Click += new System.EventHandler(this.searchMenuItem_Click);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.brariVanHelpMenuItem,
            this.toolStripSeparator11,
            this.aboutMenuItem});
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpMenuItem.Text = "Help";
            // 
            // brariVanHelpMenuItem
            // 
            this.brariVanHelpMenuItem.Name = "brariVanHelpMenuItem";
            this.brariVanHelpMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.brariVanHelpMenuItem.Size = new System.Drawing.Size(210, 22);
            this.brariVanHelpMenuItem.Text = "DORVIMEX BrariVan! Help";
            this.brariVanHelpMenuItem.Click += new System.EventHandler(this.brariVanHelpMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(207, 6);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.BrariVan_16x16;
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Size = new System.Drawing.Size(210, 22);
            this.aboutMenuItem.Text = "About DORVIMEX BrariVan!";
            this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
            // 
            // assetDetailWindowStatusStrip
            // 
            this.assetDetailWindowStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.assetDetailStatusLabel});
            this.assetDetailWindowStatusStrip.Location = new System.Drawing.Point(0, 595);
            metadataLeaf1.ComponentName = null;
            metadataLeaf1.Id = -1;
            metadataLeaf1.ThisComponent = this.assetDetailStatusLabel;
            this.assetDetailWindowStatusStrip.MetadataIds.Add(metadataLeaf1);
            this.assetDetailWindowStatusStrip.Name = "assetDetailWindowStatusStrip";
            this.assetDetailWindowStatusStrip.Size = new System.Drawing.Size(892, 22);
            this.assetDetailWindowStatusStrip.TabIndex = 2;
            this.assetDetailWindowStatusStrip.Text = "brariVanStatusStrip1";
            // 
            // headerSectionPanel1
            // 
            this.headerSectionPanel1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.headerSectionPanel1.DepartmentInfoCollection = null;
            this.headerSectionPanel1.DepartmentNumberInfoCollection = null;
            this.headerSectionPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerSectionPanel1.Location = new System.Drawing.Point(0, 0);
            this.headerSectionPanel1.LocationInfoCollection = null;
            this.headerSectionPanel1.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf2.ComponentName = "typeComboBox";
            metadataLeaf2.Id = 5;
            metadataLeaf3.ComponentName = "idTextBox";
            metadataLeaf3.Id = 3;
            metadataLeaf4.ComponentName = "userSearchControl";
            metadataLeaf4.Id = 6;
            metadataLeaf5.ComponentName = "departmentComboBox";
            metadataLeaf5.Id = 1;
            metadataLeaf6.ComponentName = "departmentNumberComboBox";
            metadataLeaf6.Id = 2;
            metadataLeaf7.ComponentName = "locationComboBox";
            metadataLeaf7.Id = 4;
            this.headerSectionPanel1.MetadataIds.Add(metadataLeaf2);
            this.headerSectionPanel1.MetadataIds.Add(metadataLeaf3);
            this.headerSectionPanel1.MetadataIds.Add(metadataLeaf4);
            this.headerSectionPanel1.MetadataIds.Add(metadataLeaf5);
            this.headerSectionPanel1.MetadataIds.Add(metadataLeaf6);
            this.headerSectionPanel1.MetadataIds.Add(metadataLeaf7);
            this.headerSectionPanel1.Name = "headerSectionPanel1";
            this.headerSectionPanel1.Padding = new System.Windows.Forms.Padding(10, 10, 5, 0);
            this.headerSectionPanel1.Size = new System.Drawing.Size(892, 92);
            this.headerSectionPanel1.TabIndex = 0;
            this.headerSectionPanel1.ConsolidateMetadataIds();
            // 
            // assetDetailStatusStrip
            // 
            this.assetDetailStatusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.assetDetailStatusStrip.Location = new System.Drawing.Point(0, 0);
            this.assetDetailStatusStrip.Name = "assetDetailStatusStrip";
            this.assetDetailStatusStrip.Size = new System.Drawing.Size(892, 22);
            this.assetDetailStatusStrip.TabIndex = 2;
            this.assetDetailStatusStrip.Visible = false;
            // 
            // assetDetailMainMenu
            // 
            this.assetDetailMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.viewMenuItem,
            this.actionsMenuItem,
            this.helpMenuItem});
            this.assetDetailMainMenu.Location = new System.Drawing.Point(0, 0);
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataLinkableContainer1.ThisComponent = this.fileMenuItem;
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.Id = -1;
            metadataLinkableContainer2.ThisComponent = this.viewMenuItem;
            metadataLinkableContainer3.ComponentName = null;
            metadataLinkableContainer3.Id = -1;
            metadataLinkableContainer3.ThisComponent = this.actionsMenuItem;
            metadataLinkableContainer4.ComponentName = null;
            metadataLinkableContainer4.Id = -1;
            metadataLinkableContainer4.ThisComponent = this.helpMenuItem;
            this.assetDetailMainMenu.MetadataIds.Add(metadataLinkableContainer1);
            this.assetDetailMainMenu.MetadataIds.Add(metadataLinkableContainer2);
            this.assetDetailMainMenu.MetadataIds.Add(metadataLinkableContainer3);
            this.assetDetailMainMenu.MetadataIds.Add(metadataLinkableContainer4);
            this.assetDetailMainMenu.Name = "assetDetailMainMenu";
            this.assetDetailMainMenu.Size = new System.Drawing.Size(892, 24);
            this.assetDetailMainMenu.TabIndex = 0;
            this.assetDetailMainMenu.Text = "brariVanMenuStrip1";
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.assetDetailStatusStrip);
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.AutoScroll = true;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tabControlPair);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.assetDetailWindowStatusStrip);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.headerSectionPanel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(892, 617);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 24);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(892, 642);
            this.toolStripContainer1.TabIndex = 3;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // tabControlPair
            // 
            this.tabControlPair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPair.Location = new System.Drawing.Point(0, 92);
            this.tabControlPair.MainControlWidthPercentage = 50;
            this.tabControlPair.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlPair.Name = "tabControlPair";
            this.tabControlPair.Padding = new System.Windows.Forms.Padding(10, 15, 0, 10);
            this.tabControlPair.Size = new System.Drawing.Size(892, 503);
            this.tabControlPair.TabIndex = 1;
            this.tabControlPair.UserSettingsKey = "";
            // 
            // AssetDetailWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(892, 666);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.assetDetailMainMenu);
            this.MainMenuStrip = this.assetDetailMainMenu;
            metadataContainer1.ComponentName = "assetDetailWindowStatusStrip";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.ThisComponent = this.assetDetailWindowStatusStrip;
            metadataContainer2.ComponentName = "HeaderSectionPanel";
            metadataContainer2.MetadataIds.Add(metadataLeaf2);
            metadataContainer2.MetadataIds.Add(metadataLeaf3);
            metadataContainer2.MetadataIds.Add(metadataLeaf4);
            metadataContainer2.MetadataIds.Add(metadataLeaf5);
            metadataContainer2.MetadataIds.Add(metadataLeaf6);
            metadataContainer2.MetadataIds.Add(metadataLeaf7);
            metadataContainer2.ThisComponent = this.headerSectionPanel1;
            metadataContainer3.ComponentName = "assetDetailStatusStrip";
            metadataContainer3.ThisComponent = this.assetDetailStatusStrip;
            metadataContainer4.ComponentName = "assetDetailMainMenu";
            metadataContainer4.MetadataIds.Add(metadataLinkableContainer1);
            metadataContainer4.MetadataIds.Add(metadataLinkableContainer2);
            metadataContainer4.MetadataIds.Add(metadataLinkableContainer3);
            metadataContainer4.MetadataIds.Add(metadataLinkableContainer4);
            metadataContainer4.ThisComponent = this.assetDetailMainMenu;
            this.MetadataIds.Add(metadataContainer1);
            this.MetadataIds.Add(metadataContainer2);
            this.MetadataIds.Add(metadataContainer3);
            this.MetadataIds.Add(metadataContainer4);
            this.MinimumSize = new System.Drawing.Size(800, 450);
            this.Name = "AssetDetailWindow";
            this.Text = "AssetDetailWindow";
            this.WindowCaption = "AssetDetailWindow";
            this.assetDetailWindowStatusStrip.ResumeLayout(false);
            this.assetDetailWindowStatusStrip.PerformLayout();
            this.assetDetailMainMenu.ResumeLayout(false);
            this.assetDetailMainMenu.PerformLayout();
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
	}
}
