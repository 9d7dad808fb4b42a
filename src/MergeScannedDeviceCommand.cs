/*
 * Merges one scanned device into inventory through the inventory service in one of three ways
 * chosen by MergeType: create an asset, update the device's current asset, or move the device to
 * the asset given by AssetID. Callers set the device, session, asset id and merge type through
 * write-only properties before executing; the device and session are required. When locking an
 * involved asset fails, the assets locked by other users are reported instead of merging.
 */
using System;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Application.Framework.AOM;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class MergeScannedDeviceCommand : ApplicationCommand
    {
        ScannedDevice _scannedDevice = null;
        DBSession _dbSession = null;
        int _assetID = 0;
        ScannedDeviceMergeType _mergeType = ScannedDeviceMergeType.Invalid;
        /// <summary>
        /// Set at the start of each branch so ErrorCode reports the operation that was running;
        /// before that it holds the enum's default value.
        /// </summary>
        InventoryModuleErrorCode inventoryModuleErrorCode;

        protected override void ExecuteCore( Object sender, CommandExecutionEventArgs args )
        {
            if ( _scannedDevice == null )
            {
                throw new ApplicationErrorException( InventoryModuleErrorCode.NoScannedDevice );
            }
            if ( _dbSession == null )
            {
                throw new ApplicationErrorException( InventoryModuleErrorCode.NoDbSession );
            }
            // Any other merge type, including the initial Invalid, matches no case, and the
            // command returns having done nothing.
            switch ( _mergeType )
            {
                case ScannedDeviceMergeType.CreateAsset:
                    {
                        inventoryModuleErrorCode = InventoryModuleErrorCode.CreateAssetFromScannedDevice;
                        // AssetID is forced to 0, so the service receives 0 as the asset id for
                        // this merge whatever the caller set.
                        _assetID = 0;
                        MergeScannedDevice();
                        break;
                    }
                case ScannedDeviceMergeType.UpdateExistingAsset:
                    {
                        inventoryModuleErrorCode = InventoryModuleErrorCode.UpdateAssetFromScannedDevice;
                        Asset asset = _scannedDevice.Asset;
                        // A successful Lock is released at once, before MergeScannedDevice runs; a
                        // false return leads to the locked-by-others notice instead.
                        if ( InventoryAddIn.Instance.InventoryModule.Lock( _dbSession, asset ) )
                        {
                            InventoryAddIn.Instance.InventoryModule.Unlock( _dbSession, asset );
                            MergeScannedDevice();
                        }
                        else
                        {
                            InventoryAddIn.Instance.InventoryModule.NotifyUserOfAssetsLockedByOtherUsers( _dbSession, asset );
                        }
                        break;
                    }
                case ScannedDeviceMergeType.MatchToDifferentAsset:
                    {
                        inventoryModuleErrorCode = InventoryModuleErrorCode.MatchAssetToScanneDevice;
                        // Remove scanned device from existing asset(if any)
                        Asset asset = _scannedDevice.Asset;
                        if ( asset != null )
                        {
                            // The old asset stays locked while the device moves. If it cannot be
                            // locked, break leaves the switch with nothing changed.
                            if ( InventoryAddIn.Instance.InventoryModule.Lock( _dbSession, asset ) )
                            {
                                asset.ScannedDevices.Clear();
                            }
                            else
                            {
                                InventoryAddIn.Instance.InventoryModule.NotifyUserOfAssetsLockedByOtherUsers( _dbSession, asset );
                                break;
                            }
                        }
                        // Match to a different asset
                        Asset newAsset = InventoryAddIn.Instance.InventoryModule.Service.GetAsset( _dbSession, _assetID, true );
                        if ( newAsset.WasLocked )
                        {                            
                            InventoryAddIn.Instance.InventoryModule.Unlock( _dbSession, newAsset );
                            MergeScannedDevice();
                            if ( asset != null )
                            {
                                // Saves the cleared device list on the previous asset, then
                                // releases the lock taken on it above.
                                InventoryAddIn.Instance.InventoryModule.Service.PersistAsset( _dbSession, asset );
                                InventoryAddIn.Instance.InventoryModule.Unlock( _dbSession, asset );
                            }
                        }
						else
						{
							InventoryAddIn.Instance.InventoryModule.NotifyUserOfAssetsLockedByOtherUsers( _dbSession, newAsset );
							// When the target is held elsewhere, the previous asset is unlocked
							// without being persisted.
							if ( asset != null )
								InventoryAddIn.Instance.InventoryModule.Unlock( _dbSession, asset );
						}
                        break;
                    }
            }
        }
        
        private void MergeScannedDevice()
        {
            // The service receives the device id, the target asset id and the device's asset type
            // id, so AssetType must be set on the device.
            InventoryAddIn.Instance.InventoryModule.Service.MergeScannedDevice( _dbSession, _scannedDevice.Id, _assetID,_scannedDevice.AssetType.Id );
        }
        
        public ScannedDevice ScannedDevice
        {
            set
            {
                _scannedDevice = value;
            }
        }

        public DBSession DbSession
        {
            set
            {
                _dbSession = value;
            }
        }

        public int AssetID
        {
            set
            {
                _assetID = value;
            }
        } 

        public ScannedDeviceMergeType MergeType
        {
            set
            {
                _mergeType = value;
            }
        }

        protected override ErrorCode ErrorCode
        {
            get
            {
                return inventoryModuleErrorCode;
            }
        }

        public override object Clone()
        {
            MergeScannedDeviceCommand c = new MergeScannedDeviceCommand();
            this.CloneProperties( c );
            return c;
        }
    }
}
