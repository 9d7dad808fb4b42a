/*
 * Lets the user attach a set of programs to a software title. Execution first runs the
 * integration's software-title selection command, then reads the program ids from Data and the
 * chosen title id from that command's Result. It then writes the association through a software
 * licensing instance in a new database session and saves it. The command is only shown when
 * software license management is licensed.
 */
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM;
using BrariVan.Core.Configuration;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Business.Administration;
using BrariVan.Business.Cache;
using BrariVan.Business.Inventory;
using BrariVan.Business.Purchasing;
using BrariVan.Business.Reporting;
using BrariVan.Business.Reporting.Interfaces;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Core.ServiceManagement;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	#region AssociateProgramsWithTitleCommand

	[CommandHandler("AssociateProgramWithTitle")]
	public sealed class AssociateProgramWithTitleCommand : ApplicationCommand
	{
		#region Constructors
		public AssociateProgramWithTitleCommand(ApplicationModule module)
		  : base(module)
		{
			// Visibility is decided once, when the command is constructed, from the licensing
			// check.
			this.Visible = TDE.Licensing.IsItemLicensed(LicenseItemName.SoftwareLicenseManagement);
		}
		#endregion

		#region Constants
		private const int CannotAddProgramsToSoftwareTitleDialogCaptionId = 4652;
		private const int CannotAddProgramsToSoftwareTitleDialogMessageId = 4653;
		#endregion

		#region Properties
		protected override ErrorCode ErrorCode
		{
			get { return InventoryModuleErrorCode.AssociateProgramWithTitle; }
		}
		#endregion

		#region Methods
		protected override void AuthorizeCommand()
		{
			base.AuthorizeCommand();
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			ApplicationCommand command = TDE.Integration.SelectSoftwareTitleCommand;
			CommandExecutionEventArgs cmdArgs = new CommandExecutionEventArgs(command.Name);
			// The selection command runs synchronously, so when Execute returns, cmdArgs.Cancel
			// and command.Result already reflect the user's choice.
			command.Execute(this, cmdArgs);

			// no item selected, this means the lookup window had been cancelled closed
			if (cmdArgs.Cancel)
				// exit the method without performing anything else
				return;

			IdCollection programsToAdd = this.Data as IdCollection;

			// If Data is not an IdCollection, the method returns quietly and nothing is written.
			if (programsToAdd == null)
			{
				return;
			}

			// add the programs to the title
			DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (dbSession = dbSession.Connect())
				using (Business.SoftwareLicensing.SoftwareLicensing softwareLicensing = SoftwareLicensingFactory.GetInstance(TDE.Credentials))
				{
					// command.Result is cast to int, so the selection command must leave a boxed
					// int there; any other value throws before anything is added.
					softwareLicensing.AddProgramsToSoftwareTitle(dbSession, (int)command.Result, programsToAdd);

					// SaveChanges runs only after AddProgramsToSoftwareTitle returns, so if the
					// add throws, nothing is saved.
					dbSession.SaveChanges();
				}
			}
			finally
			{
				// The using block reassigns dbSession to the connected session, so this check and
				// Close act on that session, and Close is skipped once it no longer reports open.
				if (dbSession.IsOpen)
					// Close DB connection even if exception is thrown from try block.
					dbSession.Close();
			}
		}
		#endregion

		#region Overridden Methods
		public override object Clone()
		{
			AssociateProgramWithTitleCommand clone = new AssociateProgramWithTitleCommand(this.Module);
			base.CloneProperties(clone);
			return clone;
		}
		#endregion

	}

	#endregion
}
