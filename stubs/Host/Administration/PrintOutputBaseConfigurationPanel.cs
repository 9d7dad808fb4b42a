// Stand-in for the host program's print output panel (which report a module prints its entities with), written from the add-in's calls.
// The choice is a setting in "InventoryConfiguration" (section "PrintOutput"); ReportingModule.PrintEntityReport uses it.
using System;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class PrintOutputBaseConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        internal const string SettingsSection = "PrintOutput";
        private const int TitleMetadataId = 6866;

        private static Icon _printOutputIcon;
        private readonly string _moduleName;
        private readonly string _defaultReportKey;
        private readonly int _descriptionMetadataId;
        private readonly Label _descriptionLabel = new Label();
        private readonly TextBox _reportTextBox = new TextBox();
        private readonly Button _defaultButton = new Button();
        private bool _loading;

        public PrintOutputBaseConfigurationPanel(string panelName, string moduleName, string reportKey, int descriptionMetadataId)
        {
            Name = panelName;
            _moduleName = moduleName;
            _defaultReportKey = reportKey;
            _descriptionMetadataId = descriptionMetadataId;
            _smallIcon = PrintOutputIcon;
            _title = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(TitleMetadataId);

            _descriptionLabel.Name = "descriptionLabel";
            _descriptionLabel.Dock = DockStyle.Top;
            _descriptionLabel.Height = 48;
            var row = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            row.Controls.Add(new Label { Text = "Report:", AutoSize = true, Margin = new Padding(3, 7, 3, 3) });
            _reportTextBox.Name = "reportTextBox";
            _reportTextBox.Width = 320;
            _reportTextBox.TextChanged += delegate
            {
                if (!_loading)
                {
                    DoPanelChanged(ConfigurationPanelChangeType.Changed);
                }
            };
            _defaultButton.Name = "defaultButton";
            _defaultButton.Text = "Default";
            _defaultButton.Click += delegate { _reportTextBox.Text = _defaultReportKey; };
            row.Controls.Add(_reportTextBox);
            row.Controls.Add(_defaultButton);
            Controls.Add(row);
            Controls.Add(_descriptionLabel);
        }

        public static Icon PrintOutputIcon
        {
            get { return _printOutputIcon ?? (_printOutputIcon = new Icon(SystemIcons.Application, 16, 16)); }
        }

        public string ReportKey
        {
            get { return _reportTextBox.Text; }
            set { _reportTextBox.Text = value; }
        }

        internal static string SettingName(string moduleName, string reportKey)
        {
            return moduleName + "/" + reportKey;
        }

        protected override void PreBindPanelToData()
        {
            _descriptionLabel.Text = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(_descriptionMetadataId);
        }

        protected override void BindPanelToData()
        {
            _loading = true;
            try
            {
                using (DBSession session = DBSession.OpenNew(Credentials).Connect())
                {
                    object value = session.Scalar("SELECT \"Value\" FROM \"InventoryConfiguration\" WHERE \"Section\" = @p0 AND \"Name\" = @p1",
                        SettingsSection, SettingName(_moduleName, _defaultReportKey));
                    _reportTextBox.Text = value == null ? _defaultReportKey : Convert.ToString(value);
                }
            }
            finally
            {
                _loading = false;
            }
        }

        public void Save()
        {
            string report = string.IsNullOrWhiteSpace(_reportTextBox.Text) ? _defaultReportKey : _reportTextBox.Text.Trim();
            using (DBSession session = DBSession.OpenNew(Credentials).Connect())
            {
                session.Execute("INSERT INTO \"InventoryConfiguration\" (\"Section\", \"Name\", \"Value\") VALUES (@p0, @p1, @p2) " +
                    "ON CONFLICT (\"Section\", \"Name\") DO UPDATE SET \"Value\" = EXCLUDED.\"Value\"",
                    SettingsSection, SettingName(_moduleName, _defaultReportKey), report);
            }
            DoPanelChanged(ConfigurationPanelChangeType.Saved);
        }

        public void Cancel()
        {
            BindPanelToData();
            DoPanelChanged(ConfigurationPanelChangeType.Cancel);
        }

        string IConfigurationPanel.Name
        {
            get { return Name; }
        }
    }
}
