/*
 * Asks the user to pick an asset type in asset-discovery mode and keeps the result in AssetType,
 * which callers read after execution. It is null whenever the dialog ends with anything but OK.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	public class ChangeScannedDeviceAssetTypeCommand : ApplicationCommand
	{
		#region Fields
		// support all asset types again (in accordance with previous version)
		private AssetType _assetType;
		#endregion

		#region Properties
		protected override ErrorCode ErrorCode
		{
			get { return InventoryModuleErrorCode.ChangeScannedDeviceAssetType; }
		}

		public AssetType AssetType
		{
			get
			{
				return _assetType;
			}
		}
		#endregion


		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			// support all asset types again (in accordance with previous version)
			using (AssetTypeSelectionDialog dlg = new AssetTypeSelectionDialog(AssetTypeSelectionMode.AssetDiscovery))
			{
				if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					_assetType = dlg.AssetType;
				}
				else
				{
					// Clearing the field on a non-OK result keeps a type picked in an earlier run
					// from being reported again.
					_assetType = null;
				}
			}
		}

		protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
				return base.IsEnablingPrerequisiteMet;
			}
		}

		#region Overridden Methods
		public override object Clone()
		{
			// Unlike the other commands, this one is built with the parameterless constructor and
			// gets no module argument.
			ChangeScannedDeviceAssetTypeCommand clone = new ChangeScannedDeviceAssetTypeCommand();
			base.CloneProperties(clone);
			return clone;
		}
		#endregion
	}
}
