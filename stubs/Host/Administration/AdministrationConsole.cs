// Stand-in for the host program's administration console (tree of configuration panels and the panel host), written from the add-in's calls.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    // Shows the tree of ConfigurationPanelDescriptors; selecting a node opens its panel through the descriptor's factory.
    public class AdministrationConsole : BrariVanForm
    {
        private readonly TreeView _tree = new TreeView();
        private readonly Panel _panelHost = new Panel();
        private readonly Label _titleLabel = new Label();
        private readonly Button _saveButton = new Button();
        private readonly Button _cancelButton = new Button();
        private readonly Button _closeButton = new Button();
        private readonly ImageList _images = new ImageList();
        private IConfigurationPanel _currentPanel;
        private TreeNode _currentNode;

        public AdministrationConsole()
        {
            Text = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(ConsoleTitleMetadataId, "Administration Console");
            Name = "AdministrationConsole";
            Size = new Size(960, 680);
            StartPosition = FormStartPosition.CenterScreen;

            // Sized before the splitter is placed: a distance beyond the control's width is refused.
            var split = new SplitContainer { Size = new Size(940, 600), FixedPanel = FixedPanel.Panel1 };
            split.SplitterDistance = 260;
            split.Dock = DockStyle.Fill;
            _tree.Dock = DockStyle.Fill;
            _tree.HideSelection = false;
            _tree.ImageList = _images;
            _tree.BeforeSelect += Tree_BeforeSelect;
            _tree.AfterSelect += Tree_AfterSelect;
            split.Panel1.Controls.Add(_tree);

            _titleLabel.Dock = DockStyle.Top;
            _titleLabel.Height = 32;
            _titleLabel.Font = new Font(Font.FontFamily, 12f, FontStyle.Bold);
            _titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            _panelHost.Dock = DockStyle.Fill;
            _panelHost.AutoScroll = true;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            _closeButton.Text = "Close";
            _closeButton.Name = "closeButton";
            _cancelButton.Text = "Cancel";
            _cancelButton.Name = "cancelButton";
            _saveButton.Text = "Save";
            _saveButton.Name = "saveButton";
            buttons.Controls.Add(_closeButton);
            buttons.Controls.Add(_cancelButton);
            buttons.Controls.Add(_saveButton);
            _saveButton.Click += delegate { SaveCurrentPanel(); };
            _cancelButton.Click += delegate { CancelCurrentPanel(); };
            _closeButton.Click += delegate { Close(); };

            split.Panel2.Controls.Add(_panelHost);
            split.Panel2.Controls.Add(_titleLabel);
            split.Panel2.Controls.Add(buttons);
            Controls.Add(split);

            LoadTree();
        }

        private const int ConsoleTitleMetadataId = 1352;

        public TreeView Tree
        {
            get { return _tree; }
        }

        public IConfigurationPanel CurrentPanel
        {
            get { return _currentPanel; }
        }

        // The descriptors are built anew and the modules asked to add theirs (AdministrationConsoleLoad), then shown as a tree.
        private void LoadTree()
        {
            AdministrationAddIn addIn = AdministrationAddIn.Instance;
            addIn.ResetConfigurationPanelDescriptors();
            addIn.AdministrationModule.Events.AdministrationConsoleLoading(this);

            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            _images.Images.Clear();
            foreach (ConfigurationPanelDescriptor descriptor in addIn.ConfigurationPanelDescriptors)
            {
                _tree.Nodes.Add(CreateNode(descriptor));
            }
            _tree.ExpandAll();
            _tree.EndUpdate();
        }

        private TreeNode CreateNode(ConfigurationPanelDescriptor descriptor)
        {
            var node = new TreeNode(descriptor.Title) { Tag = descriptor, Name = descriptor.PanelName };
            if (descriptor.SmallIcon != null)
            {
                _images.Images.Add(descriptor.PanelName, descriptor.SmallIcon);
                node.ImageKey = descriptor.PanelName;
                node.SelectedImageKey = descriptor.PanelName;
            }
            foreach (ConfigurationPanelDescriptor child in descriptor.ChildConfigurationPanelDescriptors)
            {
                node.Nodes.Add(CreateNode(child));
            }
            return node;
        }

        // Opens the panel of that name; false when no descriptor has it.
        public bool OpenPanel(string panelName)
        {
            TreeNode node = _tree.Nodes.Find(panelName, true).FirstOrDefault();
            if (node == null)
            {
                return false;
            }
            _tree.SelectedNode = node;
            return _currentNode == node;
        }

        private void Tree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (!ConfirmLeavingPanel())
            {
                e.Cancel = true;
            }
        }

        private void Tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowPanel(e.Node);
        }

        private void ShowPanel(TreeNode node)
        {
            var descriptor = node == null ? null : node.Tag as ConfigurationPanelDescriptor;
            if (descriptor == null)
            {
                return;
            }
            IConfigurationPanel panel;
            try
            {
                using (new WaitCursor())
                {
                    panel = descriptor.Factory.GetPanel(descriptor);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DisposeCurrentPanel();
            _currentPanel = panel;
            _currentNode = node;

            var configurationPanel = panel as BrariVanConfigurationPanel;
            _titleLabel.Text = configurationPanel != null && !string.IsNullOrEmpty(configurationPanel.Title) ? configurationPanel.Title : descriptor.Title;
            var control = panel as Control;
            if (control != null)
            {
                control.Dock = DockStyle.Fill;
                try
                {
                    _panelHost.Controls.Add(control);
                }
                catch (Exception ex)
                {
                    // The panel could not read its data: it is not shown.
                    _panelHost.Controls.Remove(control);
                    _currentPanel = null;
                    MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void DisposeCurrentPanel()
        {
            var control = _currentPanel as Control;
            if (control != null)
            {
                _panelHost.Controls.Remove(control);
                control.Dispose();
            }
            _currentPanel = null;
            _currentNode = null;
        }

        private static bool PanelIsDirty(IConfigurationPanel panel)
        {
            var configurationPanel = panel as BrariVanConfigurationPanel;
            return configurationPanel != null && configurationPanel.IsDirty;
        }

        // Asks to save a changed panel before another is shown or the console closes; false when the user cancels.
        private bool ConfirmLeavingPanel()
        {
            if (_currentPanel == null || !PanelIsDirty(_currentPanel))
            {
                return true;
            }
            DialogResult answer = MessageBox.Show(this, "Save the changes to this panel?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Cancel)
            {
                return false;
            }
            if (answer == DialogResult.Yes)
            {
                return SaveCurrentPanel();
            }
            _currentPanel.Cancel();
            AcceptChanges(_currentPanel);
            return true;
        }

        private static void AcceptChanges(IConfigurationPanel panel)
        {
            var configurationPanel = panel as BrariVanConfigurationPanel;
            if (configurationPanel != null)
            {
                configurationPanel.AcceptChanges();
            }
        }

        public bool SaveCurrentPanel()
        {
            if (_currentPanel == null)
            {
                return true;
            }
            try
            {
                using (new WaitCursor())
                {
                    // As the focus leaving an edited control does: its bindings write their values to the settings.
                    ValidateChildren(ValidationConstraints.None);
                    _currentPanel.Save();
                }
                AcceptChanges(_currentPanel);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        // Drops the unsaved changes: the panel is told, then built again from the stored data.
        public void CancelCurrentPanel()
        {
            if (_currentPanel == null)
            {
                return;
            }
            _currentPanel.Cancel();
            AcceptChanges(_currentPanel);
            ShowPanel(_currentNode);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!e.Cancel && !ConfirmLeavingPanel())
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            DisposeCurrentPanel();
            base.OnFormClosed(e);
        }
    }

    // Opens the administration console, at the panel named by PanelToOpenName when it is set.
    [CommandHandler("DisplayAdministrationConsole")]
    public class DisplayAdministrationConsole : ApplicationCommand
    {
        private static AdministrationConsole _console;

        public DisplayAdministrationConsole(ApplicationModule module)
            : base(module)
        {
        }

        public string PanelToOpenName { get; set; }

        public static AdministrationConsole OpenConsole
        {
            get { return _console; }
        }

        public override object Clone()
        {
            var clone = new DisplayAdministrationConsole(Module);
            CloneProperties(clone);
            clone.PanelToOpenName = PanelToOpenName;
            return clone;
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.DisplayAdministrationConsole; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            if (_console == null || _console.IsDisposed)
            {
                _console = new AdministrationConsole();
                _console.FormClosed += delegate { _console = null; };
            }
            AdministrationConsole console = _console;
            if (!console.Visible)
            {
                console.Show();
            }
            console.Activate();
            if (!string.IsNullOrEmpty(PanelToOpenName))
            {
                console.OpenPanel(PanelToOpenName);
                PanelToOpenName = null;
            }
        }
    }

    public class AdministrationErrorCode : ErrorCode
    {
        public AdministrationErrorCode(string code)
            : base(code)
        {
        }

        [DefaultErrorMessage("The administration console could not be displayed.")]
        public static readonly ErrorCode DisplayAdministrationConsole = new AdministrationErrorCode("Administration.001");

        [DefaultErrorMessage("The configuration wizard could not be displayed.")]
        public static readonly ErrorCode DisplayConfigurationWizard = new AdministrationErrorCode("Administration.002");

        [DefaultErrorMessage("The network could not be created.")]
        public static readonly ErrorCode NewNetwork = new AdministrationErrorCode("Administration.003");

        [DefaultErrorMessage("The network could not be opened.")]
        public static readonly ErrorCode OpenNetwork = new AdministrationErrorCode("Administration.004");

        [DefaultErrorMessage("The record could not be created.")]
        public static readonly ErrorCode NewLookupEntity = new AdministrationErrorCode("Administration.008");

        [DefaultErrorMessage("The record could not be opened.")]
        public static readonly ErrorCode OpenLookupEntity = new AdministrationErrorCode("Administration.009");

        [DefaultErrorMessage("The base data could not be deleted.")]
        public static readonly ErrorCode DeleteBaseData = new AdministrationErrorCode("Administration.005");

        [DefaultErrorMessage("The report could not be printed.")]
        public static readonly ErrorCode PrintReport = new AdministrationErrorCode("Administration.006");

        [DefaultErrorMessage("The record could not be read from the search result.")]
        public static readonly ErrorCode GetEntityFromDataRow = new AdministrationErrorCode("Administration.007");
    }

    // Builds the administration add-in's own root panels: landing pages that link to the panels the modules add below them.
    public sealed class AdministrationConfigurationPanelFactory : ConfigurationPanelFactory
    {
        public const string ModuleRoot = "ModuleRootConfigurationPanel";
        public const string BaseDataRoot = "BaseDataRootConfigurationPanel";
        public const string AutoLogData = "AutoLogDataPanel";
        public const string UserBaseData = "UserBaseDataConfigurationPanel";
        public const int UserBaseDataTitleMetadataId = 1360;
        public const int ModuleRootTitleMetadataId = 1353;
        public const int BaseDataRootTitleMetadataId = 1354;
        public const int AutoLogDataTitleMetadataId = 1355;

        private static readonly AdministrationConfigurationPanelFactory _instance = new AdministrationConfigurationPanelFactory();

        private AdministrationConfigurationPanelFactory()
        {
        }

        public static AdministrationConfigurationPanelFactory Instance
        {
            get { return _instance; }
        }

        public override IConfigurationPanel GetPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            switch (configurationPanelDescriptor.PanelName)
            {
                case ModuleRoot:
                case BaseDataRoot:
                case AutoLogData:
                    return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName,
                        configurationPanelDescriptor.Title,
                        -1,
                        configurationPanelDescriptor.Title,
                        AdministrationAddIn.Instance.Localizer.GetLabelLocalized(LocalizationTag.Description, "Select a topic below."),
                        null,
                        configurationPanelDescriptor.SmallIcon,
                        configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
                case UserBaseData:
                    return CreateUserBaseDataPanel(configurationPanelDescriptor);
                default:
                    throw new NotSupportedException("Unknown panel name: " + configurationPanelDescriptor.PanelName);
            }
        }

        // The users (table "USERS"); deleting one removes its row.
        private static IConfigurationPanel CreateUserBaseDataPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            AdministrationModule module = AdministrationAddIn.Instance.AdministrationModule;
            var viewDefinition = new ViewDefinition { TableName = "USERS" };
            viewDefinition.HiddenFields.Add(new FieldObject("ID"));
            return new BaseDataConfigurationPanel(configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                configurationPanelDescriptor.Title,
                viewDefinition,
                (CreateEntityCommand)module.Commands["NewUser"],
                (OpenLookupTableEntityCommand)module.Commands["OpenUser"],
                new DeleteBaseDataCommand(module, typeof(UserBaseDataService), "GetUser", "DeleteUser"),
                "ID",
                null,
                configurationPanelDescriptor.SmallIcon,
                -1) { ViewKey = "BaseDataGrid.User" };
        }
    }
}
