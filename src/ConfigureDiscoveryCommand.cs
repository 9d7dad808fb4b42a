/*
 * Administrator-only command that opens the administration console on the network discovery
 * landing panel. It looks up the administration module's DisplayAdministrationConsole command,
 * sets the panel name and executes it.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Summary description for ConfigureDiscoveryCommand.
    /// </summary>
    [CommandHandler("ConfigureDiscoveryCommand")]
    public class ConfigureDiscoveryCommand : ApplicationCommand
    {
        public ConfigureDiscoveryCommand( ApplicationModule applicationModule ) : base( applicationModule )
		{
		}

        protected override void AuthorizeCommand()
        {
            // Authorization here requires administrator rights rather than a specific securable
            // operation.
            this.ValidateAdministratorAuthorization();
        }

        protected override ErrorCode ErrorCode
        {
            get
            {
                return InventoryModuleErrorCode.ConfigureDiscoveryCommandError;
            }
        }

        public override object Clone()
        {
            var c = new ConfigureDiscoveryCommand( this.Module );
            this.CloneProperties( c );
            return c;
        }

        protected override void ExecuteCore( object sender, CommandExecutionEventArgs args )
        {
            // The as-cast yields null if the registered command is missing or of another type, and
            // then nothing happens. The panel name is set before Execute so the console opens on
            // that panel.
            var configurationCommand = AdministrationAddIn.Instance.AdministrationModule.Commands[ "DisplayAdministrationConsole" ] as DisplayAdministrationConsole;
            if ( configurationCommand != null )
            {
                configurationCommand.PanelToOpenName = "NetworkDiscoveryLandingConfigurationPanel";
                configurationCommand.Execute( null );
            }
        }
    }
}
