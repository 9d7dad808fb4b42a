// Stand-in for the host program's Reporting module, written from the add-in's calls.
// No report engine runs: printing, previewing and selecting a report record a request in "ReportRequest".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.Reporting;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public sealed class ReportingModule : ApplicationModule
    {
        public static readonly string Key = typeof(ReportingModule).FullName;

        private const int NameMetadataIdValue = 1358;

        private readonly ReportsRegistry _reportsRegistry = new ReportsRegistry();

        internal ReportingModule(ApplicationAddIn addIn)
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
            get { return NameMetadataIdValue; }
        }

        public ReportsRegistry ReportsRegistry
        {
            get { return _reportsRegistry; }
        }

        // Records a request to print the report for the entities whose idColumn is one of the ids; the report is the one
        // chosen for it in the print output panel, if any.
        public void PrintEntityReport(string reportKey, string idColumn, IEnumerable<int> ids)
        {
            string report = reportKey;
            using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
            {
                object chosen = session.Scalar("SELECT \"Value\" FROM \"InventoryConfiguration\" WHERE \"Section\" = @p0 AND \"Name\" LIKE @p1 LIMIT 1",
                    PrintOutputBaseConfigurationPanel.SettingsSection, "%/" + reportKey);
                if (chosen != null && Convert.ToString(chosen).Length > 0)
                {
                    report = Convert.ToString(chosen);
                }
            }
            string payload = string.Format("print {0} in ({1})", idColumn, string.Join(",", ids ?? Enumerable.Empty<int>()));
            RecordRequest(report, payload);
        }

        internal static void RecordRequest(string reportKey, string payload)
        {
            using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
            {
                session.Execute("INSERT INTO \"ReportRequest\" (\"ReportKey\", \"Payload\", \"Requester\") VALUES (@p0, @p1, @p2)",
                    reportKey, payload, TDE.Session != null ? TDE.Session.ClientLoginName : Environment.UserName);
            }
        }

        protected override void LoadCommands()
        {
            if (Commands["PreviewReport"] != null)
            {
                return;
            }
            Commands.Add(new PreviewReportCommand(this));
            Commands.Add(new SelectReportCommand(this));
        }
    }

    // The reports known to the reporting module, by report key (the report file name).
    public sealed class ReportsRegistry
    {
        private readonly Dictionary<string, RegisteredReport> _reports = new Dictionary<string, RegisteredReport>(StringComparer.OrdinalIgnoreCase);

        // A report is registered the first time it is asked for.
        public IReportConfig this[string reportKey]
        {
            get
            {
                if (string.IsNullOrEmpty(reportKey))
                {
                    return null;
                }
                RegisteredReport report;
                if (!_reports.TryGetValue(reportKey, out report))
                {
                    report = new RegisteredReport(reportKey);
                    _reports.Add(reportKey, report);
                }
                return report;
            }
        }

        // The reports asked for in this session and those with recorded requests.
        public IEnumerable<string> Keys
        {
            get
            {
                var keys = new SortedSet<string>(_reports.Keys, StringComparer.OrdinalIgnoreCase);
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    foreach (System.Data.DataRow row in session.Query("SELECT DISTINCT \"ReportKey\" FROM \"ReportRequest\"").Rows)
                    {
                        keys.Add(Convert.ToString(row[0]));
                    }
                }
                return keys.ToArray();
            }
        }
    }

    public sealed class RegisteredReport : IReportConfig
    {
        public RegisteredReport(string reportKey)
        {
            ReportKey = reportKey;
        }

        public string ReportKey { get; private set; }

        // True once the reporting service recorded that it prepared this report's document.
        public bool IsInitialized
        {
            get
            {
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    object count = session.Scalar("SELECT COUNT(*) FROM \"ReportRequest\" WHERE \"ReportKey\" = @p0 AND \"Payload\" = 'initialize'", ReportKey);
                    return Convert.ToInt64(count) > 0;
                }
            }
        }

        public void RefreshReport()
        {
            ReportingModule.RecordRequest(ReportKey, "refresh");
        }

        public override string ToString()
        {
            return ReportKey;
        }
    }

    // Lets the technician pick one of the registered reports and records the request to print it.
    [CommandHandler("SelectReport")]
    public sealed class SelectReportCommand : ApplicationCommand
    {
        public SelectReportCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            var clone = new SelectReportCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.PrintReport; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            var registry = AdministrationAddIn.Instance.ReportingModule.ReportsRegistry;
            using (var form = new Form { Text = "Select Report", Width = 400, Height = 300, StartPosition = FormStartPosition.CenterParent, Name = "SelectReportDialog" })
            {
                var list = new ListBox { Dock = DockStyle.Fill, Name = "reportListBox" };
                list.Items.AddRange(registry.Keys.Cast<object>().ToArray());
                var ok = new Button { Text = "Print", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK, Name = "okButton" };
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog() == DialogResult.OK && list.SelectedItem != null)
                {
                    ReportingModule.RecordRequest((string)list.SelectedItem, "print " + Convert.ToString(Data));
                }
                else if (args != null)
                {
                    args.Cancel = true;
                }
            }
        }
    }
}
