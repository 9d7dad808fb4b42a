// Stand-in for the host program's configuration panel framework (panels, descriptors, factories), written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public interface IConfigurationPanel
    {
        string Name { get; }

        void Save();

        void Cancel();
    }

    public abstract class ConfigurationPanelFactory
    {
        public abstract IConfigurationPanel GetPanel(ConfigurationPanelDescriptor configurationPanelDescriptor);
    }

    public class ConfigurationPanelDescriptor
    {
        private readonly int _titleMetadataId;
        private readonly string _defaultTitle;

        public ConfigurationPanelDescriptor(ConfigurationPanelFactory factory, string panelName, int titleMetadataId, Icon smallIcon)
            : this(factory, panelName, titleMetadataId, smallIcon, null)
        {
        }

        internal ConfigurationPanelDescriptor(ConfigurationPanelFactory factory, string panelName, int titleMetadataId, Icon smallIcon, string defaultTitle)
        {
            _defaultTitle = defaultTitle;
            Factory = factory;
            PanelName = panelName;
            SmallIcon = smallIcon;
            _titleMetadataId = titleMetadataId;
            ChildConfigurationPanelDescriptors = new ConfigurationPanelDescriptorCollection();
        }

        public ConfigurationPanelFactory Factory { get; private set; }

        public string PanelName { get; private set; }

        public Icon SmallIcon { get; private set; }

        public string Title
        {
            get
            {
                return _defaultTitle == null
                    ? AdministrationAddIn.Instance.Localizer.GetLabelLocalized(_titleMetadataId)
                    : AdministrationAddIn.Instance.Localizer.GetLabelLocalized(_titleMetadataId, _defaultTitle);
            }
        }

        public ConfigurationPanelDescriptorCollection ChildConfigurationPanelDescriptors { get; private set; }
    }

    public class ConfigurationPanelDescriptorCollection : List<ConfigurationPanelDescriptor>
    {
        // Finds a descriptor by panel name in this collection or below it; null when none has that name.
        public ConfigurationPanelDescriptor this[string panelName]
        {
            get
            {
                foreach (ConfigurationPanelDescriptor descriptor in this)
                {
                    if (descriptor.PanelName == panelName)
                    {
                        return descriptor;
                    }
                    ConfigurationPanelDescriptor child = descriptor.ChildConfigurationPanelDescriptors[panelName];
                    if (child != null)
                    {
                        return child;
                    }
                }
                return null;
            }
        }
    }

    public enum ConfigurationPanelChangeType
    {
        General,
        Loaded,
        Add,
        Modify,
        Modified,
        Changed,
        AttributeChange,
        ConfigurationChanged,
        ConfigurationListChanged,
        ConfigurationReloadRequired,
        ConfigurationValues,
        Data,
        DataChanged,
        DataChangedByUser,
        ObjectAction,
        ObjectEdit,
        Cancel,
        Applied,
        Save,
        SaveChanges,
        SaveInProgress,
        SaveCompleted,
        Saved,
        DataSaved,
        ConfigurationSaved,
        ValuesCommitted
    }

    public class PanelChangedEventArgs : EventArgs
    {
        public PanelChangedEventArgs(ConfigurationPanelChangeType panelChangeType)
        {
            PanelChangeType = panelChangeType;
        }

        public ConfigurationPanelChangeType PanelChangeType { get; private set; }
    }

    // Base of the configuration panels shown by the administration console and the configuration wizard.
    public class BrariVanConfigurationPanel : BrariVanPanel
    {
        protected string _title;
        protected Image _largeImage;
        protected Icon _smallIcon;
        protected int _helpContextId;
        private bool _isDirty;

        public event Action<PanelChangedEventArgs> PanelChanged;

        public event EventHandler ProcessCanStart;

        public event EventHandler ProcessCanNotStart;

        public event EventHandler<ProcessStoppedEventArgs> ProcessStopped;

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public Image LargeImage
        {
            get { return _largeImage; }
            set { _largeImage = value; }
        }

        public Icon SmallIcon
        {
            get { return _smallIcon; }
            set { _smallIcon = value; }
        }

        public int HelpContextId
        {
            get { return _helpContextId; }
            set { _helpContextId = value; }
        }

        // What the wizard reports after the panel's process ran (e.g. whether an audit was started).
        public string Decision { get; set; }

        public virtual bool IsDirty
        {
            get { return _isDirty; }
        }

        // Changes mark the panel dirty; the save, load and cancel kinds clear it. Listeners (console, parent panels) hear every change.
        public void DoPanelChanged(ConfigurationPanelChangeType changeType)
        {
            switch (changeType)
            {
                case ConfigurationPanelChangeType.Loaded:
                case ConfigurationPanelChangeType.Cancel:
                case ConfigurationPanelChangeType.Applied:
                case ConfigurationPanelChangeType.Save:
                case ConfigurationPanelChangeType.SaveChanges:
                case ConfigurationPanelChangeType.SaveInProgress:
                case ConfigurationPanelChangeType.SaveCompleted:
                case ConfigurationPanelChangeType.Saved:
                case ConfigurationPanelChangeType.DataSaved:
                case ConfigurationPanelChangeType.ConfigurationSaved:
                case ConfigurationPanelChangeType.ConfigurationReloadRequired:
                case ConfigurationPanelChangeType.ValuesCommitted:
                    _isDirty = false;
                    break;
                default:
                    _isDirty = true;
                    break;
            }
            if (PanelChanged != null)
            {
                PanelChanged(new PanelChangedEventArgs(changeType));
            }
        }

        // The console and the wizard call this once the panel saved or dropped its changes.
        internal void AcceptChanges()
        {
            _isDirty = false;
        }

        // Called by the configuration wizard when the user presses Start on this panel.
        public virtual void StartProcess(object sender, CancelEventArgs e)
        {
        }

        public void FireProcessCanStartEvent()
        {
            if (ProcessCanStart != null)
            {
                ProcessCanStart(this, EventArgs.Empty);
            }
        }

        public void FireProcessCanNotStartEvent()
        {
            if (ProcessCanNotStart != null)
            {
                ProcessCanNotStart(this, EventArgs.Empty);
            }
        }

        public void FireProcessStoppedEvent(bool succeeded)
        {
            if (ProcessStopped != null)
            {
                ProcessStopped(this, new ProcessStoppedEventArgs(succeeded));
            }
        }
    }

    public class ProcessStoppedEventArgs : EventArgs
    {
        public ProcessStoppedEventArgs(bool succeeded)
        {
            Succeeded = succeeded;
        }

        public bool Succeeded { get; private set; }
    }
}
