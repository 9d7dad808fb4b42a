// Stand-in for the host program's Administration module (commands, events, service, editor pages), written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.Linq;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public sealed class AdministrationModule : ApplicationModule
    {
        public static readonly string Key = typeof(AdministrationModule).FullName;

        private const int NameMetadataIdValue = 1351;
        private const int MenuNameMetadataIdValue = 1351;

        private readonly AdministrationModuleEvents _events = new AdministrationModuleEvents();
        private readonly AdministrationService _service = new AdministrationService();
        private readonly EditorPageRegistry _userEditorPageRegistry = new EditorPageRegistry();

        internal AdministrationModule(ApplicationAddIn addIn)
            : base(Key, addIn)
        {
            LoadCommands();
        }

        public override int NameMetadataId
        {
            get { return NameMetadataIdValue; }
        }

        public override int MenuNameMetadataId
        {
            get { return MenuNameMetadataIdValue; }
        }

        public AdministrationModuleEvents Events
        {
            get { return _events; }
        }

        public AdministrationService Service
        {
            get { return _service; }
        }

        // Pages that other modules add to the user dialog (EditorPageLoad with host "UserDialog").
        public EditorPageRegistry UserEditorPageRegistry
        {
            get { return _userEditorPageRegistry; }
        }

        protected override void LoadCommands()
        {
            if (Commands["DisplayAdministrationConsole"] != null)
            {
                return;
            }
            Commands.Add(new DisplayAdministrationConsole(this));
            Commands.Add(new DisplayConfigurationWizard(this));
            Commands.Add(new NewNetworkCommand(this));
            Commands.Add(new OpenNetworkCommand(this));
            foreach (LookupTable table in new[] { LookupTable.Vendor, LookupTable.Technician, LookupTable.Location })
            {
                Commands.Add(new NewLookupEntityCommand(this, table));
                Commands.Add(new OpenLookupEntityCommand(this, table));
            }
            Commands.Add(new NewUserCommand(this));
            Commands.Add(new OpenUserCommand(this));
            Commands.Add(new GetUserInfoFromDataRowCommand(this));
            Commands.Add(new GetLocationInfoFromDataRowCommand(this));
            Commands.Add(new GetDepartmentInfoFromDataRowCommand(this));
        }

        public override void RegisterSecureableOperations()
        {
            SecureableOperations = AdministrationSecurableOperations.Operations;
            TDE.Security.RegisterSecurableOperations(AdministrationSecurableOperations.Operations);
        }
    }

    public sealed class AdministrationModuleEvents
    {
        public event EventHandler<EventArgs> AdministrationConsoleLoad;

        public event EventHandler<EventArgs> ConfigurationWizardLoad;

        public event EventHandler<EditorPageLoadEventArgs> EditorPageLoad;

        public event EventHandler<NetworkChangeEventArgs> NetworkChange;

        public void AdministrationConsoleLoading(object sender)
        {
            if (AdministrationConsoleLoad != null)
            {
                AdministrationConsoleLoad(sender, EventArgs.Empty);
            }
        }

        public void ConfigurationWizardLoading(object sender)
        {
            if (ConfigurationWizardLoad != null)
            {
                ConfigurationWizardLoad(sender, EventArgs.Empty);
            }
        }

        // Raised by an editor (e.g. the master item dialog) before it shows its pages, so that modules register theirs.
        public void EditorPageLoading(object sender, EditorPageLoadEventArgs args)
        {
            if (EditorPageLoad != null)
            {
                EditorPageLoad(sender, args);
            }
        }

        public void NetworkChanged(object sender, NetworkChangeEventArgs args)
        {
            if (NetworkChange != null)
            {
                NetworkChange(sender, args);
            }
        }
    }

    public class EditorPageLoadEventArgs : EventArgs
    {
        public EditorPageLoadEventArgs(string hostName)
        {
            HostName = hostName;
        }

        public string HostName { get; private set; }
    }

    public class NetworkChangeEventArgs : EventArgs
    {
        public NetworkChangeEventArgs(Network network, EditableObjectChangeType changeType)
        {
            Network = network;
            ChangeType = changeType;
        }

        public Network Network { get; private set; }

        public EditableObjectChangeType ChangeType { get; private set; }
    }

    public class EditorPageRegistry : List<IEditorPage>
    {
        public bool Contains(string pageName)
        {
            return this.Any(page => page.PageName == pageName);
        }
    }
}
