/*
 * Sets up the reconciliation panel for scanned devices and carries out each row action. Each
 * action reads ids from the chosen grid row and loads the ScannedDevice or Asset through the
 * inventory service reached from the InventoryAddIn instance. It then either changes that object's
 * state or hands it to a MergeScannedDeviceCommand. The constructor fixes the column names that
 * the rules and reports read. Rules that merge run the command inside the connected session. Rules
 * that only change state load the object in the session and change it after the session block has
 * ended. Preview reports build a filter on an asset id and pass it to the base helper.
 */
using System;
using System.Text;
using BrariVan.Core.Localization;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.Network;
using BrariVan.Application.Framework.AOM;
using System.Windows.Forms;
using BrariVan.Core.DataAccess;
using BrariVan.Business.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Configuration for the ScannedDevice reconciliation mode, fixed through the base constructor.
    /// </summary>
    public class ScannedDevicePanelConfiguration : AssetReconciliationPanelConfiguration
    {
        #region Constructors

        /// <summary>
        /// Fills in the column names the rules below depend on. GridTableName, GridViewKey,
        /// GridPreviewReportKey, GridKeyFields, Actions and the class C address column are left
        /// unset here.
        /// </summary>
        public ScannedDevicePanelConfiguration()
            : base(AssetReconciliationMode.ScannedDevice)
        {
            //default values
            ActionColumnFieldName = "ActionId";
            PreviouslyScannedColumnFieldName = "PreviouslyScanned";
            MatchGroupEnumColumnFieldName = "MatchGroupEnum";

            AssetIdentifierColumnFieldName = "AssetIdentifier";
            AssetComputerNameColumnFieldName = "AssetComputerName";
            AssetIdColumnFieldName = "AssetId";
            AssetAssetTypeIdColumnFieldName = "AssetAssetTypeId";

            DeviceAssetTypeIdColumnFieldName = "DeviceAssetTypeId";
            DeviceAssetIdColumnFieldName = "DeviceAssetId";
            DeviceIdColumnFieldName = "DeviceId";

            DeviceDomainColumnFieldName = "DeviceDomain";
            DeviceIPAddressClassCPortionColumnFieldName = "DeviceIPAddressClassCPortion";

            // Set to an empty string rather than left null.
            ConflictGroupColumnFieldName = String.Empty;
        }

        #endregion

        #region Methods

        #region Rules

        /// <summary>
        /// A negative handle ends the rule with no change. Every rule in this class except skip and
        /// delete begins with this check.
        /// </summary>
        public override void ProcessIgnoreDeviceRow(BrariVanGrid grid, int rowHandle, DBSession dbSession)
        {
            if (rowHandle < 0)
            {
                return;
            }

            // Both cells are cast straight to Int32, unlike the report methods, which test the
            // cell before casting.
            Int32 deviceId = (Int32)grid.GetRowCellValue(rowHandle, this.DeviceIdColumnFieldName);
            Int32 deviceAssetTypeId = (Int32)grid.GetRowCellValue(rowHandle, this.DeviceAssetTypeIdColumnFieldName);

            ScannedDevice scannedDevice;
            // Connect supplies the session used for the loads, and the using block disposes it at
            // the end. The parameter is reassigned to that connected session.
            using (dbSession = dbSession.Connect())
            {
                scannedDevice = InventoryAddIn.Instance.InventoryModule.Service.GetScannedDevice(dbSession, deviceId);
                // The device takes the asset type named by the row's DeviceAssetTypeId cell.
                scannedDevice.AssetType = InventoryAddIn.Instance.InventoryModule.Service.GetAssetType(dbSession, deviceAssetTypeId);
            }
            // The state and modified date are set after the session block has ended, on the object
            // already loaded.
            scannedDevice.State = ScannedDeviceState.Ignored;
            scannedDevice.ModifiedDate = DateTime.Now;
        }

        public override void ProcessMatchToExistingAssetRow(BrariVanGrid grid, int rowHandle, DBSession dbSession)
        {
            if (rowHandle < 0)
            {
                return;
            }

            Int32 deviceId = (Int32)grid.GetRowCellValue(rowHandle, this.DeviceIdColumnFieldName);
            Int32 deviceAssetTypeId = (Int32)grid.GetRowCellValue(rowHandle, this.DeviceAssetTypeIdColumnFieldName);
            // The target asset comes from the AssetId column, while
            // ProcessMatchToDifferentAssetRow reads DeviceAssetId instead.
            Int32 assetId = (Int32)grid.GetRowCellValue(rowHandle, this.AssetIdColumnFieldName);
            using (dbSession = dbSession.Connect())
            {
                ScannedDevice scannedDevice = InventoryAddIn.Instance.InventoryModule.Service.GetScannedDevice(dbSession, deviceId);
                scannedDevice.AssetType = InventoryAddIn.Instance.InventoryModule.Service.GetAssetType(dbSession, deviceAssetTypeId);

                // Runs the merge with the MatchToDifferentAsset merge type and the row's asset id
                // while the session is still open.
                MergeScannedDeviceCommand command = new MergeScannedDeviceCommand() { ScannedDevice = scannedDevice, DbSession = dbSession, MergeType = ScannedDeviceMergeType.MatchToDifferentAsset, AssetID = assetId };
                command.Execute(null);
            }


        }

        public override void ProcessAddToInventoryRow(BrariVanGrid grid, int rowHandle, DBSession dbSession)
        {
            if (rowHandle < 0)
            {
                return;
            }

            Int32 deviceId = (Int32)grid.GetRowCellValue(rowHandle, this.DeviceIdColumnFieldName);
            Int32 deviceAssetTypeId = (Int32)grid.GetRowCellValue(rowHandle, this.DeviceAssetTypeIdColumnFieldName);
            using (dbSession = dbSession.Connect())
            {
                ScannedDevice scannedDevice = InventoryAddIn.Instance.InventoryModule.Service.GetScannedDevice(dbSession, deviceId);
                scannedDevice.AssetType = InventoryAddIn.Instance.InventoryModule.Service.GetAssetType(dbSession, deviceAssetTypeId);

                // The CreateAsset merge gets no AssetID, since no existing asset is named.
                MergeScannedDeviceCommand command = new MergeScannedDeviceCommand() { ScannedDevice = scannedDevice, DbSession = dbSession, MergeType = ScannedDeviceMergeType.CreateAsset };
                command.Execute(null);
            }

        }

        public override void ProcessAcceptMatchRow(BrariVanGrid grid, int rowHandle, DBSession dbSession, Boolean processChanges)
        {
            if (rowHandle < 0)
            {
                return;
            }

            Int32 action = (Int32)grid.GetRowCellValue(rowHandle, this.ActionColumnFieldName);
            Int32 deviceId = (Int32)grid.GetRowCellValue(rowHandle, this.DeviceIdColumnFieldName);
            // The cell is cast to Int32 first and then to MatchGroupType, so the column has to
            // hold the enum's integer value.
            MatchGroupType matchGroupType = (MatchGroupType)(Int32)grid.GetRowCellValue(rowHandle, this.MatchGroupEnumColumnFieldName);
            using (dbSession = dbSession.Connect())
            {
                ScannedDevice scannedDevice = InventoryAddIn.Instance.InventoryModule.Service.GetScannedDevice(dbSession, deviceId);
                // A row in the UnchangedDevice group goes to the else branch whatever
                // processChanges is. Any other group merges into the device's current asset only
                // when processChanges is true; otherwise the device is loaded and left as it is.
                if (matchGroupType != MatchGroupType.UnchangedDevice)
                {
                    if (processChanges)
                    {
                        // AssetID is taken from the asset the device is already linked to, so
                        // scannedDevice.Asset is read here for every merged row.
                        MergeScannedDeviceCommand command = new MergeScannedDeviceCommand() { ScannedDevice = scannedDevice, DbSession = dbSession, MergeType = ScannedDeviceMergeType.UpdateExistingAsset, AssetID = scannedDevice.Asset.Id };
                        command.Execute(null);
                    }
                }
                else
                {
                    //this is an Unchanged Device, only its state is updated
                    //for reporting purpose only
                    scannedDevice.State = ScannedDeviceState.Processed;
                    scannedDevice.ModifiedDate = DateTime.Now;
                    // The asset type is converted from the linked asset's type, not read from the
                    // grid.
                    scannedDevice.AssetType = InventoryAddIn.Instance.InventoryModule.Service.Convert(dbSession, scannedDevice.Asset.Type);
                }
            }

        }

        public override void ProcessMatchToDifferentAssetRow(BrariVanGrid grid, int rowHandle, DBSession dbSession)
        {
            if (rowHandle < 0)
            {
                return;
            }

            Int32 deviceId = (Int32)grid.GetRowCellValue(rowHandle, this.DeviceIdColumnFieldName);
            // The target asset id is read from DeviceAssetId, not AssetId.
            Int32 assetId = (Int32)grid.GetRowCellValue(rowHandle, this.DeviceAssetIdColumnFieldName);
            using (dbSession = dbSession.Connect())
            {
                ScannedDevice scannedDevice = InventoryAddIn.Instance.InventoryModule.Service.GetScannedDevice(dbSession, deviceId);
                MergeScannedDeviceCommand command = new MergeScannedDeviceCommand() { ScannedDevice = scannedDevice, DbSession = dbSession, MergeType = ScannedDeviceMergeType.MatchToDifferentAsset, AssetID = assetId };
                command.Execute(null);
            }
        }


        public override void ProcessUnlinkRow(BrariVanGrid grid, Int32 rowHandle, DBSession dbSession)
        {
            if (rowHandle < 0)
            {
                return;
            }

            Int32 deviceId = (Int32)grid.GetRowCellValue(rowHandle, this.DeviceIdColumnFieldName);
            ScannedDevice scannedDevice = null;
            using (dbSession = dbSession.Connect())
            {
                scannedDevice = InventoryAddIn.Instance.InventoryModule.Service.GetScannedDevice(dbSession, deviceId);
            }
            // Unlinking resets the device state to None and empties the linked asset's
            // ScannedDevices list. The null check covers devices that have no asset.
            scannedDevice.State = ScannedDeviceState.None;
            if (scannedDevice.Asset != null)
            {
                scannedDevice.Asset.ScannedDevices.Clear();
            }
            scannedDevice.ModifiedDate = DateTime.Now;

        }

        public override void ProcessIgnoreMissingAssetRow(BrariVanGrid grid, Int32 rowHandle, DBSession dbSession)
        {
            if (rowHandle < 0)
            {
                return;
            }
            int assetId = (int)grid.GetRowCellValue(rowHandle, this.AssetIdColumnFieldName);
            Asset asset;
            using (dbSession = dbSession.Connect())
            {
                asset = InventoryAddIn.Instance.InventoryModule.Service.GetAsset(dbSession, assetId);
            }
            asset.AssetScanProcessingType = AssetScanProcessingType.Ignored;
            // Only the first linked device is marked Ignored before the list is cleared. With an
            // empty list, only the asset's processing type changes.
            if (asset.ScannedDevices.Count > 0)
            {
                asset.ScannedDevices[0].State = ScannedDeviceState.Ignored;
                asset.ScannedDevices.Clear();
            }
        }

        public override void ProcessDeleteFromInventoryRow(BrariVanGrid grid, Int32 rowHandle, DBSession dbSession)
        {
        }

        public override void ProcessStopIgnoringAssetRow(BrariVanGrid grid, Int32 rowHandle, DBSession dbSession)
        {
            if (rowHandle < 0)
            {
                return;
            }
            Int32 assetId = (Int32)grid.GetRowCellValue(rowHandle, this.AssetIdColumnFieldName);
            Asset asset;
            using (dbSession = dbSession.Connect())
            {
                asset = InventoryAddIn.Instance.InventoryModule.Service.GetAsset(dbSession, assetId);
            }
            asset.AssetScanProcessingType = AssetScanProcessingType.None;
            asset.ScannedDevices.Clear();
        }

        public override void ProcessStopIgnoringDeviceRow(BrariVanGrid grid, Int32 rowHandle, DBSession dbSession)
        {
            if (rowHandle < 0)
            {
                return;
            }

            Int32 deviceId = (Int32)grid.GetRowCellValue(rowHandle, this.DeviceIdColumnFieldName);
            ScannedDevice scannedDevice;
            using (dbSession = dbSession.Connect())
            {
                scannedDevice = InventoryAddIn.Instance.InventoryModule.Service.GetScannedDevice(dbSession, deviceId);
            }
            if (scannedDevice.Asset != null)
            {
                scannedDevice.Asset.ScannedDevices.Clear();
            }
            scannedDevice.State = ScannedDeviceState.None;
            scannedDevice.ModifiedDate = DateTime.Now;

        }

        /// <summary>
        /// This rule has no negative-handle check, and the device id is read before the asset type
        /// cell is tested.
        /// </summary>
        public override void ProcessSkipRow(BrariVanGrid grid, Int32 rowHandle, DBSession dbSession)
        {
            Int32 deviceId = (Int32)grid.GetRowCellValue(rowHandle, this.DeviceIdColumnFieldName);
            DialectIndependentObject obj = grid.GetRowCellValue(rowHandle, this.DeviceAssetTypeIdColumnFieldName);
            // When the asset type cell is null the device is not loaded at all, so the rule does
            // nothing for that row.
            if (obj != null)
            {
                Int32 deviceAssetTypeId = (Int32)obj;
                using (dbSession = dbSession.Connect())
                {
                    ScannedDevice scannedDevice = InventoryAddIn.Instance.InventoryModule.Service.GetScannedDevice(dbSession, deviceId);
                    scannedDevice.AssetType = InventoryAddIn.Instance.InventoryModule.Service.GetAssetType(dbSession, deviceAssetTypeId);
                }
            }
        }

        #endregion


        #region Preview Report

        public override void ShowNewDevicePreviewReport(BrariVanGrid grid, int rowHandle)
        {
            Int32 assetId;
            // The cell is read twice: once through Value to test for an Int32, then again for the
            // cast. Any other value, such as an empty cell, ends the method with no report.
            if (grid.GetRowCellValue(rowHandle, this.DeviceAssetIdColumnFieldName).Value is Int32)
            {
                assetId = (Int32)grid.GetRowCellValue(rowHandle, this.DeviceAssetIdColumnFieldName);
            }
            else
            {
                return;
            }

            // The doubled braces print as single braces, so asset id 42 gives the filter
            // {WORKSTAT.WS_NUM} = 42.
            this.PrintReconciliationReport(grid, String.Format("{{WORKSTAT.WS_NUM}} = {0}", assetId));
        }

        /// <summary>
        /// Matched devices take their id from DeviceAssetId, the same path as new devices.
        /// </summary>
        public override void ShowMatchedDevicePreviewReport(BrariVanGrid grid, int rowHandle)
        {
            Int32 assetId;
            if (grid.GetRowCellValue(rowHandle, this.DeviceAssetIdColumnFieldName).Value is Int32)
            {
                assetId = (Int32)grid.GetRowCellValue(rowHandle, this.DeviceAssetIdColumnFieldName);
            }
            else
            {
                return;
            }

            this.PrintReconciliationReport(grid, String.Format("{{WORKSTAT.WS_NUM}} = {0}", assetId));
        }

        public override void ShowMissingAssetPreviewReport(BrariVanGrid grid, int rowHandle)
        {
            Int32 assetId;
            // Missing-asset rows use AssetId, since no scanned device is linked. A row without an
            // Int32 in that column opens no report.
            if (grid.GetRowCellValue(rowHandle, this.AssetIdColumnFieldName).Value is Int32)
            {
                assetId = (Int32)grid.GetRowCellValue(rowHandle, this.AssetIdColumnFieldName);
            }
            else
            {
                return;
            }

            this.PrintReconciliationReport(grid, String.Format("{{WORKSTAT.WS_NUM}} = {0}", assetId));
        }


        /// <summary>
        /// Ignored devices take their id from DeviceAssetId like the other device rows.
        /// </summary>
        public override void ShowIgnoredDevicePreviewReport(BrariVanGrid grid, int rowHandle)
        {
            Int32 assetId;
            if (grid.GetRowCellValue(rowHandle, this.DeviceAssetIdColumnFieldName).Value is Int32)
            {
                assetId = (Int32)grid.GetRowCellValue(rowHandle, this.DeviceAssetIdColumnFieldName);
            }
            else
            {
                return;
            }

            this.PrintReconciliationReport(grid, String.Format("{{WORKSTAT.WS_NUM}} = {0}", assetId));
        }

        public override void ShowIgnoredAssetPreviewReport(BrariVanGrid grid, int rowHandle)
        {
            Int32 assetId;
            // For ignored assets the report needs an Int32 in AssetId. Otherwise the
            // method returns without showing anything.
            if (grid.GetRowCellValue(rowHandle, this.AssetIdColumnFieldName).Value is Int32)
            {
                assetId = (Int32)grid.GetRowCellValue(rowHandle, this.AssetIdColumnFieldName);
            }
            else
            {
                return;
            }

            this.PrintReconciliationReport(grid, String.Format("{{WORKSTAT.WS_NUM}} = {0}", assetId));
        }


        #endregion

        #endregion
    }
}
