/*
 * Composes an email from the current session's client address and full name to the user of the
 * single selected asset. It hands the message to the client-side MAPI mail call. The command needs
 * only view-asset permission and sets Result to true once the hand-off returns.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.SystemNotification;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	[CommandHandler("EmailAssetUser")]
	public sealed class EmailAssetUserCommand : AssetCommand
	{
		#region Constructors
		public EmailAssetUserCommand(ApplicationModule module) : base(module) { }
		#endregion

		protected override void AuthorizeCommand()
		{
			base.ValidateExecutionAuthorization(Business.Inventory.InventorySecurableOperations.ViewAsset);
		}

		protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
				bool enabled = false;

				// Exactly one selected asset is required, because execution reads a single current
				// asset.
				if (this.SelectedAssetsCount == 1)
					enabled = true;

				return enabled;
			}
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			Asset currentAsset = GetCurrentAsset();

			string fromAddress = TDE.Session.ClientEmailAddress;
			// When the asset has no user, an empty address and an empty display name are added as
			// the recipient instead of skipping it.
			string toAddress = currentAsset.User == null ? "" : currentAsset.User.Email.Address;

			Message msg = new Message();
			msg.FromAddress = new FromAddress(fromAddress, TDE.Session.ClientFullName);
			msg.ToAddresses.Add(toAddress, currentAsset.User == null ? "" : currentAsset.User.FullName);

			Email.SendClientSideMapiMailMessage(msg);

			// Result is set only after the mail call returns, so if that call throws, Result is
			// left unchanged.
			this.Result = true;
		}

		protected override ErrorCode ErrorCode
		{
			get { return InventoryModuleErrorCode.EmailAssetUser; }
		}

		public override object Clone()
		{
			EmailAssetUserCommand clone = new EmailAssetUserCommand(this.Module);
			base.CloneProperties(clone);
			return clone;
		}
	}
}
