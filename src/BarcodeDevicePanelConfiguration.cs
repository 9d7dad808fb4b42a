/*
 * Configures the bar-code mode of an asset reconciliation panel. It maps each grid column role to
 * a field name and turns per-row user actions into changes on records loaded through the inventory
 * service. Device-level handlers read the row's device ID, load the matching AssetTagLink through
 * GetAssetTagLink, and set its action, plus the asset type and asset ID where the action needs
 * them. Asset-level handlers load the Asset by the row's asset ID and switch its bar-code scan
 * processing type. Preview methods read an integer asset ID from a row cell and print a
 * reconciliation report filtered to that asset, doing nothing when the cell holds no int.
 */
using System;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Barcode;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Bar-code flavour of the reconciliation panel settings; the base class receives
    /// AssetReconciliationMode.BarCode and the column names used by every row handler below.
    /// </summary>
    public class BarcodeDevicePanelConfiguration : AssetReconciliationPanelConfiguration
    {
        #region Constructors

        public BarcodeDevicePanelConfiguration()
            : base(AssetReconciliationMode.BarCode)
        {
            ActionColumnFieldName = "ActionId";
            PreviouslyScannedColumnFieldName = "PreviouslyScanned";
            MatchGroupEnumColumnFieldName = "MatchGroupEnum";
            AssetIdentifierColumnFieldName = "AssetIdentifier";
            AssetIdColumnFieldName = "AssetId";
            AssetComputerNameColumnFieldName = "AssetComputerName";
            AssetAssetTypeIdColumnFieldName = "AssetTypeId";
            // The asset and device asset type columns both point at the same "AssetTypeId" field,
            // so a row carries one type value for both roles.
            DeviceAssetTypeIdColumnFieldName = "AssetTypeId";
            // The device's asset ID comes from "BarCodeAssetId", which is a different field from
            // the "AssetId" column read by the asset-level handlers and the missing and ignored
            // asset previews.
            DeviceAssetIdColumnFieldName = "BarCodeAssetId";
            DeviceIPAddressClassCPortionColumnFieldName = "BarCodeIPAddressClassCPortion";
            DeviceIdColumnFieldName = "BarCodeDeviceId";
            DeviceDomainColumnFieldName = "BarCodeDomain";

            // Conflict grouping uses the "MatchGroupId" field, while the match group enum column
            // is a separate field, "MatchGroupEnum".
            ConflictGroupColumnFieldName = "MatchGroupId";
        }

        #endregion

        #region Methods

        /// <summary>
        /// Marks the scanned device's tag link for deletion, so the device is dropped rather than
        /// reconciled.
        /// </summary>
        public override void ProcessIgnoreDeviceRow(BrariVanGrid grid, int rowHandle, DBSession dbSession)
        {
            // A negative row handle is treated as "no data row" and leaves everything unchanged;
            // the same guard opens most handlers.
            if (rowHandle < 0)
            {
                return;
            }

            // Get the ID of the device.
            var deviceId = (int)grid.GetRowCellValue(rowHandle, DeviceIdColumnFieldName);

            // Update the asset tag link to the necessary action...
            AssetTagLink assetTagLink = GetAssetTagLink(dbSession, deviceId);
            assetTagLink.AssetTagLinkAction = AssetTagLinkActionType.Delete;
        }

        /// <summary>
        /// Adds the device as new inventory by setting the tag link to Create, with the asset type
        /// taken from the row.
        /// </summary>
        public override void ProcessAddToInventoryRow(BrariVanGrid grid, int rowHandle, DBSession dbSession)
        {
            if (rowHandle < 0)
            {
                return;
            }

            // Get the ID of the device.
            var deviceId = (int)grid.GetRowCellValue(rowHandle, DeviceIdColumnFieldName);

            // Get the asset type of the device to add.
            var deviceAssetTypeId = (int)grid.GetRowCellValue(rowHandle, DeviceAssetTypeIdColumnFieldName);

            // Update the asset tag link to the necessary action...
            AssetTagLink assetTagLink = GetAssetTagLink(dbSession, deviceId);
            assetTagLink.AssetTagLinkAction = AssetTagLinkActionType.Create;
            // The asset type is copied from the grid so the created asset gets the device's type;
            // no asset ID is set, unlike the match-to-existing case.
            assetTagLink.AssetTypeId = deviceAssetTypeId;
        }

        /// <summary>
        /// Links the device to an existing asset: the action is Create, but the asset ID from the
        /// row's "AssetId" column is also set, tying the link to that asset.
        /// </summary>
        public override void ProcessMatchToExistingAssetRow(BrariVanGrid grid, int rowHandle, DBSession dbSession)
        {
            if (rowHandle < 0)
            {
                return;
            }

            // Get the ID of the device.
            var deviceId = (int)grid.GetRowCellValue(rowHandle, DeviceIdColumnFieldName);

            // Get the asset type of the device to add.
            var deviceAssetTypeId = (int)grid.GetRowCellValue(rowHandle, DeviceAssetTypeIdColumnFieldName);

            // Get the ID of the asset.
            var assetId = (int)grid.GetRowCellValue(rowHandle, AssetIdColumnFieldName);

            // Update the asset tag link to the necessary action...
            AssetTagLink assetTagLink = GetAssetTagLink(dbSession, deviceId);
            assetTagLink.AssetTagLinkAction = AssetTagLinkActionType.Create;
            assetTagLink.AssetTypeId = deviceAssetTypeId;
            assetTagLink.AssetId = assetId;
        }

        /// <summary>
        /// Accepting a suggested match reuses the match-to-existing logic, but only when
        /// processChanges is true; otherwise the row is left untouched.
        /// </summary>
        public override void ProcessAcceptMatchRow(BrariVanGrid grid, int rowHandle, DBSession dbSession, bool processChanges)
        {
            if (processChanges)
            {
                ProcessMatchToExistingAssetRow(grid, rowHandle, dbSession);
            }
        }

        /// <summary>
        /// Matching to a different asset behaves the same as matching to an existing one; the
        /// chosen asset is whatever ID the row's asset column holds at call time.
        /// </summary>
        public override void ProcessMatchToDifferentAssetRow(BrariVanGrid grid, int rowHandle, DBSession dbSession)
        {
            ProcessMatchToExistingAssetRow(grid, rowHandle, dbSession);
        }

        /// <summary>
        /// Sets the tag link action to UnLink, reading only the device ID.
        /// </summary>
        public override void ProcessUnlinkRow(BrariVanGrid grid, int rowHandle, DBSession dbSession)
        {
            if (rowHandle < 0)
            {
                return;
            }

            // Get the ID of the device.
            var deviceId = (int)grid.GetRowCellValue(rowHandle, DeviceIdColumnFieldName);

            // Update the asset tag link to the necessary action...
            AssetTagLink assetTagLink = GetAssetTagLink(dbSession, deviceId);
            assetTagLink.AssetTagLinkAction = AssetTagLinkActionType.UnLink;
        }

        /// <summary>
        /// Flags an asset so future bar-code scans ignore it; this acts on the Asset record, not on
        /// a tag link.
        /// </summary>
        public override void ProcessIgnoreMissingAssetRow(BrariVanGrid grid, int rowHandle, DBSession dbSession)
        {
            if (rowHandle < 0)
            {
                return;
            }

            // Get the ID of the asset.
            var assetId = (int)grid.GetRowCellValue(rowHandle, AssetIdColumnFieldName);

            // Update the asset's BarcodeScanProcessingType to ignore...
            Asset asset;
            // The parameter is reassigned to the connected session, and the using block disposes
            // it after the fetch, so the property is set on the asset after the block ends.
            using (dbSession = dbSession.Connect())
            {
                asset = InventoryAddIn.Instance.InventoryModule.Service.GetAsset(dbSession, assetId);
            }
            asset.BarCodeScanProcessingType = AssetScanProcessingType.Ignore;
        }

        /// <summary>
        /// No action is taken for this row type in bar-code mode.
        /// </summary>
        public override void ProcessDeleteFromInventoryRow(BrariVanGrid grid, int rowHandle, DBSession dbSession)
        {
        }

        /// <summary>
        /// Reverses the ignore flag by setting the asset back to Reconcile, using the same fetch
        /// pattern as ProcessIgnoreMissingAssetRow.
        /// </summary>
        public override void ProcessStopIgnoringAssetRow(BrariVanGrid grid, int rowHandle, DBSession dbSession)
        {
            if (rowHandle < 0)
            {
                return;
            }

            // Get the ID of the asset.
            var assetId = (int)grid.GetRowCellValue(rowHandle, AssetIdColumnFieldName);

            // Update the asset's BarcodeScanProcessingType to not ignore...
            Asset asset;
            using (dbSession = dbSession.Connect())
            {
                asset = InventoryAddIn.Instance.InventoryModule.Service.GetAsset(dbSession, assetId);
            }
            asset.BarCodeScanProcessingType = AssetScanProcessingType.Reconcile;
        }

        /// <summary>
        /// No action is taken here in bar-code mode.
        /// </summary>
        public override void ProcessStopIgnoringDeviceRow(BrariVanGrid grid, int rowHandle, DBSession dbSession)
        {
        }

        /// <summary>
        /// Skipping sets the tag link action to Ignore and still records the device's asset type,
        /// as the create paths do.
        /// </summary>
        public override void ProcessSkipRow(BrariVanGrid grid, int rowHandle, DBSession dbSession)
        {
            if (rowHandle < 0)
            {
                return;
            }

            // Get the ID of the device.
            var deviceId = (int)grid.GetRowCellValue(rowHandle, DeviceIdColumnFieldName);

            // Get the asset type of the device to add.
            var deviceAssetTypeId = (int)grid.GetRowCellValue(rowHandle, DeviceAssetTypeIdColumnFieldName);

            // Update the asset tag link to the necessary action...
            AssetTagLink assetTagLink = GetAssetTagLink(dbSession, deviceId);
            assetTagLink.AssetTagLinkAction = AssetTagLinkActionType.Ignore;
            assetTagLink.AssetTypeId = deviceAssetTypeId;
        }

        /// <summary>
        /// The preview for a new device reads the bar-code asset ID column; the cell is read once
        /// to test for an int and again to cast it.
        /// </summary>
        public override void ShowNewDevicePreviewReport(BrariVanGrid grid, int rowHandle)
        {
            int assetId;
            if (grid.GetRowCellValue(rowHandle, DeviceAssetIdColumnFieldName).Value is int)
            {
                assetId = (int)grid.GetRowCellValue(rowHandle, DeviceAssetIdColumnFieldName);
            }
            else
            {
                // No asset matched.
                return;
            }

            // Doubled braces yield literal braces, so assetId 42 produces the filter
            // {WORKSTAT.WS_NUM} = 42.
            PrintReconciliationReport(grid, String.Format("{{WORKSTAT.WS_NUM}} = {0}", assetId));
        }

        /// <summary>
        /// Same lookup and filter as the new device preview, keyed on the bar-code asset ID column.
        /// </summary>
        public override void ShowMatchedDevicePreviewReport(BrariVanGrid grid, int rowHandle)
        {
            int assetId;
            if (grid.GetRowCellValue(rowHandle, DeviceAssetIdColumnFieldName).Value is int)
            {
                assetId = (int)grid.GetRowCellValue(rowHandle, DeviceAssetIdColumnFieldName);
            }
            else
            {
                // No asset matched.
                return;
            }

            PrintReconciliationReport(grid, String.Format("{{WORKSTAT.WS_NUM}} = {0}", assetId));
        }

        public override void ShowMissingAssetPreviewReport(BrariVanGrid grid, int rowHandle)
        {
            int assetId;
            // For a missing asset, the ID is taken from AssetIdColumnFieldName, so a row with no
            // integer there shows no report.
            if (grid.GetRowCellValue(rowHandle, AssetIdColumnFieldName).Value is int)
            {
                assetId = (int)grid.GetRowCellValue(rowHandle, AssetIdColumnFieldName);
            }
            else
            {
                // No asset matched.
                return;
            }

            PrintReconciliationReport(grid, String.Format("{{WORKSTAT.WS_NUM}} = {0}", assetId));
        }

        /// <summary>
        /// Ignored devices are also previewed by their bar-code asset ID; a row without an int
        /// there shows nothing.
        /// </summary>
        public override void ShowIgnoredDevicePreviewReport(BrariVanGrid grid, int rowHandle)
        {
            int assetId;
            if (grid.GetRowCellValue(rowHandle, DeviceAssetIdColumnFieldName).Value is int)
            {
                assetId = (int)grid.GetRowCellValue(rowHandle, DeviceAssetIdColumnFieldName);
            }
            else
            {
                // No asset matched.
                return;
            }

            PrintReconciliationReport(grid, String.Format("{{WORKSTAT.WS_NUM}} = {0}", assetId));
        }

        public override void ShowIgnoredAssetPreviewReport(BrariVanGrid grid, int rowHandle)
        {
            int assetId;
            // Like the missing asset preview, this reads the asset ID column used when ignoring or
            // restoring the asset.
            if (grid.GetRowCellValue(rowHandle, AssetIdColumnFieldName).Value is int)
            {
                assetId = (int)grid.GetRowCellValue(rowHandle, AssetIdColumnFieldName);
            }
            else
            {
                // No asset matched.
                return;
            }

            PrintReconciliationReport(grid, String.Format("{{WORKSTAT.WS_NUM}} = {0}", assetId));
        }

        /// <summary>
        /// Loads the tag link whose capture log ID equals the given value; every caller passes the
        /// grid's device ID here. The session is connected only for the lookup and disposed before
        /// the link is returned.
        /// </summary>
        private AssetTagLink GetAssetTagLink(DBSession dbSession, int assetTagCaptureLogId)
        {
            AssetTagLink assetTagLink;

            using (dbSession = dbSession.Connect())
            {
                assetTagLink = InventoryAddIn.Instance.InventoryModule.Service.GetByCaptureLogId(dbSession, assetTagCaptureLogId);
            }

            return assetTagLink;
        }

        #endregion
    }

    /// <summary>
    /// A string-to-string dictionary type with no members of its own.
    /// </summary>
    public class GroupingFieldDictionary : System.Collections.Generic.Dictionary<string, string>
    {
    }
}
