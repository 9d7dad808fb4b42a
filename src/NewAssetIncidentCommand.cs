/*
 * Command registered as "NewAssetIncident". It requires view-asset permission and is enabled only
 * when exactly one asset is selected. Running it shows an information message box and creates no
 * incident.
 */
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	/// <summary>
	/// Allows the creator to create an incident from a selected
	/// asset.
	/// </summary>
	[CommandHandler("NewAssetIncident")]
	public sealed class NewAssetIncidentCommand : AssetCommand
	{
		#region Constructors

		/// <summary>
		/// Initializes the command
		/// </summary>
		/// <param name="module">The Addin module</param>
		public NewAssetIncidentCommand(ApplicationModule module)
			: base(module)
		{ }
		#endregion

		protected override ErrorCode ErrorCode
		{
			get { return InventoryModuleErrorCode.NewAssetIncident; }
		}

		protected override void AuthorizeCommand()
		{
			// Viewing the asset is the only permission checked here, so users who cannot edit
			// assets can still run the command.
			base.ValidateExecutionAuthorization(Business.Inventory.InventorySecurableOperations.ViewAsset);
		}

		protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
				bool enabled = false;

				// With zero selected assets, or with two or more, the command is disabled.
				if (this.SelectedAssetsCount == 1)
					enabled = true;

				return enabled;
			}
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			TDE.ShowDialog("Incident creation feature is deferred", "Not Implemented", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		#region Overridden Methods
		public override object Clone()
		{
			// The clone is built with the same module, and the base class copies the other
			// properties onto it.
			NewAssetIncidentCommand clone = new NewAssetIncidentCommand(this.Module);

			base.CloneProperties(clone);
			return clone;
		}
		#endregion
	}
}
