/*
 * Opens the details of one installed file. It loads the file by the id held in Data using a
 * short-lived session, closes that session, then shows InstalledFileDialog in Edit mode.
 * Cancelling the dialog cancels execution.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Framework.ErrorHandling;
using System.Windows.Forms;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Summary description for OpenInstalledFileCommand.
    /// </summary>
    [CommandHandler("OpenInstalledFile")]
    public class OpenInstalledFileCommand : ApplicationCommand
    {
        public int InstalledFileId
        {
            get
            {
                // Data must hold a boxed int; null or any other type makes this unboxing cast
                // throw.
                return (int)this.Data;
            }
            set
            {
                this.Data = value;
            }
        }

        protected override ErrorCode ErrorCode
        {
            get
            {
                return InventoryModuleErrorCode.OpenInstalledFile;
            }
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                return base.IsEnablingPrerequisiteMet;
            }
        }

        public OpenInstalledFileCommand( ApplicationModule module )
            : base( module )
        {
        }

        protected override void ExecuteCore( object sender, CommandExecutionEventArgs args )
        {
            using ( new WaitCursor() )
            {

                File file = null;

                DBSession dbSession = DBSession.OpenNew( TDE.Credentials );
                try
                {
                    using ( dbSession = dbSession.Connect() )
                    {
                        file = InventoryAddIn.Instance.InventoryModule.Service.GetFile( dbSession, InstalledFileId );
                    }
                }
                finally
                {
                    // The session is closed before the dialog opens, so the dialog works only with
                    // the loaded file object and is given no session.
                    dbSession.Close();
                }

                // If GetFile throws, the finally still closes the session and this dialog is never
                // shown.
                using ( InstalledFileDialog dlg = new InstalledFileDialog( file, EditableObjectChangeType.Edit ) )
                {
                    DialogResult dlgResult = dlg.ShowDialog();
                    // Only a Cancel result cancels; OK or other results leave execution
                    // successful.
                    if ( dlgResult == DialogResult.Cancel )
                    {
                        args.Cancel = true;
                    }
                }
            }
        }

        public override object Clone()
        {
            OpenInstalledFileCommand c = new OpenInstalledFileCommand( Module );
            CloneProperties( c );
            return c;
        }
    }
}
