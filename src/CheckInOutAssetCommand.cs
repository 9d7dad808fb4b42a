/*
 * Command registered as "CheckInOutAsset" for assets. It needs edit-asset permission and is
 * enabled only for a single selected asset that can be modified. Running it shows an information
 * message box and changes nothing.
 */
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.Configuration;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.SystemNotification;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	[CommandHandler("CheckInOutAsset")]
	public sealed class CheckInOutAssetCommand : AssetCommand
	{
		#region Constructors
		public CheckInOutAssetCommand(ApplicationModule module)
			: base(module)
		{ }
		#endregion

		protected override ErrorCode ErrorCode
		{
			get { return InventoryModuleErrorCode.CheckInOutAsset; }
		}

		protected override void AuthorizeCommand()
		{
			// This checks the edit permission even though execution only shows a message.
			base.ValidateExecutionAuthorization(Business.Inventory.InventorySecurableOperations.EditAsset);
		}

		protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
				bool enabled = false;

				// Both conditions must hold: with zero or several assets selected, the command
				// stays disabled even if they can be modified.
				if (this.SelectedAssetsCount == 1 && this.CanModifySelectedAsset)
					enabled = true;

				return enabled;
			}
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			TDE.ShowDialog("Check In/Check Out feature is deferred", "Not Implemented", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public override object Clone()
		{
			// The clone gets the same module, and the base class copies the remaining properties
			// onto it.
			CheckInOutAssetCommand clone = new CheckInOutAssetCommand(this.Module);
			CloneProperties(clone);
			return clone;
		}
	}
}
