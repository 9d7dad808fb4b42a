// Stand-in for the host program's software-licensing add-in (its module and the software title commands that
// TDE.Integration hands to the Inventory add-in), written from the add-in's calls.
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicenseManagement
{
    public sealed class SoftwareLicensingAddIn : ApplicationAddIn
    {
        public static readonly string Key = typeof(SoftwareLicensingAddIn).FullName;

        public override void LoadModules()
        {
            AddModule(new SoftwareLicensingModule(this));
        }
    }

    // Registers the commands on the software titles ("SOFTWARETITLE").
    public sealed class SoftwareLicensingModule : ApplicationModule
    {
        public static readonly string Key = typeof(SoftwareLicensingModule).FullName;

        internal SoftwareLicensingModule(ApplicationAddIn addIn)
            : base(Key, addIn)
        {
        }

        protected override void LoadCommands()
        {
            Commands.Add(new SelectSoftwareTitleCommand(this));
            Commands.Add(new AssignLicenseCommand(this));
            Commands.Add(new RevokeLicenseCommand(this));
            Commands.Add(new OpenSoftwareTitleCommand(this));
        }
    }
}
