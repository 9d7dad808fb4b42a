/*
 * Shows which assets have a given installed program. The program id travels in the inherited Data,
 * and the installed software record is loaded through the inventory service in a new session.
 * AssetsWithProgramDialog is then shown with that record and the still-open session. Cancelling
 * the dialog cancels execution, and the session is closed afterwards in every case.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DataAccess;
using System.Windows.Forms;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Summary description for OpenAssetsWithProgramCommand.
    /// </summary>
    [CommandHandler("OpenAssetsWithProgram")]
    public class OpenAssetsWithProgramCommand : ApplicationCommand
    {
        public int InstalledProgramId
        {
            get
            {
                // Data must hold a boxed int; null or any other type makes this unboxing cast
                // throw.
                return (int)Data;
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
                return InventoryModuleErrorCode.OpenAssetsWithProgram;
            }
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                return base.IsEnablingPrerequisiteMet;
            }
        }

        public OpenAssetsWithProgramCommand(ApplicationModule module) : base(module)
        {
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            using (new WaitCursor())
            {
                BrariVan.Core.BOM.Inventory.InstalledSoftware installedSoftware = null;

                DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (dbSession = dbSession.Connect())
                    {
                        // The dialog below receives both this record and the open session, so the
                        // session is kept connected until the dialog is disposed.
                        installedSoftware = InventoryAddIn.Instance.InventoryModule.Service.GetInstalledSoftware(dbSession, InstalledProgramId);

                        using (AssetsWithProgramDialog dlg = new AssetsWithProgramDialog(installedSoftware, dbSession))
                        {
                            DialogResult dlgResult = dlg.ShowDialog();
                            // Only Cancel marks the args cancelled; any other dialog result leaves
                            // execution successful.
                            if (dlgResult == DialogResult.Cancel)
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
            OpenAssetsWithProgramCommand c = new OpenAssetsWithProgramCommand(Module);
            CloneProperties( c );
            return c;
        }
    }
}
