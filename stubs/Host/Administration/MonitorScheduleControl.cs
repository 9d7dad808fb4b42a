// Stand-in for the host program's monitor schedule control (when a monitor service runs its cycle), written from the add-in's calls.
// The schedule is kept in "InventoryConfiguration" (section "MonitorSchedule/<monitor>"); "Check now" asks the service
// management server for a cycle, and the log lists the cycles it recorded.
using System;
using System.Data;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DataAccess;
using BrariVan.Core.ServiceManagement;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class MonitorScheduleControl : BrariVanPanel
    {
        private const string EnabledSetting = "Enabled";
        private const string IntervalSetting = "IntervalMinutes";

        private readonly CheckBox _enabledCheckBox = new CheckBox();
        private readonly NumericUpDown _intervalUpDown = new NumericUpDown();
        private readonly Button _checkNowButton = new Button();
        private readonly DataGridView _logGrid = new DataGridView();
        private int _minimumInterval = 1;
        private bool _loading;

        public MonitorScheduleControl()
        {
            _enabledCheckBox.Name = "enabledCheckBox";
            _enabledCheckBox.Text = "Run the monitor on a schedule";
            _enabledCheckBox.AutoSize = true;
            _intervalUpDown.Name = "intervalUpDown";
            _intervalUpDown.Minimum = 1;
            _intervalUpDown.Maximum = 10080;
            _intervalUpDown.Value = 60;
            _checkNowButton.Name = "checkNowButton";
            _checkNowButton.Text = "Check Now";
            _checkNowButton.AutoSize = true;
            _logGrid.Name = "logGrid";
            _logGrid.Dock = DockStyle.Fill;
            _logGrid.ReadOnly = true;
            _logGrid.AllowUserToAddRows = false;
            _logGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 64, FlowDirection = FlowDirection.LeftToRight };
            top.Controls.Add(_enabledCheckBox);
            top.SetFlowBreak(_enabledCheckBox, true);
            top.Controls.Add(new Label { Text = "Every (minutes):", AutoSize = true, Margin = new Padding(3, 7, 3, 3) });
            top.Controls.Add(_intervalUpDown);
            top.Controls.Add(_checkNowButton);
            Controls.Add(_logGrid);
            Controls.Add(top);

            _enabledCheckBox.CheckedChanged += delegate { OnDataChanged(); };
            _intervalUpDown.ValueChanged += delegate { OnDataChanged(); };
            _checkNowButton.Click += delegate { CheckNow(); };
        }

        public event EventHandler DataChanged;

        public string MonitorName { get; set; }

        public int MinimumInterval
        {
            get { return _minimumInterval; }
            set
            {
                _minimumInterval = Math.Max(1, value);
                _intervalUpDown.Minimum = _minimumInterval;
            }
        }

        public bool ScheduleEnabled
        {
            get { return _enabledCheckBox.Checked; }
            set { _enabledCheckBox.Checked = value; }
        }

        public int IntervalMinutes
        {
            get { return (int)_intervalUpDown.Value; }
            set { _intervalUpDown.Value = Math.Max(_intervalUpDown.Minimum, Math.Min(_intervalUpDown.Maximum, value)); }
        }

        private string Section
        {
            get { return "MonitorSchedule/" + MonitorName; }
        }

        private void OnDataChanged()
        {
            if (!_loading && DataChanged != null)
            {
                DataChanged(this, EventArgs.Empty);
            }
        }

        protected override void BindPanelToData()
        {
            LoadSchedule();
        }

        public void LoadSchedule()
        {
            _loading = true;
            try
            {
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    DataTable settings = session.Query("SELECT \"Name\", \"Value\" FROM \"InventoryConfiguration\" WHERE \"Section\" = @p0", Section);
                    foreach (DataRow row in settings.Rows)
                    {
                        string value = Convert.ToString(row["Value"]);
                        if ((string)row["Name"] == EnabledSetting)
                        {
                            bool enabled;
                            _enabledCheckBox.Checked = bool.TryParse(value, out enabled) && enabled;
                        }
                        else if ((string)row["Name"] == IntervalSetting)
                        {
                            int minutes;
                            if (int.TryParse(value, out minutes))
                            {
                                IntervalMinutes = minutes;
                            }
                        }
                    }
                    LoadLog(session);
                }
            }
            finally
            {
                _loading = false;
            }
        }

        private void LoadLog(DBSession session)
        {
            _logGrid.DataSource = session.Query(
                "SELECT \"Id\", \"State\", \"Requester\", \"Created\", \"Updated\" FROM \"ServiceRequest\" WHERE \"Kind\" = @p0 AND \"Payload\" = @p1 ORDER BY \"Created\" DESC LIMIT 100",
                ServiceManagement.MonitorCycleKind, MonitorName);
        }

        public void SaveChanges()
        {
            using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
            {
                session.BeginTransaction();
                Store(session, EnabledSetting, _enabledCheckBox.Checked.ToString());
                Store(session, IntervalSetting, IntervalMinutes.ToString());
                session.CommitTransaction();
            }
        }

        private void Store(DBSession session, string name, string value)
        {
            session.Execute("INSERT INTO \"InventoryConfiguration\" (\"Section\", \"Name\", \"Value\") VALUES (@p0, @p1, @p2) " +
                "ON CONFLICT (\"Section\", \"Name\") DO UPDATE SET \"Value\" = EXCLUDED.\"Value\"", Section, name, value);
        }

        // Asks the service management server for a monitor cycle now; the log shows the recorded request.
        private void CheckNow()
        {
            using (new WaitCursor())
            {
                using (ServiceManagement serviceManagement = ServiceManagementFactory.GetInstance(TDE.Credentials))
                {
                    serviceManagement.BeginMonitoringCycle(MonitorName);
                }
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    LoadLog(session);
                }
            }
        }
    }
}
