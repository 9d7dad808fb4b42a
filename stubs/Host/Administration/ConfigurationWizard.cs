// Stand-in for the host program's configuration wizard (the ConfigurationWizardPanels one after the other), written from the add-in's calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    // Back / Next go through the panels (Next saves the shown one), Start runs the shown panel's process, Finish saves and closes.
    public class ConfigurationWizard : BrariVanForm
    {
        private readonly Panel _panelHost = new Panel();
        private readonly Label _titleLabel = new Label();
        private readonly Button _backButton = new Button();
        private readonly Button _nextButton = new Button();
        private readonly Button _startButton = new Button();
        private readonly Button _finishButton = new Button();
        private readonly Button _cancelButton = new Button();
        private int _index = -1;

        public ConfigurationWizard()
        {
            Name = "ConfigurationWizard";
            Text = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(WizardTitleMetadataId, "Configuration Wizard");
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;

            _titleLabel.Dock = DockStyle.Top;
            _titleLabel.Height = 32;
            _titleLabel.Font = new Font(Font.FontFamily, 12f, FontStyle.Bold);
            _panelHost.Dock = DockStyle.Fill;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            _cancelButton.Text = "Cancel";
            _cancelButton.Name = "cancelButton";
            _finishButton.Text = "Finish";
            _finishButton.Name = "finishButton";
            _nextButton.Text = "Next >";
            _nextButton.Name = "nextButton";
            _backButton.Text = "< Back";
            _backButton.Name = "backButton";
            _startButton.Text = "Start";
            _startButton.Name = "startButton";
            buttons.Controls.AddRange(new Control[] { _cancelButton, _finishButton, _nextButton, _backButton, _startButton });
            _backButton.Click += delegate { ShowPanel(_index - 1); };
            _nextButton.Click += delegate
            {
                if (SaveCurrentPanel())
                {
                    ShowPanel(_index + 1);
                }
            };
            _startButton.Click += delegate { StartCurrentProcess(); };
            _finishButton.Click += delegate
            {
                if (SaveCurrentPanel())
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            };
            _cancelButton.Click += delegate
            {
                CurrentPanel?.Cancel();
                DialogResult = DialogResult.Cancel;
                Close();
            };
            Controls.Add(_panelHost);
            Controls.Add(_titleLabel);
            Controls.Add(buttons);

            AdministrationAddIn addIn = AdministrationAddIn.Instance;
            addIn.ConfigurationWizardPanels.Clear();
            addIn.AdministrationModule.Events.ConfigurationWizardLoading(this);
            ShowPanel(0);
        }

        private const int WizardTitleMetadataId = 1357;

        public IConfigurationPanel CurrentPanel
        {
            get
            {
                var panels = AdministrationAddIn.Instance.ConfigurationWizardPanels;
                return _index >= 0 && _index < panels.Count ? panels[_index] : null;
            }
        }

        private void ShowPanel(int index)
        {
            var panels = AdministrationAddIn.Instance.ConfigurationWizardPanels;
            if (index < 0 || index >= panels.Count)
            {
                UpdateButtons();
                return;
            }
            Detach(CurrentPanel);
            _panelHost.Controls.Clear();
            _index = index;
            IConfigurationPanel panel = panels[index];
            var control = panel as Control;
            if (control != null)
            {
                control.Dock = DockStyle.Fill;
                _panelHost.Controls.Add(control);
            }
            var configurationPanel = panel as BrariVanConfigurationPanel;
            _titleLabel.Text = configurationPanel != null ? configurationPanel.Title : panel.Name;
            _startButton.Enabled = true;
            if (configurationPanel != null)
            {
                configurationPanel.ProcessCanStart += Panel_ProcessCanStart;
                configurationPanel.ProcessCanNotStart += Panel_ProcessCanNotStart;
            }
            UpdateButtons();
        }

        private void Detach(IConfigurationPanel panel)
        {
            var configurationPanel = panel as BrariVanConfigurationPanel;
            if (configurationPanel != null)
            {
                configurationPanel.ProcessCanStart -= Panel_ProcessCanStart;
                configurationPanel.ProcessCanNotStart -= Panel_ProcessCanNotStart;
            }
        }

        private void Panel_ProcessCanStart(object sender, EventArgs e)
        {
            _startButton.Enabled = true;
        }

        private void Panel_ProcessCanNotStart(object sender, EventArgs e)
        {
            _startButton.Enabled = false;
        }

        private void UpdateButtons()
        {
            int count = AdministrationAddIn.Instance.ConfigurationWizardPanels.Count;
            _backButton.Enabled = _index > 0;
            _nextButton.Enabled = _index + 1 < count;
            _startButton.Visible = CurrentPanel is BrariVanConfigurationPanel;
        }

        private bool SaveCurrentPanel()
        {
            try
            {
                IConfigurationPanel panel = CurrentPanel;
                if (panel != null)
                {
                    panel.Save();
                    var configurationPanel = panel as BrariVanConfigurationPanel;
                    if (configurationPanel != null)
                    {
                        configurationPanel.AcceptChanges();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void StartCurrentProcess()
        {
            var configurationPanel = CurrentPanel as BrariVanConfigurationPanel;
            if (configurationPanel != null)
            {
                configurationPanel.StartProcess(this, new CancelEventArgs());
            }
        }
    }

    [CommandHandler("DisplayConfigurationWizard")]
    public class DisplayConfigurationWizard : ApplicationCommand
    {
        public DisplayConfigurationWizard(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            var clone = new DisplayConfigurationWizard(Module);
            CloneProperties(clone);
            return clone;
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.DisplayConfigurationWizard; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            using (var wizard = new ConfigurationWizard())
            {
                wizard.ShowDialog();
            }
        }
    }
}
