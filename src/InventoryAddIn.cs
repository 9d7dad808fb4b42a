/*
 * Registers the Inventory add-in with the application framework, reads its configuration when the
 * framework initializes it, and creates its InventoryModule when modules are loaded.
 * InitializeCore runs ProcessConfigurationOptions, which sets the grouping size, employee id
 * width, asset type, tabs and search column widths from Configuration. Unparsable values fall back
 * to defaults with a logged warning. The static Instance finds the add-in in TDE.AddIns by Key and
 * caches it. RequestAssetMonitorCycle is a static helper that asks service management to start an
 * asset monitor cycle and logs failures instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Localization;
using BrariVan.Core.ServiceManagement;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Inventory AddIn
    /// </summary>
    public sealed class InventoryAddIn : ApplicationAddIn
    {

        #region Constructor

        public InventoryAddIn() : base()
        {
        }

        #endregion

        #region Properties
        /// <summary>
        /// Hides the base member. Reading it before LoadModules has stored the module throws
        /// InventoryAddInException with ModuleNotInitialized rather than returning null.
        /// </summary>
        public new InventoryModule InventoryModule
        {
            get
            {
                if(null != _inventoryModule)
                {
                    return _inventoryModule;
                }
                else
                {
                    throw new InventoryAddInException(
                        AddInErrorCode.ModuleNotInitialized, new object[] { "Inventory" });
                }
            }
        }

        /// <summary>
        /// Looked up lazily from TDE.AddIns by Key; the as cast gives null if the registered object
        /// is not an InventoryAddIn. A null result is not cached, so the lookup repeats on each
        /// read until it succeeds.
        /// </summary>
        public new static InventoryAddIn Instance
        {
            get
            {
                if(null == _inventoryAddIn)
                {
                    _inventoryAddIn = TDE.AddIns[Key] as InventoryAddIn;
                }

                return _inventoryAddIn;
            }
        }

        /// <summary>
        /// Get/set the value for NewAssetByIdentifierAssetType configuration parameter.
        /// </summary>
        public int NewAssetByIdentifierAssetType
        {
            get
            {
                return _newAssetByIdentifierAssetType;
            }
            set
            {
                _newAssetByIdentifierAssetType = value;
            }
        }

        /// <summary>
        /// Get/set the value for DeleteAssetsGroupingSize configuration parameter.
        /// </summary>
        public int DeleteAssetsGroupingSize
        {
            get
            {
                return _deleteAssetsGroupingSize;
            }
            set
            {
                _deleteAssetsGroupingSize = value;
            }
        }

        /// <summary>
        /// Get/set the value for UserEmployeeIdWidth configuration parameter.
        /// If a value is not found, the default value 9 will be used.
        /// </summary>
        public int UserEmployeeIdWidth
        {
            get
            {
                return _userEmployeeIdWidth;
            }
            set
            {
                _userEmployeeIdWidth = value;
            }
        }

        /// <summary>
        /// The backing field has no initializer, so this stays null until
        /// ProcessConfigurationOptions assigns it during initialization.
        /// </summary>
        public AvailableTabs AvailableTabs
        {
            get
            {
                return _availableTabs;
            }
            private set
            {
                _availableTabs = value;
            }
        }

        /// <summary>
        /// Returns the single dictionary created with the add-in, so every caller shares it and can
        /// change its entries.
        /// </summary>
        public Dictionary<string, int> SearchDialogColumnsWidth
        {
            get { return _searchDialogColumnsWidth; }
        }

        #endregion

        /// <summary>
        /// AddIn key, required for registration in 
        /// <see cref="BrariVan.Application.Framework.AOM.TDE"/> class.
        /// </summary>
        public static readonly string Key = typeof(InventoryAddIn).FullName;
        private const string DeleteAssetsGroupingSizeConfigParam = "DeleteAssetsGroupingSize";
        private const string UserEmployeeIdWidthConfigParam = "UserEmployeeIdWidth";

        #region Override members
        /// <summary>
        /// Localized name of the add-in, displayed to user.
        /// </summary>
        public override int NameMetadataId
        {
            get { return NameMetadataIdValue; }
        }
        private const int NameMetadataIdValue = 1360;

        protected override void InitializeCore()
        {
            // Until this runs, every configuration-derived property still holds its field
            // initializer value.
            ProcessConfigurationOptions();
        }

        public override void LoadModules()
        {
            // The module is built with this add-in and passed through AddModule. The returned
            // object is cast back and stored, which is what makes InventoryModule readable.
            _inventoryModule =
                (InventoryModule)AddModule(new InventoryModule(this));
        }

        #endregion

        /// <summary>
        /// For the grouping size and the employee id width, a missing or empty value leaves the
        /// field unchanged, so a value set earlier through the setter survives. A parsable value
        /// replaces the field.
        /// </summary>
        private void ProcessConfigurationOptions()
        {
            // process the DeleteAssetsGroupingSize configuration parameter
            // if not found, the default value will be used.
            string deleteAssetsGroupingSize =
                Configuration.GetStringParameterValue(DeleteAssetsGroupingSizeConfigParam);

            if (ValueUtility.IsNotEmptyOrNullString(deleteAssetsGroupingSize))
            {
                try
                {
                    // int.Parse throws both on text such as "abc" and on values outside the int
                    // range such as "3000000000". The catch covers both cases, so either one gives
                    // 50.
                    _deleteAssetsGroupingSize = int.Parse(deleteAssetsGroupingSize);
                }
                catch
                {
                    _deleteAssetsGroupingSize = DeleteAssetsGroupingSizeDefault;
                    Log.Warn("Could not parse value for DeleteAssetsGroupingSize configuration parameter. " +
                        "Value found: " + deleteAssetsGroupingSize);
                }
            }

            // process the UserEmployeeIdWidth configuration parameter
            // if not found, the default value will be used.
            string userEmployeeIdWidth =
                Configuration.GetStringParameterValue(UserEmployeeIdWidthConfigParam);

            if (ValueUtility.IsNotEmptyOrNullString(userEmployeeIdWidth))
            {
                try
                {
                    // Same handling as the grouping size: "12" yields 12, while "twelve" falls
                    // back to 9 and is logged.
                    _userEmployeeIdWidth = int.Parse(userEmployeeIdWidth);
                }
                catch
                {
                    _userEmployeeIdWidth = UserEmployeeIdWidthDefault;
                    Log.Warn("Could not parse value for UserEmployeeIdWidth configuration parameter. " +
                        "Value found: " + userEmployeeIdWidth);
                }
            }

            // process the NewAssetByIdentifierAssetType configuration parameter
            const string newAssetByIdentifierAssetTypeConfigParam = @"NewAssetByIdentifierAssetType";
            string newAssetByIdentifierAssetType = 
                Configuration.GetStringParameterValue(newAssetByIdentifierAssetTypeConfigParam);

            const int newAssetByIdentifierAssetTypeDefault = 7;
            // Reset to 7 before parsing: without this reset an absent value would keep whatever
            // was set earlier through the setter.
            _newAssetByIdentifierAssetType = newAssetByIdentifierAssetTypeDefault;

            if (ValueUtility.IsNotEmptyOrNullString(newAssetByIdentifierAssetType))
            {
                // Parsed into a local, so an unparsable value such as "abc" keeps the default of 7.
                int parsedAssetType;
                // TryParse reports overflow the same way as bad text, so "3000000000" also keeps 7
                // and logs a warning.
                if (int.TryParse(newAssetByIdentifierAssetType, out parsedAssetType))
                {
                    _newAssetByIdentifierAssetType = parsedAssetType;
                }
                else
                {
                    Log.Warn(string.Format(
                        "Could not parse value for NewAssetByIdentifierAssetType configuration parameter. Value found: {0}",
                        newAssetByIdentifierAssetType));
                }
            }

            // Tabs are replaced on every call. InventorySearchItems loads the column widths from
            // the same Configuration.
            AvailableTabs = AvailableTabs.LoadFromConfiguration(Configuration);
            InventorySearchItems.LoadColumnsWidthFromConfiguration(Configuration);
        }

        protected override void DisposeCore()
        {
        }

        /// <summary>
        /// Static, so it needs no add-in instance; it connects with TDE.Credentials.
        /// </summary>
        public static void RequestAssetMonitorCycle()
        {
            // The wait cursor is disposed once the request ends, whether it succeeded, returned a
            // non-success status or threw.
            using (WaitCursor cursor = new WaitCursor())
            {
                try
                {
                    // The service management object is disposed as soon as the begin request
                    // returns.
                    using (ServiceManagement serviceManagement = 
                        ServiceManagementFactory.GetInstance(TDE.Credentials))
                    {
                        MonitorCycleBeginStatus status =
                            serviceManagement.BeginMonitoringCycle(ServicesNames.AssetMonitor);
                            
                        // A non-success status is only logged as a forced warning; the caller gets
                        // no signal that the cycle did not start.
                        if(status != MonitorCycleBeginStatus.Success)
                        {
                            Log.WarnForce("AssetMonitor cycle was requested but failed to start. Reason: {0}", status);
                        }
                    }
                }
                catch(Exception exception)
                {
                    // An exception from obtaining the service or starting the cycle is swallowed
                    // after logging.
                    Log.WarnForce(exception, "AssetMonitor cycle request failed!");
                }
            }
        }

        #region private members
        private InventoryModule _inventoryModule;
        /// <summary>
        /// Static cache behind Instance; it is set only once a lookup returns a non-null add-in.
        /// </summary>
        private static InventoryAddIn _inventoryAddIn;

        /// <summary>
        /// Specifies the default value for DeleteAssetsGroupingSize config param
        /// </summary>
        private static int DeleteAssetsGroupingSizeDefault = 50;

        /// <summary>
        /// Fallback when UserEmployeeIdWidth cannot be parsed, and also the field's starting value.
        /// </summary>
        private static int UserEmployeeIdWidthDefault = 9;

        /// <summary>
        /// ProcessConfigurationOptions resets this to 7 through its own local constant, so change
        /// both values together.
        /// </summary>
        private int _newAssetByIdentifierAssetType = 7;
        /// <summary>
        /// Static initializers run before instance field initializers, so this starts at 50.
        /// </summary>
        private int _deleteAssetsGroupingSize = DeleteAssetsGroupingSizeDefault;
        private int _userEmployeeIdWidth = UserEmployeeIdWidthDefault;
        private AvailableTabs _availableTabs;
        private Dictionary<string, int> _searchDialogColumnsWidth = new Dictionary<string, int>();
        #endregion

       
    }
}
