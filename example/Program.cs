using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory;
using BrariVan.Application.TechnicianClient.AddIn.SoftwareLicenseManagement;

namespace BrariVan.TechnicianClient.Example
{
    /// <summary>
    /// The start: does the host program's part and no more.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            // An error in the message loop is shown to the technician, and the program goes on.
            System.Windows.Forms.Application.ThreadException += (sender, e) => TDE.ShowErrorDialog(e.Exception);
            System.Windows.Forms.Application.Run(TechnicianClientHost.Start());
        }
    }

    /// <summary>
    /// Signs in the technician of the settings, registers and initializes the host's software-licensing
    /// add-in and the Inventory add-in as the host does, and builds its explorer.
    /// </summary>
    public static class TechnicianClientHost
    {
        public static Form Start()
        {
            // The technician of the settings signs in.
            TechnicianSession technician = TDE.Session;
            AdministrationAddIn administration = AdministrationAddIn.Instance;
            SoftwareLicensingAddIn softwareLicensing = new SoftwareLicensingAddIn();
            TDE.AddIns.Add(SoftwareLicensingAddIn.Key, softwareLicensing);
            softwareLicensing.Initialize();

            InventoryAddIn inventory = new InventoryAddIn();
            TDE.AddIns.Add(InventoryAddIn.Key, inventory);
            inventory.Initialize();

            CommandBarCollection commandBars = new CommandBarCollection();
            inventory.InventoryModule.AddCommonMenuItems(commandBars);
            Form explorer = (Form)inventory.InventoryModule.CreateExplorer(commandBars);

            // The host's own Tools entries: the administration console and the configuration wizard.
            ToolStripMenuItem tools = (ToolStripMenuItem)((MainMenuBar)commandBars[CommandBarName.MainMenu])["Tools"].WindowsTag;
            tools.DropDownItems.Add("Administration Console...", null,
                (sender, e) => administration.AdministrationModule.Commands["DisplayAdministrationConsole"].Execute(null));
            tools.DropDownItems.Add("Configuration Wizard...", null,
                (sender, e) => administration.AdministrationModule.Commands["DisplayConfigurationWizard"].Execute(null));
            return explorer;
        }
    }
}
