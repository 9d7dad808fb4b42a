/*
 * Acts as the inventory add-in's application module, driven by the host framework through
 * overridden hooks. InitializeCore loads search items and subscribes to asset-change and
 * administration events. LoadCommands fills the command table, which EntityObject and the menu
 * code later search by name. When the administration console or configuration wizard loads, the
 * module builds trees of configuration panel descriptors, some branches gated by license checks,
 * and hangs them under descriptors the administration add-in already holds. Asset fetching,
 * locking and unlocking use short-lived database sessions opened with the current credentials,
 * while asset images are stored as PNG-encoded file attachments. A background retriever can
 * prefetch one asset at a time, and DisposeCore detaches handlers and releases the lazily created
 * service and events objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using DevExpress.XtraTreeList;

using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;
using BrariVan.Utility.Encryption.Cryptography;
using BrariVan.Utility.Threading;

using BrariVan.Business.Administration;
using BrariVan.Business.Inventory;

using BrariVan.Deployment.Common;

using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;
using BrariVan.Core.Licensing;
using BrariVan.Core.Search;
using BrariVan.Core.Configuration;

using BrariVan.Framework.ErrorHandling;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;


namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// This is the inventory module.
    /// </summary>
    public sealed class InventoryModule : ApplicationModule
    {
        /// <summary>
        /// Metadata ids passed to ConfigurationPanelDescriptor as the title ids of the landing
        /// panels built in RegisterConfigurationPanels.
        /// </summary>
        private const int InventoryLandingPanelTitleMetaDataID = 2792;
        private const int NetworkDiscoveryLandingPanelTitleMetaDataID = 2793;
        private const int AuditingLandingPanelTitleMetaDataID = 2794;
        private const int MacintoshSettingsLandingPanelTitleMetaDataID = 3279;
        private const int MergingLandingPanelTitleMetaDataID = 2796;
        private const int AssetMonitorPanelTitleMetaDataID = 9213;
        /// <summary>
        /// Returned unchanged by the NameMetadataId and MenuNameMetadataId overrides.
        /// </summary>
        private const int NameMetadataIdValue = 1360;
        private const int MenuNameMetadataIdValue = 540;
        /// <summary>
        /// MIME type matched against the installed GDI+ encoders by GetEncoderInfo when
        /// PersistAssetImage encodes an image.
        /// </summary>
        private const string ImagePNGEncoder = "image/png";
        private const string ItemLicensed = "1";

        /// <summary>
        /// Name of the add-in configuration subsection that GetEntityArgumentBindings reads on
        /// first access to EntityArgumentBindings.
        /// </summary>
        private const string ArgumentBindingSectionName = "CustomCommandArgumentBinding";
        /// <summary>
        /// Host name compared in RegisterEditorPages; only editor page loads raised for this host
        /// register the user assets page.
        /// </summary>
        private const string UserDialogHostName = "UserDialog";

        /// <summary>
        /// Default prompt text and title passed next to the label ids below to GetLabelLocalized in
        /// PromptToEnterCredentials.
        /// </summary>
        private const string DefaultCredentialsNotEnteredText = "BrariVan! can not perform this action until you have configured the credentials for BrariVan! to use when installing software on remote machines.  Would you like to enter these credentials now?";
        private const string DefaultCredentialsNotEnteredTitle = "Credentials Not Entered";

        /// <summary>
        /// Localizer label ids for the credentials prompt text and title, each paired with one of
        /// the default strings above.
        /// </summary>
        private const int CredentialsNotEnteredText = 5903;
        private const int CredentialsNotEnteredTitle = 5902;

        /// <summary>
        /// Configuration names used by GetReportKeyFromAssetType: the subsection that maps asset
        /// type names to parameters, the fallback parameter name, and the attribute that holds the
        /// report key.
        /// </summary>
        internal const string AssetPreviewToAssetTypeMapSectionName = "AssetPreviewToAssetTypeMap";
        internal const string DefaultAssetTypeParameterName = "Default";
        internal const string ReportKeyConfigurationAttributeName = "reportKey";

        /// <summary>
        /// Event handler for asset change event.
        /// </summary>
        public event EventHandler<AssetChangeEventArgs> AssetChanged;
        
        /// <summary>
        /// Created on the first user-dialog editor page load and reused on later loads, so the
        /// registry check in RegisterEditorPages always sees the same page name and instance.
        /// </summary>
        BrariVan.Application.TechnicianClient.AddIn.Administration.UserAssetsPanel userAssetsPanel;
        /// <summary>
        /// Backing fields for the lazy Events and Service properties. DisposeCore disposes both and
        /// resets them to null, so any later access builds fresh instances.
        /// </summary>
        InventoryModuleEvents _moduleEvents;
        Business.Inventory.Inventory _service;

        /// <summary>
        /// This is the key for the InventoryModule instance.
        /// </summary>
        public static readonly string Key = typeof(InventoryModule).FullName;

        /// <summary>
        /// Gets the events structure for this module.
        /// </summary>
        /// <value>The events structure.</value>
        public InventoryModuleEvents Events
        {
            get
            {
                // Created on first access and kept until DisposeCore disposes it.
                if (null == _moduleEvents)
                    _moduleEvents = new InventoryModuleEvents();

                return _moduleEvents;
            }
        }

        /// <summary>
        /// Gets the inventory service.
        /// </summary>
        /// <value>The service.</value>
        public Business.Inventory.Inventory Service
        {
            get
            {
                // Obtained from the factory with TDE.Credentials on first access and then cached
                // until DisposeCore. The image methods further down do not use this cache and
                // create their own short-lived instances instead.
                if (_service == null)
                {
                    _service = InventoryFactory.GetInstance(TDE.Credentials);
                }

                return _service;
            }
        }
        /// <summary>
        /// Gets the metadata ID of the Name property.
        /// </summary>
        /// <value>The Name.</value>
        public override int NameMetadataId
        {
            get { return NameMetadataIdValue; }
        }

        /// <summary>
        /// Gets the metadata ID of the MenuName property.
        /// </summary>
        /// <value>The MenuName.</value>
        public override int MenuNameMetadataId
        {
            get { return MenuNameMetadataIdValue; }
        }


        /// <summary>
        /// Lazily created registry. DisposeCore clears it through the property, so a registry that
        /// was never used is created empty and then cleared.
        /// </summary>
        EditorPageRegistry _masterItemEditorPageRegistry;
        /// <summary>
        /// Gets the asset view tab registry.
        /// </summary>
        /// <value>The asset view tab registry.</value>
        public EditorPageRegistry MasterItemEditorPageRegistry
        {
            get
            {
                if (null == _masterItemEditorPageRegistry)
                    _masterItemEditorPageRegistry = new EditorPageRegistry();

                return _masterItemEditorPageRegistry;
            }
        }

        /// <summary>
        /// Gets the type of the asset entity object.
        /// </summary>
        /// <value>Type of the asset entity.</value>
        public override Type EntityType
        {
            get
            {
                return typeof(Asset);
            }
        }

        /// <summary>
        /// Gets the currently selected asset object.
        /// </summary>
        /// <value>The entity object.</value>
        public override object EntityObject
        {
            get
            {
                Asset result = null;

                // Looks up the command registered in LoadCommands under the name GetCurrentEntity.
                // The as-cast yields null if the entry has another type, and the property then
                // returns null.
                GetCurrentEntityCommand getCurrentEntityCommand = this.Commands["GetCurrentEntity"] as GetCurrentEntityCommand;

                if (getCurrentEntityCommand != null)
                {
                    // The active editor takes precedence. The explorer is used only when no editor
                    // is active.
                    getCurrentEntityCommand.ApplicationWindow = (TDE.ActiveEditor != null) ? TDE.ActiveEditor : TDE.ActiveExplorer;

                    getCurrentEntityCommand.Execute(this);

                    // The command's result is cast to Asset, so a current entity of any other type
                    // also produces null.
                    result = getCurrentEntityCommand.Result as Asset;
                }

                return result;
            }
        }

        /// <summary>
        /// Filled on first read. If LoadEntityArgumentBindings returns null, the configuration is
        /// read again on the next access.
        /// </summary>
        private CustomCommandArgumentBinding[] _entityArgumentBindings = null;
        /// <summary>
        /// Gets all entity binding custom commands.
        /// </summary>
        /// <value>The entity argument bindings.</value>
        public override CustomCommandArgumentBinding[] EntityArgumentBindings
        {
            get
            {
                if (null == _entityArgumentBindings)
                    GetEntityArgumentBindings();
                return _entityArgumentBindings;
            }
        }

        private void GetEntityArgumentBindings()
        {
            // Reads the CustomCommandArgumentBinding subsection of the inventory add-in
            // configuration and stores what LoadEntityArgumentBindings builds from it.
            ConfigurationSection entityBindingsConfiguration = InventoryAddIn.Instance.Configuration.GetSubsection(ArgumentBindingSectionName);
            _entityArgumentBindings = LoadEntityArgumentBindings( entityBindingsConfiguration );
        }

        /// <summary>
        /// Keyed by asset type id rendered as a string, with a case-insensitive comparer. This
        /// class builds it once and never rebuilds it when the cached asset types change.
        /// </summary>
        private Dictionary<String, Image> _assetTypeImages = null;

        /// <summary>
        /// Gets the asset type images.
        /// </summary>
        /// <value>The asset type images.</value>
        public Dictionary<string, Image> AssetTypeImages
        {
            get
            {
                if (_assetTypeImages == null)
                {
                    _assetTypeImages = new Dictionary<string, Image>(StringComparer.CurrentCultureIgnoreCase);
                    // Source list is the asset type collection cached by the administration
                    // add-in, read once when the dictionary is first built.
                    AssetTypeCollection assetTypeList = AdministrationAddIn.Instance.DataCache.AssetTypes;
                    
                    foreach (AssetType assetType in assetTypeList)
                    {
                        // A type with an icon gets a 16x16 bitmap made from it. A type without one
                        // gets a 1x1 blank bitmap, so every listed type has an entry and lookups
                        // by its id succeed. A repeated id in the list would make Dictionary.Add
                        // throw.
                        Icon assetIcon = AssetDetailWindow.GetIconFromAssetType(assetType);
                        if (assetIcon != null)
                            _assetTypeImages.Add(assetType.Id.ToString(), new Icon(assetIcon, 16, 16).ToBitmap());
                        else
                        {
                            Bitmap blankBitmap = new Bitmap(1, 1);
                            _assetTypeImages.Add(assetType.Id.ToString(), blankBitmap);

                        }

                    }
                }

                return _assetTypeImages;
            }
        }

        /// <summary>
        /// Internal constructor. Only should be instantiated from Add In classes.
        /// </summary>
        /// <param name="addIn">The add-in.</param>
        internal InventoryModule(ApplicationAddIn addIn)
            : base(InventoryModule.Key, addIn)
        {
        }

        /// <summary>
        /// Initializes the module.
        /// </summary>
        protected override void InitializeCore()
        {
            // Search items are loaded first. LoadEntitySearchItems also sets IsVisible, which
            // CreateExplorer reads later.
            LoadEntitySearchItems();
            // Subscribes to the AssetChange event of the module instance held by the inventory
            // add-in. Events_AssetChange re-raises each notification through this module's
            // AssetChanged event.
            InventoryAddIn.Instance.InventoryModule.Events.AssetChange += new EventHandler<AssetChangeEventArgs>(Events_AssetChange);
            // The administration events drive registration. Console load adds configuration
            // panels, wizard load adds wizard panels, and editor page load may add the user assets
            // page. DisposeCore removes the asset change, console load and wizard load handlers.
            AdministrationAddIn.Instance.AdministrationModule.Events.AdministrationConsoleLoad +=
                new System.EventHandler<System.EventArgs>(Events_AdministrationConsoleLoad);
            AdministrationAddIn.Instance.AdministrationModule.Events.ConfigurationWizardLoad +=
                new System.EventHandler<System.EventArgs>(Events_ConfigurationWizardLoad);
            AdministrationAddIn.Instance.AdministrationModule.Events.EditorPageLoad +=
                new System.EventHandler<BrariVan.Application.TechnicianClient.AddIn.Administration.EditorPageLoadEventArgs>(
                Events_EditorPageLoad);
        }

        /// <summary>
        /// Forwards every editor page load to RegisterEditorPages, which acts only for the user
        /// dialog host.
        /// </summary>
        void Events_EditorPageLoad(object sender, EditorPageLoadEventArgs e)
        {
            RegisterEditorPages(e);
        }

        void Events_AdministrationConsoleLoad(object sender, System.EventArgs e)
        {
            // Each console load runs the full descriptor build below against the administration
            // add-in's current descriptor collection.
            this.RegisterConfigurationPanels();
        }

       
        void Events_ConfigurationWizardLoad(object sender, System.EventArgs e)
        {
            // Add panels to configuration wizard here
            AdministrationAddIn.Instance.ConfigurationWizardPanels.Add(new NetworkDomainConfigurationPanel());
            // New panel instances are created on every wizard load and appended in this order
            // after the domain panel added above.
            AdministrationAddIn.Instance.ConfigurationWizardPanels.Add(new OrganizationalUnitsConfigurationPanel());
            AdministrationAddIn.Instance.ConfigurationWizardPanels.Add(new IpAddressSnmpConfigurationPanel());
            AdministrationAddIn.Instance.ConfigurationWizardPanels.Add(new AuditCurrentQueueConfigurationPanel());
            AdministrationAddIn.Instance.ConfigurationWizardPanels.Add(new AuditSelectedComputersConfigurationPanel());
        }

        /// <summary>
        /// Builds the inventory branch of the administration console tree. The inventory root gets
        /// network discovery, auditing, merging and asset monitor landing panels plus the print
        /// output panel, and each landing panel holds its own children. The order of the Add calls
        /// sets the child order shown in the tree.
        /// </summary>
        void RegisterConfigurationPanels()
        {
            ConfigurationPanelDescriptor inventoryConfigurationPanelDescriptor = 
                new ConfigurationPanelDescriptor(
                    InventoryConfigurationPanelFactory.Instance,
                    "InventoryLandingConfigurationPanel",
                    InventoryLandingPanelTitleMetaDataID,
                    Properties.Resources.InventoryConfig16);

            // This resource is a bitmap, so it becomes an Icon through GetHicon and
            // Icon.FromHandle. The merging and asset monitor descriptors below convert their icons
            // the same way.
            ConfigurationPanelDescriptor networkConfigurationPanelDescriptor = 
                new ConfigurationPanelDescriptor(
                    InventoryConfigurationPanelFactory.Instance,
                    "NetworkDiscoveryLandingConfigurationPanel",
                    NetworkDiscoveryLandingPanelTitleMetaDataID,
                    System.Drawing.Icon.FromHandle(Properties.Resources.configurediscovery_adminconsole_16.GetHicon()));

            ConfigurationPanelDescriptor auditingConfigurationPanelDescriptor = 
                new ConfigurationPanelDescriptor(
                    InventoryConfigurationPanelFactory.Instance,
                    "AuditingLandingConfigurationPanel",
                    AuditingLandingPanelTitleMetaDataID,
                    Properties.Resources._31___asset_audit_small_icon);

            ConfigurationPanelDescriptor mergingConfigurationPanelDescriptor = 
                new ConfigurationPanelDescriptor(
                    InventoryConfigurationPanelFactory.Instance,
                    "MergingLandingConfigurationPanel",
                    MergingLandingPanelTitleMetaDataID,
                    System.Drawing.Icon.FromHandle(Properties.Resources.audit_mergeauditdata.GetHicon()));
            
            ConfigurationPanelDescriptor assetMonitorPanelDescriptor =
                new ConfigurationPanelDescriptor(
                    InventoryConfigurationPanelFactory.Instance,
                    "AssetMonitorPanel",
                    AssetMonitorPanelTitleMetaDataID,
                    System.Drawing.Icon.FromHandle(BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.AssetMonitor_16x16.GetHicon()));
            
            // Domain, IP address and SNMP, and organizational unit panels are added to network
            // discovery whatever the licensing.
            networkConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(NetworkDomainConfigurationPanel.GetDescriptor());
            networkConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(IpAddressSnmpConfigurationPanel.GetDescriptor());
            networkConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(OrganizationalUnitsConfigurationPanel.GetDescriptor());
                        
            // The schedule panel appears under network discovery only when the discovery service
            // is licensed.
            if (TDE.Licensing.IsItemLicensed(LicenseItemName.DiscoveryService))
            {
                networkConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(ScheduleConfigurationPanel.GetDescriptor());
            }

            // Audit execution and user interaction panels are the first two auditing children
            // whatever the licensing.
            auditingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(AuditExecutionConfigurationPanel.GetDescriptor());
            auditingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(UserInteractionConfigurationPanel.GetDescriptor());

            // The execution dates panel needs the schedule audits license. It sits between user
            // interaction and audit queue, so the auditing child order depends on licensing.
            if (TDE.Licensing.IsItemLicensed(LicenseItemName.ScheduleAudits))
            {
                auditingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(ExecutionDatesConfigurationPanel.GetDescriptor());
            }

            auditingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(AuditQueueConfigurationPanel.GetDescriptor());
            auditingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(ScanCriteriaConfigurationPanel.GetDescriptor());

            // With the Mac audit license, a Macintosh settings landing panel with three children
            // is nested inside auditing, after scan criteria and before file captures.
            if (TDE.Licensing.IsItemLicensed(LicenseItemName.MacAudit))
            {
                ConfigurationPanelDescriptor macintoshSettingsConfigurationPanelDescriptor = 
                    new ConfigurationPanelDescriptor(
                        InventoryConfigurationPanelFactory.Instance,
                        "MacintoshSettingsLandingConfigurationPanel",
                        MacintoshSettingsLandingPanelTitleMetaDataID,
                        Properties.Resources.MacSettings_16x16);

                macintoshSettingsConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(InstallPackagesMacAuditConfigurationPanel.GetDescriptor());
                macintoshSettingsConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(MacAuditCommunicationSettingsPanel.GetDescriptor());
                macintoshSettingsConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(AuditScanCriteriaForMACConfigurationPanel.GetDescriptor());
               
                auditingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(macintoshSettingsConfigurationPanelDescriptor);
            }

            // File captures and credential setup come last in the auditing branch, after the
            // optional Macintosh group.
            auditingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(FileCapturesConfigurationPanel.GetDescriptor());
            auditingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(SetupCredentialsConfigurationPanel.GetDescriptor());
            // Merge performance is added unconditionally. Audit scheduling is added after it only
            // with the merge service license.
            mergingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(MergePerformanceConfigurationPanel.GetDescriptor());

            if (TDE.Licensing.IsItemLicensed(LicenseItemName.MergeService))
            {
                mergingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(AuditSchedulingConfigurationPanel.GetDescriptor());
            }

            // The asset monitor landing panel holds only the automated schedule panel.
            assetMonitorPanelDescriptor.ChildConfigurationPanelDescriptors.Add(AssetMonitorAutomatedSchedulePanel.GetDescriptor());

            // Resulting inventory root order: network discovery, auditing, merging, asset monitor,
            // then print output.
            inventoryConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(networkConfigurationPanelDescriptor);
            inventoryConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(auditingConfigurationPanelDescriptor);
            inventoryConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(mergingConfigurationPanelDescriptor);
            inventoryConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(assetMonitorPanelDescriptor);
            inventoryConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(AssetPrintOutputConfigurationPanel.GetDescriptor());
            // These attach to other roots fetched by name from the administration add-in,
            // separately from the inventory descriptor built above.
            RegisterBaseDataPanels();
            RegisterAutoLogPanels();
            
            // The module root is looked up by key, and the inventory root is attached only after
            // all its children are in place.
            ConfigurationPanelDescriptor moduleRootConfigurationPanelDescriptor = AdministrationAddIn.Instance.ConfigurationPanelDescriptors["ModuleRootConfigurationPanel"];
            moduleRootConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(inventoryConfigurationPanelDescriptor);
        }

        void RegisterAutoLogPanels()
        {
            // Adds the inventory auto-log panel as a child of the existing AutoLogDataPanel
            // descriptor.
            ConfigurationPanelDescriptor autoLogDataPanelDescriptor = AdministrationAddIn.Instance.ConfigurationPanelDescriptors["AutoLogDataPanel"];
            autoLogDataPanelDescriptor.ChildConfigurationPanelDescriptors.Add(InventoryAutoLogAdminConsolePanel.GetDescriptor());
        }

        void RegisterBaseDataPanels()
        {
            // Builds an inventory group under the base data root. Its children, in order, are
            // asset types, networks, product types, master items, installed files and installed
            // programs.
            ConfigurationPanelDescriptor baseDataPanelDescriptor = AdministrationAddIn.Instance.ConfigurationPanelDescriptors["BaseDataRootConfigurationPanel"];

            ConfigurationPanelDescriptor inventoryBaseDataPanelDescriptor = 
                new ConfigurationPanelDescriptor(
                    InventoryConfigurationPanelFactory.Instance,
                    "InventoryBaseDataPanel",
                    2802,
                    Properties.Resources.InventoryConfig16);

            // The asset types panel supplies its own descriptor, while the next three are built
            // here with literal title ids and this module's panel factory.
            inventoryBaseDataPanelDescriptor.ChildConfigurationPanelDescriptors.Add(AssetTypesPanel.GetDescriptor());

            inventoryBaseDataPanelDescriptor.ChildConfigurationPanelDescriptors.Add(
                new ConfigurationPanelDescriptor(
                    InventoryConfigurationPanelFactory.Instance,
                    "NetworkBaseDataConfigurationPanel",
                    2729,
                    Properties.Resources.Networks_16x16
                    ));

            inventoryBaseDataPanelDescriptor.ChildConfigurationPanelDescriptors.Add(
                new ConfigurationPanelDescriptor(
                    InventoryConfigurationPanelFactory.Instance,
                    "ProductTypeBaseDataPanel",
                    2730,
                    Properties.Resources.ProductTypes_16x16));

            inventoryBaseDataPanelDescriptor.ChildConfigurationPanelDescriptors.Add(
                new ConfigurationPanelDescriptor(
                    InventoryConfigurationPanelFactory.Instance,
                    "MasterItemBaseDataPanel",
                    2724,
                    Properties.Resources.MasterItems_16x16));
            
            inventoryBaseDataPanelDescriptor.ChildConfigurationPanelDescriptors.Add(
                InstalledFilesBaseDataPanel.GetDescriptor());

            inventoryBaseDataPanelDescriptor.ChildConfigurationPanelDescriptors.Add(
                InstalledProgramsBaseDataPanel.GetDescriptor());

            // The group is attached after its children, so the base data root receives it
            // complete.
            baseDataPanelDescriptor.ChildConfigurationPanelDescriptors.Add(inventoryBaseDataPanelDescriptor);
        }


        /// <summary>
        /// Registers the module commands.
        /// </summary>
        protected override void LoadCommands()
        {
            // Each command receives this module. EntityObject and AddCommonMenuItems later look
            // commands up by the names GetCurrentEntity and NewAsset, so those registrations have
            // to stay in place.
            this.Commands.Add(new NewAssetTypeCommand(this));
            this.Commands.Add(new ChangeAssetUserCommand(this));
            this.Commands.Add(new ChangeAssetLocationCommand(this));
            this.Commands.Add(new ChangeAssetDepartmentCommand(this));
            this.Commands.Add(new ChangeAssetTypeCommand(this));
            this.Commands.Add(new NewAssetCommand(this));
            this.Commands.Add(new OpenAssetCommand(this));
            this.Commands.Add(new DeleteAssetCommand(this));
            this.Commands.Add(new RetireAssetCommand(this));
            this.Commands.Add(new PrintAssetCommand(this));
            this.Commands.Add(new CopyAssetCommand(this));
            this.Commands.Add(new TakeRemoteControlCommand(this));
            this.Commands.Add(new MergeAuditDataCommand(this));
            this.Commands.Add(new AuditWorkstationsCommand(this));
            this.Commands.Add(new ToggleScheduledAuditEligibleCommand(this));
            this.Commands.Add(new ManageDiscoveredAssetsCommand(this));
            this.Commands.Add(new ManageBarcodeDevicesCommand(this));
            this.Commands.Add(new SearchAssetsCommand(this));
            this.Commands.Add(new GetAssetFromDataRowCommand(this));
            this.Commands.Add(new OpenAssetTypeCommand(this));
            this.Commands.Add(new EmailAssetUserCommand(this));
            this.Commands.Add(new NewAssetIncidentCommand(this));
            this.Commands.Add(new ShowAssetPreviewCommand(this));
            this.Commands.Add(new NewProductTypeCommand(this));
            this.Commands.Add(new OpenProductTypeCommand(this));
            this.Commands.Add(new OpenMasterItemCommand(this));
            this.Commands.Add(new NewMasterItemCommand(this));
            this.Commands.Add(new GetMasterItemIdsFromDataRowsCommand(this));
            this.Commands.Add(new SearchMasterItemsCommand(this));
            this.Commands.Add(new SaveAssetCommand(this));
            this.Commands.Add(new OpenLookupAssetCommand(this));
            this.Commands.Add(new GetAssetInfoFromDataRowCommand(this));
            this.Commands.Add(new GetAssetIdsFromDataRowsCommand(this));
            this.Commands.Add(new OpenInstalledProgramCommand(this));
            this.Commands.Add(new OpenInstalledFileCommand(this));
            this.Commands.Add(new OpenAssetsWithProgramCommand(this));
            this.Commands.Add(new OpenAssetsWithFileCommand(this));
            this.Commands.Add(new GetCurrentEntityCommand(this));
            // These network commands come from the administration add-in's namespace but are
            // registered on this module.
            this.Commands.Add(new BrariVan.Application.TechnicianClient.AddIn.Administration.NewNetworkCommand(this));
            this.Commands.Add(new BrariVan.Application.TechnicianClient.AddIn.Administration.OpenNetworkCommand(this));
            this.Commands.Add(new AssociateFileWithTitleCommand(this));
            this.Commands.Add(new AssociateProgramWithTitleCommand(this));
            this.Commands.Add(new RunAssetDiscoveryCommand(this));
            this.Commands.Add(new ConfigureDiscoveryCommand(this));
            this.Commands.Add(new PrintDiscoveredAssetsReportCommand(this));
            this.Commands.Add(new PrintBarcodedAssetsReportCommand(this));
            this.Commands.Add(new AuditAndMergeCommand(this));
            this.Commands.Add(new NewAssetByIdentifierCommand(this));
            this.Commands.Add(new PurgeAuditHistoryCommand(this));
        }

        /// <summary>
        /// Populates the add-on menu.
        /// </summary>
        /// <param name="commandBars">The menu bar collection object.</param>
        public override void AddCommonMenuItems( CommandBarCollection commandBars )             
        {
            // Casts the main menu entry to MainMenuBar and walks to File and then File.New. These
            // items must already exist in the collection passed in.
            MainMenuBar mainMenuBar = (MainMenuBar)commandBars[ CommandBarName.MainMenu ];
            MenuBarItem fileMenu = mainMenuBar[ "File" ];
            MenuBarItem newMenuItem = fileMenu[ "File.New" ];
            
            // Adds a New Asset item under File.New with the Ctrl+K shortcut. Clicks go to
            // InventoryMenu_NewAssetClicked.
            MenuBarItem newAssetMenuItem = 
                newMenuItem.Add( 
                    "File.New.Asset", 
                    InventoryMenuBarKeys.NewAssetId, 
                    Properties.Resources.asset_new );
            newAssetMenuItem.ShortcutKeys = Keys.Control | Keys.K;
            newAssetMenuItem.Click += new EventHandler<BrariVan.Application.Framework.AOM.ItemEventArgs>(InventoryMenu_NewAssetClicked);

            // Registers the menu item's observer with an observer built for the NewAsset command.
            ApplicationCommand assetCommand = this.Commands["NewAsset"];
            CommandObserver observer = new CommandObserver(assetCommand);
            observer.Add(newAssetMenuItem.CommandObserver);
            // The key combines the console identifier with the command name, so each console that
            // populates its menus gets its own command and observer entries.
            string key = FormatMenuCommandKey(commandBars.ConsoleIdentifier, "NewAsset");
            MenuItemsCommands.Add(key, assetCommand);
            MenuItemsCommandObservers.Add(key, observer);
        }

        void InventoryMenu_NewAssetClicked(object sender, EventArgs e)
        {
            // Rebuilds the key from the active console, so a click runs the command stored for
            // that console, passing a null argument.
            string key = FormatMenuCommandKey(TDE.ActiveApplicationConsole.Identifier, "NewAsset");
            MenuItemsCommands[key].Execute(null);
        }

        private void LoadEntitySearchItems()
        {
            // IsVisible comes from the ViewAsset authorization. Without it only the asset info
            // search item is added, and CreateExplorer returns null.
            IsVisible = TDE.Security.IsAuthorizedForExecution(InventorySecurableOperations.ViewAsset);
            if (IsVisible)
            {
                EntitySearchItems.Add( InventorySearchItems.CreateAssetSearchItem( this, true ) );
                EntitySearchItems.Add( InventorySearchItems.CreateTransferItemSearchItem( this, false ) );
                EntitySearchItems.Add( InventorySearchItems.CreateAssetInfoMultiSelectSearchItem( this, false ) );
                EntitySearchItems.Add( InventorySearchItems.CreateMasterItemsSearchItem( this, false ) );
            }
            
            // Added whatever the view rights, after the four items reserved for authorized users.
            EntitySearchItems.Add( InventorySearchItems.CreateAssetInfoSearchItem( this, false ) );
        }

        #region Editor Pages

        private void RegisterEditorPages( EditorPageLoadEventArgs e )
        {
            // Only the user dialog host gets the user assets page. The name check keeps repeated
            // page loads from registering the same page twice in the administration module's user
            // editor page registry.
            if (e.HostName == UserDialogHostName)
            {
                userAssetsPanel = userAssetsPanel ?? new UserAssetsPanel();
                if ( !AdministrationAddIn.Instance.AdministrationModule.UserEditorPageRegistry.Contains( this.userAssetsPanel.PageName ) )
                    AdministrationAddIn.Instance.AdministrationModule.UserEditorPageRegistry.Add( this.userAssetsPanel );
            }
        }

        #endregion Editor Pages

        /// <summary>
        /// Registers the module secureable operations.
        /// </summary>
        public override void RegisterSecureableOperations()
        {
            // Keeps the operations on the module and also registers the same collection with the
            // security service.
            this.SecureableOperations = InventorySecurableOperations.Instance.Operations;
            TDE.Security.RegisterSecurableOperations(InventorySecurableOperations.Instance.Operations);
        }

        /// <summary>
        /// Creates an instance of the inventory explorer.
        /// </summary>
        /// <returns>The instance of the inventory explorer.</returns>
        public override IExplorer CreateExplorer(CommandBarCollection commandBars)
        {
            // IsVisible is set during initialization by LoadEntitySearchItems, so a user without
            // view rights gets no explorer.
            if (!IsVisible)
                return null;

            return new InventoryExplorer( this, commandBars );
        }

        /// <summary>
        /// Creates the navigation bar item for this module.
        /// </summary>
        /// <returns>The navigation bar item.</returns>
        public override NavigationBarItem CreateNavigationBarItem()
        {
            return new NavigationBarItem( this, Properties.Resources.inventory_24x24 );
        }

        void Events_AssetChange(object sender, AssetChangeEventArgs e)
        {
            // Re-raises the add-in module's asset change notification with the original sender and
            // arguments. Nothing is raised when no one has subscribed.
            if (null != AssetChanged)
                AssetChanged(sender, e);
        }

        /// <summary>
        /// Disposes the module.
        /// </summary>
        protected override void DisposeCore()
        {
            // Removing with a newly created delegate works because delegate equality compares
            // target and method.
            InventoryAddIn.Instance.InventoryModule.Events.AssetChange -= new EventHandler<AssetChangeEventArgs>(Events_AssetChange);
            AdministrationAddIn.Instance.AdministrationModule.Events.AdministrationConsoleLoad -=
                new System.EventHandler<System.EventArgs>(Events_AdministrationConsoleLoad);
            AdministrationAddIn.Instance.AdministrationModule.Events.ConfigurationWizardLoad -=
                new System.EventHandler<System.EventArgs>(Events_ConfigurationWizardLoad);
            
            // Drops all external subscribers to AssetChanged.
            AssetChanged = null;

            // The service and events object are disposed only if they were created. Nulling them
            // lets the lazy getters create new ones if the module is used again.
            if (_service != null)
            {
                _service.Dispose();
                _service = null;
            }

            if (_moduleEvents != null)
            {
                _moduleEvents.Dispose();
                _moduleEvents = null;
            }

            // Going through the property creates the registry if it was never accessed, then
            // clears it.
            this.MasterItemEditorPageRegistry.Clear();
        }



        /// <summary>
        /// Notifies when assets are locked by other users
        /// </summary>
        /// <param name="dbSession">The open database session</param>
        /// <param name="asset">The assets that are locked by others</param>
        public void NotifyUserOfAssetsLockedByOtherUsers(DBSession dbSession, Asset asset)
        {
            // Wraps the single id in a collection and delegates to the collection overload.
            IdCollection assetIds = new IdCollection();
            assetIds.Add(asset.Id);
            NotifyUserOfAssetsLockedByOtherUsers(dbSession,assetIds);
        }
        
        /// <summary>
        /// Notifies when assets are locked by other users
        /// </summary>
        /// <param name="dbSession">The open database session</param>
        /// <param name="lockedByOthers">The assets that are locked by others</param>
        public void NotifyUserOfAssetsLockedByOtherUsers(DBSession dbSession, IdCollection lockedByOthers)
        {
            // Nothing happens for a null or empty collection. Otherwise one message per locked
            // asset is built and handed to a notification command.
            List<string> msges = new List<string>();
            // if asset locked by others
            if(lockedByOthers != null && lockedByOthers.Count > 0)
            {
                AssetInfoIdCollection assetInfoIds = new AssetInfoIdCollection();
                assetInfoIds.AddRange(lockedByOthers);
                // Asset infos are fetched through the cached service, using the session supplied
                // by the caller.
                AssetInfoCollection lockedAssetInfos = Service.GetAssetInfos(dbSession,assetInfoIds);
                
                // Label 727 sits between the asset name and the lock holder in a plain
                // concatenation with no added spaces. For example, name PC-01, label " is being
                // used by " and holder user1 give "PC-01 is being used by user1".
                string beingUsed = InventoryAddIn.Instance.Localizer.GetLabelLocalized(727);
               
                string msg;
                foreach(AssetInfo assetInfo in lockedAssetInfos)
                {
                    msg = assetInfo.Name + beingUsed + assetInfo.LockedBy;
                    msges.Add(msg);
                }
                // A new command instance is created per call rather than taken from the module's
                // command table, and it runs with a null argument.
                NotifyUserOfAssetsLockecByOtherUsersCommand notifyUserOfAssetsLockedByOtherUsersCommand = new BrariVan.Application.TechnicianClient.AddIn.Inventory.NotifyUserOfAssetsLockecByOtherUsersCommand();
                notifyUserOfAssetsLockedByOtherUsersCommand.AssetLockedByOthers = msges;
                notifyUserOfAssetsLockedByOtherUsersCommand.Execute(null);
            }

        }

        /// <summary>
        /// Checks to see if the user has the rights to delete a group of assets.
        /// </summary>
        /// <param name="dbSession">The open database session</param>
        /// <param name="assetIds">The Ids of the assets being checked.</param>
        /// <param name="assetsAllowedToDelete">The assets the user may delete.</param>
        /// <param name="assetsNotAllowedToDelete">The assets the user may not delete.</param>
        public void CheckDeleteRights(DBSession dbSession, IdCollection assetIds, out IdCollection assetsAllowedToDelete, out IdCollection assetsNotAllowedToDelete)
        {
            // Permissions for all ids come back in one call and are split by CanBeDeleted. Ids for
            // which no permission comes back appear in neither output.
            AssetPermissionCollection permissions = Service.GetAssetPermissions(dbSession, assetIds);
            IdCollection allowedIDs = new IdCollection();
            IdCollection notAllowedIDs = new IdCollection();

            foreach (AssetPermission permission in permissions)
            {
                if (permission.CanBeDeleted)
                    allowedIDs.Add(permission.Id);
                else
                    notAllowedIDs.Add(permission.Id);
            }

            // Both outputs are assigned whenever the method returns, as empty collections when no
            // permissions come back.
            assetsAllowedToDelete = allowedIDs;
            assetsNotAllowedToDelete = notAllowedIDs;
        }

        /// <summary>
        /// Checks to see if the user has the rights to edit a group of assets.
        /// </summary>
        /// <param name="dbSession">The open database session</param>
        /// <param name="assetIds">The Ids of the assets being checked.</param>
        /// <param name="assetsAllowedToEdit">The assets the user may edit.</param>
        /// <param name="assetsNotAllowedToEdit">The assets the user may not edit.</param>
        public void CheckEditRights(DBSession dbSession, IdCollection assetIds, out IdCollection assetsAllowedToEdit, out IdCollection assetsNotAllowedToEdit)
        {
            // Same split as CheckDeleteRights, but decided by CanBeModified.
            AssetPermissionCollection permissions = Service.GetAssetPermissions(dbSession, assetIds);

            IdCollection allowedIDs = new IdCollection();
            IdCollection notAllowedIDs = new IdCollection();

            foreach (AssetPermission permission in permissions)
            {
                if (permission.CanBeModified)
                    allowedIDs.Add(permission.Id);
                else
                    notAllowedIDs.Add(permission.Id);
            }

            assetsAllowedToEdit = allowedIDs;
            assetsNotAllowedToEdit = notAllowedIDs;
        }

        /// <summary>
        /// Open the given asset on a separate tab.
        /// </summary>
        /// <param name="assetId">The asset id.</param>
        public void OpenAsset(int assetId)
        {
            // If an editor for this asset id is already open, it is activated and nothing is
            // fetched or locked.
            IEditor retainedEditor = TDE.FindOpenedEditor(AssetDetailWindow.BuildIdentifier(assetId));
            if (retainedEditor != null)
            {
                retainedEditor.Activate();
                return;
            }

            // Timing covers retrieval and activation. It is logged and shown in the status bar
            // only when timing logging is enabled.
            Stopwatch swAssetRetrieval = new Stopwatch();
            // Fetched with lockAsset set to true, and through GetAsset, so the pending prefetch
            // retriever reference is cleared afterwards.
            Asset asset = GetAsset(assetId, true);
            // Wrapped as an entity with change type None and activated.
            AssetEntity assetEntity = new AssetEntity(asset, EditableObjectChangeType.None);

            assetEntity.Activate();
            swAssetRetrieval.Stop();

            if (Log.IsTimingLoggingEnabled)
            {
                string message = string.Format("Opened asset {0} by id", asset.Id);
                Log.Timing(swAssetRetrieval, message);
                TDE.ShowStatus(message + " in " + swAssetRetrieval.ElapsedSeconds() + " secs.");
            }
        }

        /// <summary>
        /// Open the given asset on a separate tab.
        /// </summary>
        /// <param name="asset">The asset.</param>
        public void OpenAsset(Asset asset)
        {
            // A null asset is ignored. Unlike the id overload, this one neither fetches nor locks,
            // and the caller's asset object is used as is.
            if (null == asset)
                return;

            IEditor retainedEditor = TDE.FindOpenedEditor(AssetDetailWindow.BuildIdentifier(asset.Id));
            if (null != retainedEditor)
            {
                retainedEditor.Activate();
                return;
            }

            Stopwatch swAssetRetrieval = new Stopwatch();
            AssetEntity newAssetEntity = new AssetEntity(asset, EditableObjectChangeType.None);
            newAssetEntity.Activate();
            swAssetRetrieval.Stop();

            if (Log.IsTimingLoggingEnabled)
            {
                // The "by reference" wording separates this path from the by-id path in the timing
                // log.
                string message = string.Format("Opened asset {0} by reference", asset.Id);
                Log.Timing(swAssetRetrieval, message);
                TDE.ShowStatus(message + " in " + swAssetRetrieval.ElapsedSeconds() + " secs.");
            }
        }

        /// <summary>
        /// Retrieves the asset from the server and clears the
        /// pending prefetch retriever afterwards.
        /// </summary>
        /// <param name="assetId">asset ID to retrieve</param>
        /// <param name="lockAsset">Indicates whether to lock asset or not.</param>
        /// <returns>The retrieved asset.</returns>
        private Asset GetAsset(int assetId, bool lockAsset)
        {
            // The finally block clears _assetRetriever whether retrieval succeeds or throws, so
            // the next PreFetchAsset call for any id starts a new retriever.
            try
            {
                return RetrieveAsset(assetId, lockAsset);
            }
            finally
            {
                _assetRetriever = null;
            }
        }
        
        /// <summary>
        /// This method retreives the asset from the server.
        /// </summary>
        /// <param name="assetId">Id of asset to retrieve.</param>
        /// <param name="lockAsset">Indicates whether to lock asset or not.</param>
        /// <returns>The retrieved asset.</returns>
        internal Asset RetrieveAsset(int assetId, bool lockAsset)
        {
            // Each retrieval opens its own session. Close in the finally block runs even when
            // Connect or GetAsset throws.
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session.Connect())
                {
                    Asset asset = Service.GetAsset(session, assetId, lockAsset);
                    // The asset is detached from the session before the session closes and is
                    // returned to the caller.
                    session.Detach(asset);
                    return asset;
                }
            }
            finally
            {
                session.Close();
            }
        }

        /// <summary>
        /// Unlock the the given asset while using a conneciton for the session provided
        /// Useage do not call .Connect and then .Unlock use .Unlock which is stand-alone code
        /// to unlock asset
        /// </summary>
        /// <param name="session">The opened session to the service maanger</param>
        /// <param name="asset">The asset being unlocked.</param>
        /// <returns>True if the asset is unlocked.</returns>
        internal bool Unlock(DBSession session, Asset asset)
        {
            // Uses the caller's session, which the caller connects and closes. The single-argument
            // overload wraps this call in its own session.
            return Service.UnlockAsset(session, asset);
        }

        /// <summary>
        /// Unlock the given asset.
        /// </summary>
        /// <param name="asset">The asset being unlocked.</param>
        /// <returns>True if the asset is unlocked.</returns>
        internal bool Unlock(Asset asset)
        {
            // Opens, connects and closes a dedicated session around the session overload. Close
            // runs even if unlocking throws.
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session.Connect())
                {
                    return Unlock(session, asset);
                }
            }
            finally
            {
                session.Close();
            }
        }

        /// <summary>
        /// Lock the given asset.
        /// </summary>
        /// <param name="asset">The asset being locked.</param>
        /// <returns>True if the asset is locked.</returns>
        internal bool Lock(Asset asset)
        {
            // Same session pattern as the single-argument Unlock, but around the locking overload.
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session.Connect())
                {
                    return Lock(session, asset);
                }
            }
            finally
            {
                session.Close();
            }
        }

        /// <summary>
        /// Lock the given asset using a database session provided.
        /// </summary>
        /// <param name="dbSession">The database seesion to use for locking.</param>
        /// <param name="asset">The asset being locked.</param>
        /// <returns>True if the asset is locked.</returns>
        internal bool Lock(DBSession dbSession, Asset asset)
        {
            // Delegates to the cached service on the given session and returns its result.
            return Service.LockAsset(dbSession, asset);
        }

        /// <summary>
        /// Resolves the object and property name into a string for usage when the
        /// custom command workflow uses a bound argument.
        /// </summary>
        /// <param name="obj">The object used in the argument binding.</param>
        /// <param name="propertyName">The name of the argument to bind with.</param>
        /// <returns>The resolved value, or null if it cannot be resolved.</returns>
        public override string ResolveCustomCommandArgumentBinding(object obj, string propertyName)
        {
            // Returns null for a non-Asset object or an empty property name. Only Users is
            // resolved, to the full name of the asset's user. Any other name, or an asset without
            // a user, yields null.
            Asset asset = obj as Asset;
            if (null == asset || string.IsNullOrEmpty(propertyName) )
                return null;

            string value = null;
            switch( propertyName )
            {
                case "Users":
                    if( null != asset.User )
                        value = asset.User.FullName;
                    break;
                default:
                    break;
            }
            return value;
        }

        /// <summary>
        /// Prompts the user to enter credentials if they haven't been entered
        /// </summary>
        public bool PromptToEnterCredentials()
        {
            // Checks only the Windows user name in the setup credentials configuration. The return
            // value says whether it was empty, not whether the user then entered credentials: both
            // Yes and No return true, and an existing user name returns false.
            if (ValueUtility.IsEmptyOrNullString(Business.Inventory.Inventory.ConfigurationManager.SetupCredentialsConfiguration.WinUsername))
            {
                DialogResult result = 
                    TDE.ShowDialog(
                        AdministrationAddIn.Instance.Localizer.GetLabelLocalized(
                            CredentialsNotEnteredText, 
                            DefaultCredentialsNotEnteredText), 
                        AdministrationAddIn.Instance.Localizer.GetLabelLocalized(
                            CredentialsNotEnteredTitle, 
                            DefaultCredentialsNotEnteredTitle), 
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                
                if (result == DialogResult.Yes)
                {
                    // On Yes the administration console opens at the credentials panel. If the
                    // command is missing or of another type, nothing opens, but true is still
                    // returned.
                    DisplayAdministrationConsole administrationConsoleCommand = AdministrationAddIn.Instance.AdministrationModule.Commands[
                       "DisplayAdministrationConsole"] as DisplayAdministrationConsole;

                    if (administrationConsoleCommand != null)
                    {
                        administrationConsoleCommand.PanelToOpenName = "SetupCredentialsConfigurationPanel";
                        administrationConsoleCommand.Execute(null);
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Create an image for the Asset by serializing the image to an Array of 
        /// bytes and create a file attachment.  Need to clean up any existing image.
        /// </summary>
        /// <param name="oldImageName">name of the old image</param>
        /// <param name="newImageName">name to use for this image</param>
        /// <param name="assetImage">The actual image</param>
        /// <param name="asset">The asset to which to attach the image.</param>
        public void PersistAssetImage(string oldImageName, string newImageName, Image assetImage, BrariVan.Core.BOM.Inventory.Asset asset)
        {
            // Uses a fresh service instance disposed at the end, separate from the cached Service.
            using (Business.Inventory.Inventory inventory = InventoryFactory.GetInstance(TDE.Credentials))
            {
                // if we have a previous image, delete it
                if (string.IsNullOrEmpty(oldImageName) == false)
                {
                    // The old attachment is deleted before the new one is encoded, so an exception
                    // later in this method leaves the asset without the previous image.
                    inventory.DeleteFileAttachment(asset, oldImageName);
                }

                byte[] newImageBytes;
                // save the new image
                using (MemoryStream operationStream = new MemoryStream())
                {
                    // The encoder is found by MIME type, with a single Quality parameter of 100
                    // passed as a byte.
                    ImageCodecInfo myImageCodecInfo = GetEncoderInfo(ImagePNGEncoder);
                    System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;

                    EncoderParameters myEncoderParameters = new EncoderParameters(1);
                    EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, (byte)100);

                    myEncoderParameters.Param[0] = myEncoderParameter;

                    assetImage.Save(
                        operationStream,
                        myImageCodecInfo, myEncoderParameters);

                    // ToArray copies the written bytes, which become the attachment content stored
                    // under newImageName.
                    newImageBytes = operationStream.ToArray();
                }

                inventory.CreateFileAttachment(newImageBytes, asset, newImageName);
            }
        }

        /// <summary>
        /// Find the proper encoder for the mime type passed
        /// </summary>
        /// <param name="mimeType">Mime type</param>
        /// <returns>ImageCodecInfo of the encoder</returns>
        static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            // Linear search over the installed encoders by exact, case-sensitive MIME string.
            // Returns the first match, or null when none matches.
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }


        /// <summary>
        /// Get the given asset's image by deserializing an array of bytes
        /// into an image..
        /// </summary>
        /// <param name="asset">Asset to retrieve the image for.</param>
        /// <returns>The actual image</returns>
        public Image GetAssetImage(BrariVan.Core.BOM.Inventory.Asset asset)
        {
            // make sure the asset actually has an image file
            if (asset.FileAttachments.Count == 0)
                return null;

            // The image is read from the first file attachment, looked up by that attachment's
            // name, using a short-lived service instance.
            using (Business.Inventory.Inventory inventory = InventoryFactory.GetInstance(TDE.Credentials))
            {
                byte[] extantImageBytes = inventory.GetFileAttachment(asset, asset.FileAttachments[0].Name);
                // The stream is left open for the lifetime of the image, because GDI+ images loaded
                // from a stream may need that stream to stay open when drawn or saved.
                MemoryStream ms = new MemoryStream(extantImageBytes, 0, extantImageBytes.Length);
                // The second argument asks GDI+ to apply color management information embedded in
                // the image data.
                return Image.FromStream(ms, true);
            }
        }
        

        /// <summary>
        /// Deletes one named attachment through a short-lived service instance. Unlike
        /// GetAssetImage, it does not check the attachment count first.
        /// </summary>
        public void DeleteAssetImage(BrariVan.Core.BOM.Inventory.Asset asset, string imageName)
        {
            using (Business.Inventory.Inventory inventory = InventoryFactory.GetInstance(TDE.Credentials))
            {
                inventory.DeleteFileAttachment(asset, imageName);
            }
        }
        

        #region Asset Caching
        /// <summary>
        /// Only one prefetch is tracked. Starting a new prefetch replaces the reference, and
        /// GetAsset clears it after any open by id.
        /// </summary>
        private AssetRetriever _assetRetriever;
        /// <summary>
        /// Handles returned by the most recent StartThread call.
        /// </summary>
        private WaitHandle[] _retrieverWaitHandle = null;

        /// <summary>
        /// Option to prefetch the asset into the cache.
        /// </summary>
        /// <param name="assetId">Asset Id to prefetch.</param>
        /// <returns>List of handles for wait operations.</returns>
        public WaitHandle[] PreFetchAsset(int assetId)
        {
            // A new retriever is skipped only while one exists and it targets the same id or the
            // asset's editor is already open. With no current retriever, a thread starts even if
            // the editor is open.
            if (_assetRetriever != null)
            {
                if (_assetRetriever.AssetId == assetId ||
                    TDE.FindOpenedEditor(AssetDetailWindow.BuildIdentifier(assetId)) != null)
                {
                    return null; //no point in having another retriever working on the same file
                }
            }

            // The retriever runs on a below-normal-priority thread named Asset Retriever, marked
            // as a background thread.
            _assetRetriever = new AssetRetriever(this, assetId, false);
            ThreadWorker retrieverThreadWorker = new ThreadWorker("Asset Retriever", _assetRetriever);
            retrieverThreadWorker.Priority = ThreadPriority.BelowNormal;
            retrieverThreadWorker.IsBackgroundThread = true;
            // The returned handles let callers wait for the prefetch. Null is returned when no new
            // retriever was started.
            _retrieverWaitHandle = retrieverThreadWorker.StartThread();

            return _retrieverWaitHandle;
        }
        
        #endregion
      
        /// <summary>
        /// Get Report key from the config based on the name and type to allow
        /// calling just the document report.  Null is returned if 
        /// the report key is not found.
        /// </summary>
        /// <param name="assetTypeInfo">asset info to retrieve name from</param>
        /// <returns>the report key string</returns>
        public static string GetReportKeyFromAssetType(BrariVan.Core.BOM.Inventory.AssetTypeInfo assetTypeInfo)
        {
            // Looks up the asset type name among the parameters of the preview map section and
            // reads its reportKey attribute, falling back to the Default parameter. Example: a
            // type named Laptop with no entry, plus a Default entry whose key is K, returns K.
            // With neither entry, null is returned.
            string reportKey = null;
            
            ConfigurationSection section = 
                     InventoryAddIn.Instance.Configuration.GetSubsection(InventoryModule.AssetPreviewToAssetTypeMapSectionName);

            // A missing section throws instead of returning null. Null is returned only when the
            // section exists but neither lookup yields a key.
            if (section == null)
                ThrowInvalidReportsConfigurationException();

            ConfigurationParametersDictionary previewParameters = section.GetParameters();
            // Whether names match follows the parameter dictionary's own key comparison.
            if (previewParameters.ContainsKey(assetTypeInfo.Name))
                reportKey = previewParameters[assetTypeInfo.Name].GetAttributeValue(ReportKeyConfigurationAttributeName);
               
            
            // The fallback also applies when the type's entry exists but its reportKey attribute
            // yields null.
            if (reportKey == null && previewParameters.ContainsKey(DefaultAssetTypeParameterName))
                reportKey = previewParameters[DefaultAssetTypeParameterName].GetAttributeValue(ReportKeyConfigurationAttributeName);

            return reportKey;
        }


        private static void ThrowInvalidReportsConfigurationException()
        {
            // Throws with the invalid configuration value error code. GetReportKeyFromAssetType
            // calls it when the preview map section is absent.
            throw new InventoryAddInException(ErrorCode.InvalidConfigurationValue);
        }
       
    }
}
