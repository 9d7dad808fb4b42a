// Stand-in for the host program's auto-log (audit trail) console panel and its detail viewer, written from the add-in's calls.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    // Lists the rows of the subclass's auto-log view; opening a row shows the entity's auto-log panel in a detail viewer.
    // Without the audit trail licence the panel says so and reads nothing.
    public abstract class AutoLogAdminConsolePanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        protected bool _isAuditTrailLicensed;
        private readonly BrariVanGrid _grid = new BrariVanGrid();
        private readonly Label _descriptionLabel = new Label();
        private readonly Button _viewButton = new Button();

        protected AutoLogAdminConsolePanel()
        {
            _descriptionLabel.Name = "descriptionLabel";
            _descriptionLabel.Dock = DockStyle.Top;
            _descriptionLabel.Height = 40;
            _viewButton.Name = "viewButton";
            _viewButton.Text = "View Details";
            _viewButton.Dock = DockStyle.Bottom;
            _viewButton.Click += delegate { ViewSelectedEntry(); };
            _grid.Name = "autoLogGrid";
            _grid.Dock = DockStyle.Fill;
            _grid.MultiSelect = false;
            _grid.AllowPreviewing = false;
            _grid.DoubleClick += delegate { ViewSelectedEntry(); };
            Controls.Add(_grid);
            Controls.Add(_viewButton);
            Controls.Add(_descriptionLabel);
            _title = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(PanelTitleMetadataId);
            _helpContextId = PanelHelpContextId;
        }

        protected abstract int PanelTitleMetadataId { get; }

        protected abstract int PanelDescriptionMetadataId { get; }

        protected abstract int PanelHelpContextId { get; }

        protected abstract string TableName { get; }

        protected abstract int DetailViewerDescriptionMetadataId { get; }

        protected abstract BrariVanPanel CreateAutoLogPanel(AutoLogDetailViewerDialog autologDetailViewer, int entityId);

        public BrariVanGrid Grid
        {
            get { return _grid; }
        }

        protected override void PreBindPanelToData()
        {
            BrariVan.Core.Localization.ILocalizer localizer = AdministrationAddIn.Instance.Localizer;
            _descriptionLabel.Text = _isAuditTrailLicensed
                ? localizer.GetLabelLocalized(PanelDescriptionMetadataId)
                : localizer.GetLabelLocalized(AuditTrailNotLicensedMetadataId, "The audit trail is not licensed.");
        }

        private const int AuditTrailNotLicensedMetadataId = 1359;

        protected override void BindPanelToData()
        {
            _grid.Visible = _isAuditTrailLicensed;
            _viewButton.Visible = _isAuditTrailLicensed;
            if (!_isAuditTrailLicensed)
            {
                return;
            }
            var definition = new ViewDefinition { TableName = TableName };
            _grid.ViewDefinitions.Clear();
            _grid.ViewDefinitions.Add(definition);
            _grid.ViewKey = "AutoLog." + TableName;
            _grid.InitializeGrid(Credentials);
        }

        // The entity of a row is its first integer column after the log entry's own "ID" (the view's entity key).
        private int? SelectedEntityId
        {
            get
            {
                BrariVanDataRow row = _grid.SelectedDataRow;
                if (row == null)
                {
                    return null;
                }
                foreach (DataColumn column in row.Table.Columns)
                {
                    if (string.Equals(column.ColumnName, "ID", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    if ((column.DataType == typeof(int) || column.DataType == typeof(long) || column.DataType == typeof(short)) && row[column] != DBNull.Value)
                    {
                        return Convert.ToInt32(row[column]);
                    }
                }
                return null;
            }
        }

        private void ViewSelectedEntry()
        {
            int? entityId = SelectedEntityId;
            if (!entityId.HasValue)
            {
                return;
            }
            using (var dialog = new AutoLogDetailViewerDialog())
            {
                dialog.Text = _title;
                dialog.Description = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DetailViewerDescriptionMetadataId);
                BrariVanPanel panel = CreateAutoLogPanel(dialog, entityId.Value);
                dialog.SetPanel(panel);
                dialog.ShowDialog(this);
            }
        }

        public void Save()
        {
        }

        public void Cancel()
        {
        }

        string IConfigurationPanel.Name
        {
            get { return Name; }
        }
    }

    // Shows one entity's auto-log panel.
    public class AutoLogDetailViewerDialog : BrariVanForm
    {
        private readonly Label _descriptionLabel = new Label();
        private readonly Panel _host = new Panel();

        public AutoLogDetailViewerDialog()
        {
            Name = "AutoLogDetailViewerDialog";
            Size = new Size(720, 520);
            StartPosition = FormStartPosition.CenterParent;
            _descriptionLabel.Dock = DockStyle.Top;
            _descriptionLabel.Height = 32;
            _host.Dock = DockStyle.Fill;
            var closeButton = new Button { Text = "Close", Name = "closeButton", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            Controls.Add(_host);
            Controls.Add(_descriptionLabel);
            Controls.Add(closeButton);
            CancelButton = closeButton;
        }

        public string Description
        {
            get { return _descriptionLabel.Text; }
            set { _descriptionLabel.Text = value; }
        }

        public void SetPanel(Control panel)
        {
            _host.Controls.Clear();
            if (panel != null)
            {
                panel.Dock = DockStyle.Fill;
                _host.Controls.Add(panel);
            }
        }
    }
}
