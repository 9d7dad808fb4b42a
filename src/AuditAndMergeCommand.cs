/*
 * Finds Audit.exe and runs it in merge mode, waiting for it to finish. It looks first in the
 * directory named by a machine-wide registry value and then in the deployment share directory.
 * After the process exits it runs the inventory module's MergeAuditData command, asking it to
 * close its merge form on success. It then refreshes the active browse grid. If neither location
 * has the executable, it raises InventoryAddInException with UnableToFindAuditExecutable.
 */
using BrariVan.Application.Framework.AOM;
using System.Diagnostics;
using System.IO;
using BrariVan.Core.Configuration;
using Microsoft.Win32;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Summary description for AuditAndMergeCommand.
    /// </summary>
    [CommandHandler("AuditAndMergeCommand")]
    public sealed class AuditAndMergeCommand : AssetCommand
    {
        public AuditAndMergeCommand( ApplicationModule module )
            : base( module )
		{
        }
        protected override ErrorCode ErrorCode
        {
            get
            {
                return InventoryModuleErrorCode.AuditAndMerge;
            }
        }
        protected override void ExecuteCore( object sender, CommandExecutionEventArgs args )
        {
            // Registry.GetValue returns null when the key itself is absent, and the
            // null-coalescing keeps this a string. An empty directory makes Path.Combine yield the
            // bare "Audit.exe", which resolves against the current directory.
            string applicationDirectory = ( string )Registry.GetValue(
                ConfigurationConstants.BrariVanRootHKLMRegistryKey,
                ConfigurationConstants.BrariVanPathRegistryValueName,
                string.Empty ) ?? string.Empty;

            string auditAppPath = Path.Combine( applicationDirectory, "Audit.exe" );
            if ( !File.Exists( auditAppPath ) )
            {
                // let's find installed application paths of the current instance of application
                DirectoryInfo shareDirectory = TDE.ProductDeploymentValues.ShareDirectory;
                if ( shareDirectory == null )
                {
                    // With no share directory there is no second place to search, so the error
                    // records that the share path was null.
                    throw new InventoryAddInException( InventoryModuleErrorCode.UnableToFindAuditExecutable, "SharePath=null" );
                }
                string sharePath = shareDirectory.FullName;

                // This is the second and last location tried; the full failing path goes into the
                // exception so the searched location is visible.
                auditAppPath = Path.Combine( sharePath, "Audit.exe" );
                if ( !File.Exists( auditAppPath ) )
                {
                    throw new InventoryAddInException( InventoryModuleErrorCode.UnableToFindAuditExecutable, auditAppPath );
                }
            }

            using ( new WaitCursor() )
            {
                ProcessStartInfo psi = new ProcessStartInfo( auditAppPath, "/M" );
                Process p = Process.Start( psi );
                // WaitForExit blocks until Audit.exe ends, so the merge below starts only after
                // the audit process has finished, with the wait cursor showing the whole time.
                p.WaitForExit();

                MergeAuditDataCommandEventArgs mergeArgs = new MergeAuditDataCommandEventArgs( true );
                MergeAuditDataCommand mergeCommand = ( MergeAuditDataCommand )( InventoryAddIn.InventoryModule.Commands[ "MergeAuditData" ] );
                mergeCommand.Execute( this, mergeArgs );

                if ( TDE.ActiveExplorer.BrowseGrid != null )
                {
                    (( BrariVanGrid )( TDE.ActiveExplorer.BrowseGrid )).RefreshData( true );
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

        public override object Clone()
        {
            AuditAndMergeCommand c = new AuditAndMergeCommand( Module );
            this.CloneProperties( c );
            return c;
        }
    }
}
