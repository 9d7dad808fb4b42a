/*
 * Maps configuration-panel descriptors to concrete panel instances for the inventory add-in's part
 * of the configuration tree. GetPanel switches on the descriptor's PanelName and either constructs
 * a panel directly or calls one of the private Create helpers. Landing helpers build a
 * LandingConfigurationPanel from the descriptor's name, title, small icon and child descriptors,
 * plus a localized heading and a large icon. Base-data helpers wire a ViewDefinition, module
 * commands and a DeleteBaseDataCommand into a BaseDataConfigurationPanel. Deletions reported by
 * those commands come back through BaseDataDeletedHandler, which raises the matching module change
 * event.
 */
using System;

using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Callers reach the factory only through Instance, because the constructor is private.
    /// </summary>
    public class InventoryConfigurationPanelFactory : ConfigurationPanelFactory
    {
        #region Singleton Pattern
        /// <summary>
        /// Starts null and holds the one factory created by the Instance getter; nothing else
        /// writes it.
        /// </summary>
        private static InventoryConfigurationPanelFactory _instance;

        private InventoryConfigurationPanelFactory()
        {
        }

        internal static InventoryConfigurationPanelFactory Instance
        {
            get
            {
                // Lazy creation: the first read builds the factory and stores it in _instance, and
                // later reads return that same object.
                return _instance ?? (_instance = new InventoryConfigurationPanelFactory());
            }
        }
        #endregion

        /// <summary>
        /// Every call builds a new panel object; nothing is cached, so asking twice for the same
        /// descriptor yields two separate panels. A null descriptor fails with a
        /// NullReferenceException when PanelName is read, before any panel is built.
        /// </summary>
        public override IConfigurationPanel GetPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // The null start value never reaches the caller, because each case either assigns a
            // constructed panel or the default case throws.
            IConfigurationPanel configurationPanel = null;

            // String switches in C# compare ordinally and case-sensitively, so a PanelName must
            // match a case label exactly, with no trimming or case folding. A null PanelName
            // matches no label and falls to the default case.
            switch (configurationPanelDescriptor.PanelName)
            {
                // Cases that pass the descriptor on to a helper need its title, small icon and
                // child descriptors. The cases that call a parameterless constructor ignore
                // everything in the descriptor except the name used to pick them.
                case "InventoryLandingConfigurationPanel":
                    configurationPanel = CreateInventoryLandingConfigurationPanel(configurationPanelDescriptor);
                    break;
                case "NetworkDiscoveryLandingConfigurationPanel":
                    configurationPanel = CreateNetworkDiscoveryLandingConfigurationPanel(configurationPanelDescriptor);
                    break;
                case "AuditingLandingConfigurationPanel":
                    configurationPanel = CreateAuditingLandingConfigurationPanel(configurationPanelDescriptor);
                    break;
                case "MergingLandingConfigurationPanel":
                    configurationPanel = CreateMergingLandingConfigurationPanel(configurationPanelDescriptor);
                    break;
                case "NetworkDomainsConfigurationPanel":
                    configurationPanel = new NetworkDomainConfigurationPanel();
                    break;
                case "IPAddressesAndSNMPOptionsConfigurationPanel":
                    configurationPanel = new IpAddressSnmpConfigurationPanel();
                    break;
                case "OrganizationalUnitsConfigurationPanel":
                    configurationPanel = new OrganizationalUnitsConfigurationPanel();
                    break;
                case "AutomatedScheduleConfigurationPanel":
                    configurationPanel = new ScheduleConfigurationPanel();
                    break;
                case "AuditExecutionConfigurationPanel":
                    configurationPanel = new AuditExecutionConfigurationPanel();
                    break;
                case "UserInteractionConfigurationPanel":
                    configurationPanel = new UserInteractionConfigurationPanel();
                    break;
                case "ExecutionDatesConfigurationPanel":
                    configurationPanel = new ExecutionDatesConfigurationPanel();
                    break;
                case "AuditQueueConfigurationPanel":
                    configurationPanel = new AuditQueueConfigurationPanel();
                    break;
                case "ScanCriteriaConfigurationPanel":
                    configurationPanel = new ScanCriteriaConfigurationPanel();
                    break;
                case "MacintoshSettingsLandingConfigurationPanel":
                    configurationPanel = CreateMacintoshSettingsLandingConfigurationPanel(configurationPanelDescriptor);
                    break;
                // Here and in the next two cases the case label and the constructed type name
                // differ, so searching for one will not find the other.
                case "InstallPackagesConfigurationPanel":
                    configurationPanel = new InstallPackagesMacAuditConfigurationPanel();
                    break;
                case "MacAuditCommunicationSettingsPanel":
                    configurationPanel = new MacAuditCommunicationSettingsPanel();
                    break;
                case "ScanCriteriaMacAuditConfigurationPanel":
                    configurationPanel = new AuditScanCriteriaForMACConfigurationPanel();
                    break;
                case "FileCapturesConfigurationPanel":
                    configurationPanel = new FileCapturesConfigurationPanel();
                    break;
                case "SetupCredentialsConfigurationPanel":
                    configurationPanel = new SetupCredentialsConfigurationPanel();
                    break;
                case "MergePerformanceConfigurationPanel":
                    configurationPanel = new MergePerformanceConfigurationPanel();
                    break;
                case "AssetPrintOutputConfigurationPanel":
                    configurationPanel = new AssetPrintOutputConfigurationPanel();
                    break;
                case "AuditSchedulingConfigurationPanel":
                    configurationPanel = new AuditSchedulingConfigurationPanel();
                    break;
                case "InventoryBaseDataPanel":
                    configurationPanel = CreateInventoryBaseDataPanel(configurationPanelDescriptor);
                    break;
                case "AssetTypesPanel":
                    configurationPanel = new AssetTypesPanel();
                    break;
                case "NetworkBaseDataConfigurationPanel":
                    configurationPanel = CreateNetworkBaseDataConfigurationPanel(configurationPanelDescriptor);
                    break;
                case "ProductTypeBaseDataPanel":
                    configurationPanel = CreateProductTypeBaseDataPanel(configurationPanelDescriptor);
                    break;
                case "MasterItemBaseDataPanel":
                    configurationPanel = CreateMasterItemBaseDataPanel(configurationPanelDescriptor);
                    break;
                case "InstalledFilesBaseDataPanel":
                    configurationPanel = new InstalledFilesBaseDataPanel();
                    break;
                case "InstalledProgramsBaseDataPanel":
                    configurationPanel = new InstalledProgramsBaseDataPanel();
                    break;
                // The label here is InventoryAutoLogPanel, but the panel created is
                // InventoryAutoLogAdminConsolePanel.
                case "InventoryAutoLogPanel":
                    configurationPanel = new InventoryAutoLogAdminConsolePanel();
                    break;
                case "AssetMonitorPanel":
                    configurationPanel = CreateAssetMonitorPanel(configurationPanelDescriptor);
                    break;
                case "AssetMonitorAutomatedSchedulePanel":
                    configurationPanel = new AssetMonitorAutomatedSchedulePanel();
                    break;
                default:
                    // Any name not listed above ends up here. For example,
                    // "inventoryLandingConfigurationPanel", which differs only in its first
                    // letter's case, throws with "Unknown panel name:
                    // inventoryLandingConfigurationPanel". A null name gives the message "Unknown
                    // panel name: " followed by nothing.
                    throw new NotSupportedException("Unknown panel name: " + configurationPanelDescriptor.PanelName);
            }

            // Only reached after a case assigned a newly constructed panel, so the result is never
            // null.
            return configurationPanel;
        }

        /// <summary>
        /// Each landing helper fills the same eight LandingConfigurationPanel arguments. They
        /// differ only in the third, numeric argument, the localization tag for the heading and the
        /// large icon. Name, title, small icon and child descriptors always come from the
        /// descriptor.
        /// </summary>
        private static IConfigurationPanel CreateInventoryLandingConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // The large icon is a resource converted with ToBitmap, while the small icon is taken
            // unchanged from the descriptor.
            return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName,
                                                 configurationPanelDescriptor.Title,
                                                 -1,
                                                 InventoryAddIn.Instance.Localizer.GetLabelLocalized(LocalizationTag.Inventory),
                                                 InventoryAddIn.Instance.Localizer.GetLabelLocalized(LocalizationTag.Description),
                                                 Resources.InventoryConfig48.ToBitmap(),
                                                 configurationPanelDescriptor.SmallIcon,
                                                 configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }

        /// <summary>
        /// Unlike the inventory landing helper, this one passes 1015 rather than -1 as the numeric
        /// argument. Its icon resource is passed directly, without a ToBitmap conversion.
        /// </summary>
        private static IConfigurationPanel CreateNetworkDiscoveryLandingConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName,
                                                 configurationPanelDescriptor.Title,
                                                 1015,
                                                 InventoryAddIn.Instance.Localizer.GetLabelLocalized(LocalizationTag.Network_Discovery),
                                                 InventoryAddIn.Instance.Localizer.GetLabelLocalized(LocalizationTag.Description),
                                                 Resources.configurediscovery_48,
                                                 configurationPanelDescriptor.SmallIcon,
                                                 configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }

        /// <summary>
        /// Same shape as the inventory landing helper, including the -1 numeric argument. Only the
        /// heading tag and the converted icon resource differ.
        /// </summary>
        private static IConfigurationPanel CreateAuditingLandingConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName,
                                                 configurationPanelDescriptor.Title,
                                                 -1,
                                                 InventoryAddIn.Instance.Localizer.GetLabelLocalized(LocalizationTag.Auditing_Configuration),
                                                 InventoryAddIn.Instance.Localizer.GetLabelLocalized(LocalizationTag.Description),
                                                 Resources._31___asset_audit.ToBitmap(),
                                                 configurationPanelDescriptor.SmallIcon,
                                                 configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }

        /// <summary>
        /// Passes 1027 as the numeric argument and converts its icon resource with ToBitmap.
        /// </summary>
        private static IConfigurationPanel CreateMergingLandingConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName,
                                                 configurationPanelDescriptor.Title,
                                                 1027,
                                                 InventoryAddIn.Instance.Localizer.GetLabelLocalized(LocalizationTag.Merging_Audit_Data),
                                                 InventoryAddIn.Instance.Localizer.GetLabelLocalized(LocalizationTag.Description),
                                                 Resources.audit_merge_audit_data_48.ToBitmap(),
                                                 configurationPanelDescriptor.SmallIcon,
                                                 configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }

        /// <summary>
        /// Passes 1020 as the numeric argument and hands its icon resource over directly, with no
        /// ToBitmap call.
        /// </summary>
        private static IConfigurationPanel CreateMacintoshSettingsLandingConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName,
                                                 configurationPanelDescriptor.Title,
                                                 1020,
                                                 InventoryAddIn.Instance.Localizer.GetLabelLocalized(LocalizationTag.Macintosh_Settings),
                                                 InventoryAddIn.Instance.Localizer.GetLabelLocalized(LocalizationTag.Description),
                                                 Resources.MacSettings_48x48,
                                                 configurationPanelDescriptor.SmallIcon,
                                                 configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }

        /// <summary>
        /// The arguments match CreateInventoryLandingConfigurationPanel apart from the heading tag.
        /// That includes the -1 numeric argument and the same InventoryConfig48 icon, so the two
        /// landing pages show the same large icon.
        /// </summary>
        private IConfigurationPanel CreateInventoryBaseDataPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName,
                                                 configurationPanelDescriptor.Title,
                                                 -1,
                                                 InventoryAddIn.Instance.Localizer.GetLabelLocalized(LocalizationTag.Inventory_Base_Data),
                                                 InventoryAddIn.Instance.Localizer.GetLabelLocalized(LocalizationTag.Description),
                                                 Resources.InventoryConfig48.ToBitmap(),
                                                 configurationPanelDescriptor.SmallIcon,
                                                 configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }

        /// <summary>
        /// The network grid is built over the NETWORK table with ID as the key column name.
        /// Creating, opening and deleting rows go through commands taken from the inventory module,
        /// while the heading comes from the administration add-in's localizer.
        /// </summary>
        private IConfigurationPanel CreateNetworkBaseDataConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // Setup View Definition
            ViewDefinition viewDefinition = new ViewDefinition();
            // The table name is a plain string, so a typo shows up only when the grid is loaded,
            // not at compile time.
            viewDefinition.TableName = "NETWORK";
            // Of the three base-data grids, only the network one lists ID as a hidden field.
            viewDefinition.HiddenFields.Add(new FieldObject("ID"));
			// Setup Delete Command
            DeleteBaseDataCommand command = new DeleteBaseDataCommand(
                InventoryAddIn.Instance.InventoryModule,
                typeof(BrariVan.Business.Administration.AdministrationFactory),
                "GetNetwork",
                "DeleteNetwork");
            // Each call creates a fresh delete command and subscribes BaseDataDeletedHandler to
            // it. Each network panel therefore has its own command and its own subscription to
            // this factory.
            command.BaseDataDeleted += new EventHandler<BaseDataDeleteEventArgs>(BaseDataDeletedHandler);

            // Create the panel
            return new BaseDataConfigurationPanel(configurationPanelDescriptor.PanelName,
                                      configurationPanelDescriptor.Title,
                                      AdministrationAddIn.Instance.Localizer.GetLabelLocalized(LocalizationTag.Networks),
                                      viewDefinition,
                                      (CreateEntityCommand)InventoryAddIn.Instance.InventoryModule.Commands["NewNetwork"],
                                      (OpenLookupTableEntityCommand)InventoryAddIn.Instance.InventoryModule.Commands["OpenNetwork"],
                                      command,
                                      "ID",
                                      Resources.Networks_48x48,
                                      configurationPanelDescriptor.SmallIcon,
                                      1077)
            {ViewKey = "BaseDataGrid.Network"};
        }

        /// <summary>
        /// The product-type grid follows the same pattern as the network one, over the PRODTYPE
        /// table with ID as the key column name. Its delete command is bound to InventoryFactory,
        /// and it uses the Localizer indexer instead of GetLabelLocalized for its heading.
        /// </summary>
        private IConfigurationPanel CreateProductTypeBaseDataPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // Setup View Definition
            var viewDefinition = new ViewDefinition
            {
                TableName = "PRODTYPE"
            };

            // Setup Delete Command
            var command = new DeleteBaseDataCommand(
                InventoryAddIn.Instance.InventoryModule,
                typeof(BrariVan.Business.Inventory.InventoryFactory),
                "GetProductType",
                "DeleteProductType");
            // When this command reports a deleted ProductType, BaseDataDeletedHandler raises the
            // inventory module's ProductTypeChanged event with the Deleted change type.
            command.BaseDataDeleted += new EventHandler<BaseDataDeleteEventArgs>(BaseDataDeletedHandler);

            // Create the panel
            return new BaseDataConfigurationPanel(configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                AdministrationAddIn.Instance.Localizer[LocalizationTag.Product_Types],
                viewDefinition,
                (CreateEntityCommand)InventoryAddIn.Instance.InventoryModule.Commands["NewProductType"],
                (OpenLookupTableEntityCommand)InventoryAddIn.Instance.InventoryModule.Commands["OpenProductType"],
                command,
                "ID",
                Resources.ProductTypes_48x48,
                configurationPanelDescriptor.SmallIcon,
                1079) { ViewKey = "BaseDataGrid.ProductType" };
        }

        /// <summary>
        /// The master-item grid reads the PRODUCT table and, unlike the other two grids, uses
        /// PRODUCT_ID as its key column name. Its commands are looked up as "NewMasterItemCommand"
        /// and "OpenMasterItem", names that do not follow the New/Open pattern of the other two
        /// exactly.
        /// </summary>
        private IConfigurationPanel CreateMasterItemBaseDataPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // Setup View Definition
            var viewDefinition = new ViewDefinition
            {
                TableName = "PRODUCT"
            };

            // Setup Delete Command
            var command = new DeleteBaseDataCommand(
                InventoryAddIn.Instance.InventoryModule,
                typeof(BrariVan.Business.Inventory.InventoryFactory),
                "GetProduct",
                "DeleteProduct");
            // Deleted products reach BaseDataDeletedHandler as well. That handler tests only for
            // ProductType and Network, so deleting a product raises no change event.
            command.BaseDataDeleted += new EventHandler<BaseDataDeleteEventArgs>(BaseDataDeletedHandler);

            // Create the panel
            return new BaseDataConfigurationPanel(configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                AdministrationAddIn.Instance.Localizer[LocalizationTag.Products],
                viewDefinition,
                (CreateEntityCommand)InventoryAddIn.Instance.InventoryModule.Commands["NewMasterItemCommand"],
                (OpenLookupTableEntityCommand)InventoryAddIn.Instance.InventoryModule.Commands["OpenMasterItem"],
                command,
                "PRODUCT_ID",
                Resources.MasterItems_48x48,
                configurationPanelDescriptor.SmallIcon,
                1080) { ViewKey = "BaseDataGrid.MasterItem" };
        }

        /// <summary>
        /// Unlike the other landing helpers, this one uses the AssetMonitorDescription tag for its
        /// description rather than the shared Description tag, and passes 1195 as the numeric
        /// argument.
        /// </summary>
        private static IConfigurationPanel CreateAssetMonitorPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // The localizer is read once into a local and used for both labels.
            var inventoryLocalizer = InventoryAddIn.Instance.Localizer;

            return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName,
                                                 configurationPanelDescriptor.Title,
                                                 1195,
                                                 inventoryLocalizer.GetLabelLocalized(LocalizationTag.AssetMonitor),
                                                 inventoryLocalizer.GetLabelLocalized(LocalizationTag.AssetMonitorDescription),
                                                 Resources.AssetMonitor_48x48,
                                                 configurationPanelDescriptor.SmallIcon,
                                                 configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }

        /// <summary>
        /// Events sinked for the delete commands.
        /// </summary>
        /// <param name="sender">Sender of the event - The delete command.</param>
        /// <param name="e">Delete event args - holds the deleted entity.</param>
        private void BaseDataDeletedHandler(object sender, BaseDataDeleteEventArgs e)
        {
            // The two type tests are independent ifs, not else-if. An entity of neither type
            // raises no event, and only the event matching the entity's type is raised.
            if (e.Entity is BrariVan.Core.BOM.Inventory.ProductType)
            {
                // Fire events
                InventoryAddIn.Instance.InventoryModule.Events.ProductTypeChanged(sender, new ProductTypeChangeEventArgs(e.Entity as BrariVan.Core.BOM.Inventory.ProductType, BrariVan.Application.Framework.AOM.EditableObjectChangeType.Deleted));
            }
            // Network deletions are reported on the administration module's events, not the
            // inventory module's. This matches the network grid's use of AdministrationFactory and
            // the administration localizer.
            if (e.Entity is BrariVan.Core.BOM.Administration.Network)
            {
                // Fire events
                AdministrationAddIn.Instance.AdministrationModule.Events.NetworkChanged(sender, new NetworkChangeEventArgs(e.Entity as BrariVan.Core.BOM.Administration.Network, BrariVan.Application.Framework.AOM.EditableObjectChangeType.Deleted));
            }
        }
    }
}
