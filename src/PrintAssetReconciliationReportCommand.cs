/*
 * Abstract base for report-printing commands that require ViewAsset permission. Its
 * GetReportConfig helper looks a report up by key in the reporting module's registry and readies
 * it before returning it. A missing key is logged and raised as ReportNotFound. A config not yet
 * initialized gets its report document initialized with the current credentials' token through a
 * short-lived Reporting instance; an initialized one is refreshed instead.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Inventory;
using BrariVan.Business.Reporting;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Summary description for PrintAssetReconciliationReport.
    /// </summary>
    [CommandHandler("PrintAssetReconciliationReport")]
    public abstract class PrintAssetReconciliationReportCommand : ApplicationCommand
    {
        public PrintAssetReconciliationReportCommand( ApplicationModule module ) : base( module )
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization( InventorySecurableOperations.ViewAsset );
        }
        
        protected static IReportConfig GetReportConfig( string reportKey )
        {
            // Get the report config
            IReportConfig config = AdministrationAddIn.Instance.ReportingModule.ReportsRegistry[ reportKey ];
            // Null means the key is not registered; the key is logged and then thrown with the
            // exception, so callers never receive a null config.
            if ( config == null )
            {
                Log.Error( "Failed to retrieve ReportConfig from ReportsRegistry.  Looked for \"{0}\" but got null", new object[] { reportKey } );
                throw new AdministrationAddInException( ReportingModuleErrorCode.ReportNotFound, reportKey );
            }

            // Initialize the report document
            if ( !config.IsInitialized )
            {
                BrariVan.Business.Reporting.Reporting reporting = ReportingFactory.GetInstance( TDE.Credentials );
                try
                {
                    reporting.InitializeReportDocument( config, TDE.Credentials.Token );
                }
                finally
                {
                    // Dispose runs in the finally, so the Reporting instance is released even if
                    // initialization throws.
                    if ( reporting != null )
                    {
                        reporting.Dispose();
                    }
                }
            }
            else
            {
                config.RefreshReport();
            }

            return config;
        }
    }
}
