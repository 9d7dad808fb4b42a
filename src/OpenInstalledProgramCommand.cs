using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	/// <summary>
	/// Opens the Installed Program dialog
	/// </summary>    
	[CommandHandler("OpenInstalledProgram")]
	public class OpenInstalledProgramCommand : ApplicationCommand
	{
		/// <summary>
		/// Installed Program ID for which Installed Program dialog has to be opened
		/// </summary>
		public Int32 InstalledProgramId
		{
			// Data must hold a boxed Int32 before execution, or this unboxing throws.
			get { return (Int32)this.Data; }
			set { this.Data = value; }
        }

		/// <summary>
		/// Gets <c>ErrorCode</c> to handle Exceptions from the different operations of the Command.
		/// </summary>
		protected override ErrorCode ErrorCode
		{
            get { return InventoryModuleErrorCode.OpenInstalledProgram ; }
        }

		/// <summary>
		/// Gets a value indicating whether all the prerequisites to enable the command 
		/// are met.
		/// </summary>        
		protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
                return base.IsEnablingPrerequisiteMet ;
            }
        }

        /// <summary>
        /// Main constructor for <c>OpenInstalledProgramCommand</c> class.
        /// </summary>
        /// <param name="module">The module that includes this command</param>
        public OpenInstalledProgramCommand(ApplicationModule module)
            : base(module)
        { }

		/// <summary>
		/// Executes the command
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="args"> A <c>CommandExecutionEventArgs</c>that contains the event data.</param>
		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			using (WaitCursor wc = new WaitCursor())
			{
				InstalledSoftware installProgram = null;
                
                // The session is opened outside the try so that the finally block can close it
                // even if Connect or the lookup throws.
                DBSession session = DBSession.OpenNew(TDE.Credentials);
				try
				{
                    // Connect returns the session that is reassigned here, so the finally block
                    // closes that same instance after the using block has disposed it.
                    using (session = session.Connect())
                    {
                        installProgram = InventoryAddIn.Instance.InventoryModule.Service.
                            GetInstalledSoftware(session, InstalledProgramId);
                    }
				}
				finally
				{
                    session.Close();
				}
				// The dialog opens after the session is closed, so no connection stays held while
				// the modal window waits for the user.
				using (InstalledProgramInformationDialog dialog = new InstalledProgramInformationDialog(installProgram))
				{
					DialogResult dr = dialog.ShowDialog();

					//to keep the command MRU list up to date
					// When the dialog is canceled, the command is also canceled. 
					// This prevents the MRU list to be updated and applied thus with the 
					// unneeded scrollbar that is used to limit its size. 
					if (dr == DialogResult.Cancel)
					{
						args.Cancel = true;
					}
				}
			}
		}

        #region Clone
        /// <summary>
        /// Clones the initial properties ot this command to a new command.
        /// </summary>        
        public override Object Clone()
        {
            OpenInstalledProgramCommand command = new OpenInstalledProgramCommand(this.Module);
            CloneProperties(command);
            return command;
        }
        #endregion
    }
}
