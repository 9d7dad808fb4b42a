// Stand-in for the host program's Administration add-in, written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public sealed class AdministrationAddIn : ApplicationAddIn
    {
        public static readonly string Key = typeof(AdministrationAddIn).FullName;

        private const int NameMetadataIdValue = 1350;

        private AdministrationModule _administrationModule;
        private ReportingModule _reportingModule;
        private readonly AdministrationDataCache _dataCache = new AdministrationDataCache();
        private readonly ConfigurationPanelDescriptorCollection _configurationPanelDescriptors = new ConfigurationPanelDescriptorCollection();
        private readonly List<IConfigurationPanel> _configurationWizardPanels = new List<IConfigurationPanel>();

        public AdministrationAddIn()
            : base()
        {
        }

        // The add-in registered in TDE.AddIns; when the host did not register one, it is created, registered and initialized here.
        public new static AdministrationAddIn Instance
        {
            get
            {
                var addIn = TDE.AddIns[Key] as AdministrationAddIn;
                if (addIn == null)
                {
                    addIn = new AdministrationAddIn();
                    TDE.AddIns.Add(Key, addIn);
                    addIn.Initialize();
                }
                return addIn;
            }
        }

        public override int NameMetadataId
        {
            get { return NameMetadataIdValue; }
        }

        public AdministrationModule AdministrationModule
        {
            get
            {
                if (_administrationModule == null)
                {
                    LoadModules();
                }
                return _administrationModule;
            }
        }

        public ReportingModule ReportingModule
        {
            get
            {
                if (_reportingModule == null)
                {
                    LoadModules();
                }
                return _reportingModule;
            }
        }

        public AdministrationDataCache DataCache
        {
            get { return _dataCache; }
        }

        // Root descriptors of the administration console tree; other modules add their panels below them.
        public ConfigurationPanelDescriptorCollection ConfigurationPanelDescriptors
        {
            get
            {
                if (_configurationPanelDescriptors.Count == 0)
                {
                    ResetConfigurationPanelDescriptors();
                }
                return _configurationPanelDescriptors;
            }
        }

        public List<IConfigurationPanel> ConfigurationWizardPanels
        {
            get { return _configurationWizardPanels; }
        }

        // The technicians (users marked as technicians), for every area.
        public static TechnicianBindingSource GetTechnicians(ShowTechniciansConfiguration.TechniciansArea area)
        {
            var session = BrariVan.Core.DataAccess.DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session.Connect())
                {
                    return new TechnicianBindingSource(Instance.AdministrationModule.Service.GetAllTechnicianInfos(session));
                }
            }
            finally
            {
                session.Close();
            }
        }

        // Builds the root descriptors anew, so that a new console load does not add the modules' panels twice.
        internal void ResetConfigurationPanelDescriptors()
        {
            _configurationPanelDescriptors.Clear();
            var factory = AdministrationConfigurationPanelFactory.Instance;
            _configurationPanelDescriptors.Add(new ConfigurationPanelDescriptor(factory, AdministrationConfigurationPanelFactory.ModuleRoot, AdministrationConfigurationPanelFactory.ModuleRootTitleMetadataId, null, "Modules"));
            var baseData = new ConfigurationPanelDescriptor(factory, AdministrationConfigurationPanelFactory.BaseDataRoot, AdministrationConfigurationPanelFactory.BaseDataRootTitleMetadataId, null, "Base Data");
            baseData.ChildConfigurationPanelDescriptors.Add(new ConfigurationPanelDescriptor(factory, AdministrationConfigurationPanelFactory.UserBaseData, AdministrationConfigurationPanelFactory.UserBaseDataTitleMetadataId, null, "Users"));
            _configurationPanelDescriptors.Add(baseData);
            _configurationPanelDescriptors.Add(new ConfigurationPanelDescriptor(factory, AdministrationConfigurationPanelFactory.AutoLogData, AdministrationConfigurationPanelFactory.AutoLogDataTitleMetadataId, null, "Auto Log Data"));
        }

        protected override void InitializeCore()
        {
        }

        public override void LoadModules()
        {
            if (_administrationModule == null)
            {
                _administrationModule = (AdministrationModule)AddModule(new AdministrationModule(this));
            }
            if (_reportingModule == null)
            {
                _reportingModule = (ReportingModule)AddModule(new ReportingModule(this));
            }
        }

        protected override void DisposeCore()
        {
        }
    }

    public class TechnicianBindingSource : BindingSource
    {
        public TechnicianBindingSource(object dataSource)
            : base(dataSource, null)
        {
        }

        public void ApplySort(string propertyName, System.ComponentModel.ListSortDirection direction)
        {
            ApplySort(GetItemProperties(null)[propertyName], direction);
        }
    }

    public class AdministrationAddInException : Exception
    {
        public AdministrationAddInException(ErrorCode errorCode, string argument)
            : base(string.Format("{0} ({1})", errorCode == null ? "Administration error" : errorCode.DefaultMessage, argument))
        {
            ErrorCode = errorCode;
        }

        public ErrorCode ErrorCode { get; private set; }
    }
}
