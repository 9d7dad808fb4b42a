/*
 * Shows which assets have a given installed file. The file id travels in the inherited Data, and
 * the file is loaded through the inventory service in a new session. AssetsWithFileDialog is then
 * shown with that file and the still-open session. Cancelling the dialog cancels execution, and
 * the session is closed afterwards in every case.
 */
using BrariVan.Application.Framework.AOM;
using System.Windows.Forms;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Summary description for OpenAssetsWithFileCommand.
    /// </summary>
    [CommandHandler("OpenAssetsWithFile")]
    public class OpenAssetsWithFileCommand : ApplicationCommand
    {
        public int InstalledFileId
        {
            get
            {
                // Data must hold a boxed int; null or any other type makes this unboxing cast
                // throw.
                return ( int )Data;
            }
            set
            {
                Data = value;
            }
        }

        protected override ErrorCode ErrorCode
        {
            get
            {
                return InventoryModuleErrorCode.OpenAssetsWithFile;
            }
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                return base.IsEnablingPrerequisiteMet;
            }
        }

        public OpenAssetsWithFileCommand( ApplicationModule module ) : base( module )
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
                    // The connected session stays open for the dialog's whole lifetime because the
                    // dialog receives it. The reassignment means the finally closes the connected
                    // session.
                    using ( dbSession = dbSession.Connect() )
                    {
                        file = InventoryAddIn.Instance.InventoryModule.Service.GetFile( dbSession, InstalledFileId );

                        using ( AssetsWithFileDialog dlg = new AssetsWithFileDialog( file, dbSession ) )
                        {
                            DialogResult dlgResult = dlg.ShowDialog();
                            // Only Cancel marks the args cancelled; any other dialog result leaves
                            // execution successful.
                            if ( dlgResult == DialogResult.Cancel )
                            {
                                args.Cancel = true;
                            }
                        }
                    }
                }
                finally
                {
                    dbSession.Close();
                }
            }
        }

        public override object Clone()
        {
            OpenAssetsWithFileCommand c = new OpenAssetsWithFileCommand( Module );
            CloneProperties( c );
            return c;
        }
    }
}
