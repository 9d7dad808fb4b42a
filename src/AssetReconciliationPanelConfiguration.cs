/*
 * Holds the settings of an asset reconciliation grid panel for one AssetReconciliationMode and
 * declares the row actions a concrete mode must carry out. Most settings are names of grid
 * columns. Subclasses assign them in their constructors, and the row actions pass them to
 * BrariVanGrid.GetRowCellValue to read device and asset ids from the row a user picked. Each
 * Process...Row rule takes the grid, a row handle and a DBSession. Each Show...PreviewReport
 * method takes only the grid and row handle, then goes through the shared
 * PrintReconciliationReport helper, which builds the report command with GridPreviewReportKey, so
 * that key has to be set before any report is shown.
 */
using System;
using BrariVan.Core.DataAccess;
using System.Collections.ObjectModel;
using BrariVan.Core.Localization;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Network;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Base for reconciliation panel configurations. A subclass fixes the mode through the
    /// constructor and fills in the column names its rules read.
    /// </summary>
    public abstract class AssetReconciliationPanelConfiguration
    {
        #region Constructors

        /// <summary>
        /// Only the mode, GroupingFields and FixedRightFields get values here. Every column name
        /// and Actions stay null until a subclass or caller assigns them, and GridKeyFields reads
        /// back as an empty array until set.
        /// </summary>
        public AssetReconciliationPanelConfiguration(AssetReconciliationMode reconciliationMode)
        {
            //default values
            this._reconciliationMode = reconciliationMode;
            this.GroupingFields = new GroupingFieldDictionary();
            this.FixedRightFields = new Collection<String>();
        }

        #endregion

        #region ProcessingRules methods

        /// <summary>
        /// Example: User selects New Devices and clicks the Ignore Device action, the current row's DeviceId(obtained using DataCellName) results as the first argument passed in the call to ProcessIgnoreDeviceRow.
        /// </summary>
        public abstract void ProcessIgnoreDeviceRow(BrariVanGrid grid, int rowHandle, DBSession dbSession);

        /// <summary>
        /// Links the row's scanned device to an asset named in the row. The ScannedDevice override
        /// reads both ids from the row and runs a merge command inside the connected session.
        /// </summary>
        public abstract void ProcessMatchToExistingAssetRow(BrariVanGrid grid, int rowHandle, DBSession dbSession);

        /// <summary>
        /// Creates a new asset from the row's scanned device. In the ScannedDevice override this is
        /// a merge with the CreateAsset merge type.
        /// </summary>
        public abstract void ProcessAddToInventoryRow(BrariVanGrid grid, int rowHandle, DBSession dbSession);

        /// <summary>
        /// processChanges lets the caller accept a match without applying the device's changes. The
        /// ScannedDevice override skips the merge when it is false but still marks unchanged
        /// devices as processed.
        /// </summary>
        public abstract void ProcessAcceptMatchRow(BrariVanGrid grid, int rowHandle, DBSession dbSession, Boolean processChanges);

        /// <summary>
        /// Moves the row's device to the asset whose id the row carries, which the ScannedDevice
        /// override reads from the DeviceAssetId column.
        /// </summary>
        public abstract void ProcessMatchToDifferentAssetRow(BrariVanGrid grid, int rowHandle, DBSession dbSession);

        /// <summary>
        /// Breaks the link between the row's device and its asset. The ScannedDevice override
        /// resets the device state to None and empties the asset's device list.
        /// </summary>
        public abstract void ProcessUnlinkRow(BrariVanGrid grid, int rowHandle, DBSession dbSession);

        /// <summary>
        /// Marks an asset that no scan found as ignored, working from the row's AssetId column.
        /// </summary>
        public abstract void ProcessIgnoreMissingAssetRow(BrariVanGrid grid, int rowHandle, DBSession dbSession);

        public abstract void ProcessDeleteFromInventoryRow(BrariVanGrid grid, int rowHandle, DBSession dbSession);

        /// <summary>
        /// A method that handles the scenario where a user has decided to stop ignoring an asset. 
        /// This method gets the Asset of the row, sets the Asset's AssetScanProcessingType to None, and clears the Asset's ScannedDevices.
        /// </summary>
        /// <param name="grid">The grid holding the row</param>
        /// <param name="rowHandle">The handle of the row</param>
        /// <param name="dbSession">A reference to the DBSession</param>
        public abstract void ProcessStopIgnoringAssetRow(BrariVanGrid grid, int rowHandle, DBSession dbSession);

        /// <summary>
        /// A method that handles the scenario where a user has decided to stop ignoring a device. 
        /// This method gets the Device of the row, clears the ScannedDevices of the associated Asset(if any) and then sets the ScannedDevice.State to None.
        /// </summary>
        public abstract void ProcessStopIgnoringDeviceRow(BrariVanGrid grid, int rowHandle, DBSession dbSession);

        /// <summary>
        /// In the ScannedDevice override a skip sets no state; it only loads the device and its
        /// asset type when the row has one.
        /// </summary>
        public abstract void ProcessSkipRow(BrariVanGrid grid, int rowHandle, DBSession dbSession);

        /// <summary>
        /// The report methods take no session. Each reads an id from the row and opens a preview
        /// filtered to that id, or does nothing when the cell holds no Int32.
        /// </summary>
        public abstract void ShowNewDevicePreviewReport(BrariVanGrid grid, int rowHandle);

        public abstract void ShowMatchedDevicePreviewReport(BrariVanGrid grid, int rowHandle);

        public abstract void ShowMissingAssetPreviewReport(BrariVanGrid grid, int rowHandle);

        public abstract void ShowIgnoredDevicePreviewReport(BrariVanGrid grid, int rowHandle);

        public abstract void ShowIgnoredAssetPreviewReport(BrariVanGrid grid, int rowHandle);

        #endregion


        #region Properties

        /// <summary>
        /// Backing fields for the settings below. Each string names a grid column, not a value, and
        /// is handed to GetRowCellValue as the field name.
        /// </summary>
        private string _gridTableName;
        private string _gridMetaDataKey;
        private string _gridViewKey;
        private string _gridPreviewReportKey;
        private string _gridFilterString;
        private string _actionColumnFieldName;
        private string _matchGroupEnumColumnFieldName;
        private string _deviceAssetTypeIdColumnFieldName;
        private string _assetIdentifierColumnFieldName;
        private string _assetComputerNameColumnFieldName;
        private string _deviceAssetIdColumnFieldName;
        private string _previouslyScannedColumnFieldName;
        private string _assetIdColumnFieldName;
        private string _deviceIPAddressClassCPortionColumnFieldName;
        private string _deviceIdColumnFieldName;
        private string _deviceDomainColumnFieldName;
        private string _deviceClassCIPAddressColumnFieldName;
        private string _assetAssetTypeIdColumnFieldName;
        /// <summary>
        /// The ScannedDevice panel sets this to an empty string rather than a column name.
        /// </summary>
        private string _conflictGroupColumnFieldName;
        /// <summary>
        /// Stays null until read; the GridKeyFields getter then replaces it with an empty array.
        /// </summary>
        private String[] _gridKeyFields;
        private Collection<String> _fixedRightFields;
        private ScannedDeviceActionCollection _actions;
        private GroupingFieldDictionary _groupingFields;
        private AssetReconciliationMode _reconciliationMode;

        public AssetReconciliationMode ReconciliationMode
        {
            get { return _reconciliationMode; }
            set { _reconciliationMode = value; }
        }


        public String GridMetaDataKey
        {
            get { return _gridMetaDataKey; }
            set { _gridMetaDataKey = value; }
        }

        public String GridTableName
        {
            get { return _gridTableName; }
            set { _gridTableName = value; }
        }


        public String GridViewKey
        {
            get { return _gridViewKey; }
            set { _gridViewKey = value; }
        }

        /// <summary>
        /// Passed to the preview report command by PrintReconciliationReport. A null key reaches
        /// the command as it is.
        /// </summary>
        public String GridPreviewReportKey
        {
            get { return _gridPreviewReportKey; }
            set { _gridPreviewReportKey = value; }
        }

        public String GridFilterString
        {
            get { return _gridFilterString; }
            set { _gridFilterString = value; }
        }

        public String DeviceAssetTypeIdColumnFieldName
        {
            get { return _deviceAssetTypeIdColumnFieldName; }
            set { _deviceAssetTypeIdColumnFieldName = value; }
        }

        public String ActionColumnFieldName
        {
            get { return _actionColumnFieldName; }
            set { _actionColumnFieldName = value; }
        }

        public String AssetIdentifierColumnFieldName
        {
            get { return _assetIdentifierColumnFieldName; }
            set { _assetIdentifierColumnFieldName = value; }
        }

        public String AssetComputerNameColumnFieldName
        {
            get { return _assetComputerNameColumnFieldName; }
            set { _assetComputerNameColumnFieldName = value; }
        }

        public String MatchGroupEnumColumnFieldName
        {
            get { return _matchGroupEnumColumnFieldName; }
            set { _matchGroupEnumColumnFieldName = value; }
        }

        public String DeviceAssetIdColumnFieldName
        {
            get { return _deviceAssetIdColumnFieldName; }
            set { _deviceAssetIdColumnFieldName = value; }
        }

        public String PreviouslyScannedColumnFieldName
        {
            get { return _previouslyScannedColumnFieldName; }
            set { _previouslyScannedColumnFieldName = value; }
        }

        public String AssetIdColumnFieldName
        {
            get { return _assetIdColumnFieldName; }
            set { _assetIdColumnFieldName = value; }
        }

        public String DeviceIPAddressClassCPortionColumnFieldName
        {
            get { return _deviceIPAddressClassCPortionColumnFieldName; }
            set { _deviceIPAddressClassCPortionColumnFieldName = value; }
        }

        public String DeviceIdColumnFieldName
        {
            get { return _deviceIdColumnFieldName; }
            set { _deviceIdColumnFieldName = value; }
        }

        public String DeviceDomainColumnFieldName
        {
            get { return _deviceDomainColumnFieldName; }
            set { _deviceDomainColumnFieldName = value; }
        }

        public String DeviceClassCIPAddressColumnFieldName
        {
            get { return _deviceClassCIPAddressColumnFieldName; }
            set { _deviceClassCIPAddressColumnFieldName = value; }
        }

        public String AssetAssetTypeIdColumnFieldName
        {
            get { return _assetAssetTypeIdColumnFieldName; }
            set { _assetAssetTypeIdColumnFieldName = value; }
        }

        public String ConflictGroupColumnFieldName
        {
            get { return _conflictGroupColumnFieldName; }
            set { _conflictGroupColumnFieldName = value; }
        }

        /// <summary>
        /// Never returns null. A null backing array is replaced by an empty one on first read, and
        /// that same array is returned on later reads. Assigning null resets it, so the next read
        /// creates a fresh empty array.
        /// </summary>
        public String[] GridKeyFields
        {
            get
            {
                if (_gridKeyFields == null)
                {
                    _gridKeyFields = new String[] { };
                }
                return _gridKeyFields;
            }
            set { _gridKeyFields = value; }
        }

        /// <summary>
        /// Not set by the constructor, so it is null until something assigns it.
        /// </summary>
        public ScannedDeviceActionCollection Actions
        {
            get { return _actions; }
            set { _actions = value; }
        }


        /// <summary>
        /// Starts as an empty dictionary created by the constructor; the setter replaces the whole
        /// dictionary.
        /// </summary>
        public GroupingFieldDictionary GroupingFields
        {
            get { return _groupingFields; }
            set { _groupingFields = value; }
        }

        /// <summary>
        /// Starts as an empty collection created by the constructor; the setter replaces it rather
        /// than adding to it.
        /// </summary>
        public Collection<String> FixedRightFields
        {
            get { return _fixedRightFields; }
            set { _fixedRightFields = value; }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Shared by the preview report overrides. It wraps the grid, GridPreviewReportKey and the
        /// filter into report event args and runs a new preview command with a null first argument.
        /// For example, the ScannedDevice panel passes "{WORKSTAT.WS_NUM} = 42" for asset id 42.
        /// </summary>
        protected void PrintReconciliationReport(BrariVan.Application.Framework.WinForms.BrariVanGrid grid, String filterString)
        {
            AssetReconciliationReportCommandEventArgs args = new AssetReconciliationReportCommandEventArgs(grid, this.GridPreviewReportKey, filterString);
            AssetReconciliationAssetPreviewCommand command = new AssetReconciliationAssetPreviewCommand ();
            command.Execute(null, args);
        }
        #endregion



    }
}
