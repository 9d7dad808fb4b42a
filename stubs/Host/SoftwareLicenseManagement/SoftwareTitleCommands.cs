// Stand-in for the host program's software-licensing commands on the software titles: select a title, assign and
// revoke a title's licence for assets ("SoftwareTitleLicense"), open a title; written from the add-in's calls.
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicenseManagement
{
    // The technician picks a title; Result is its id, or the arguments are cancelled.
    [CommandHandler("SelectSoftwareTitle")]
    public sealed class SelectSoftwareTitleCommand : ApplicationCommand
    {
        public SelectSoftwareTitleCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            var clone = new SelectSoftwareTitleCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            _result = null;
            DataTable titles = DBSession.QueryNew("SELECT \"TitleID\", \"NAME\" FROM \"SOFTWARETITLE\" ORDER BY \"NAME\"");
            using (var dialog = TitleDialog("SelectSoftwareTitleDialog", "Select Software Title"))
            {
                var list = new ListBox { Name = "titlesListBox", Dock = DockStyle.Fill, DisplayMember = "NAME", ValueMember = "TitleID", DataSource = titles };
                var ok = new Button { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK };
                dialog.Controls.Add(list);
                dialog.Controls.Add(Buttons(ok, new Button { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel }));
                dialog.AcceptButton = ok;
                list.DoubleClick += delegate { ok.PerformClick(); };
                if (dialog.ShowDialog() == DialogResult.OK && list.SelectedValue != null)
                {
                    _result = Convert.ToInt32(list.SelectedValue);
                }
            }
            if (_result == null && args != null)
            {
                args.Cancel = true;
            }
        }

        internal static Form TitleDialog(string name, string text)
        {
            return new Form
            {
                Name = name,
                Text = text,
                StartPosition = FormStartPosition.CenterParent,
                MinimizeBox = false,
                MaximizeBox = false,
                ShowInTaskbar = false,
                ClientSize = new Size(360, 300)
            };
        }

        internal static FlowLayoutPanel Buttons(params Button[] buttons)
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            panel.Controls.AddRange(Enumerable.Reverse(buttons).ToArray());
            return panel;
        }
    }

    // Assigns (or revokes) the title's licence for the assets of Data (AssignRevokeLicenseCommandArgs), in its
    // session; the title's lock, taken for the job, is released. Result is true when the work was done.
    [CommandHandler("AssignLicense")]
    public class AssignLicenseCommand : ApplicationCommand
    {
        public AssignLicenseCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected virtual string Sql
        {
            get { return "INSERT INTO \"SoftwareTitleLicense\" (\"TitleID\", \"WS_NUM\") VALUES (@p0, @p1) ON CONFLICT DO NOTHING"; }
        }

        public override object Clone()
        {
            var clone = (ApplicationCommand)Activator.CreateInstance(GetType(), Module);
            CloneProperties(clone);
            return clone;
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            _result = false;
            var arguments = Data as AssignRevokeLicenseCommandArgs;
            if (arguments == null || arguments.Title == null)
            {
                return;
            }
            using (DBSession session = arguments.DbSession.Connect())
            {
                foreach (int assetId in arguments.AssetIds)
                {
                    session.Execute(Sql, arguments.Title.Id, assetId);
                }
                if (!arguments.Title.WasAlreadyLockedBySelf)
                {
                    arguments.Title.Unlock(session);
                }
            }
            _result = true;
        }
    }

    [CommandHandler("RevokeLicense")]
    public sealed class RevokeLicenseCommand : AssignLicenseCommand
    {
        public RevokeLicenseCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override string Sql
        {
            get { return "DELETE FROM \"SoftwareTitleLicense\" WHERE \"TitleID\" = @p0 AND \"WS_NUM\" = @p1"; }
        }
    }

    // Shows the title of ArgumentList[0]: its name, licence count, files and programs, and the assets licensed.
    [CommandHandler("OpenSoftwareTitle")]
    public sealed class OpenSoftwareTitleCommand : ApplicationCommand
    {
        public OpenSoftwareTitleCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            var clone = new OpenSoftwareTitleCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            int titleId = ArgumentList != null && ArgumentList.Count > 0 ? Convert.ToInt32(ArgumentList[0]) : -1;
            DataTable title = DBSession.QueryNew("SELECT \"NAME\", \"LICENSECOUNT\" FROM \"SOFTWARETITLE\" WHERE \"TitleID\" = @p0", titleId);
            if (title.Rows.Count == 0)
            {
                return;
            }
            DataTable items = DBSession.QueryNew(
                "SELECT 'File: ' || s.\"NAME\" FROM \"SoftwareTitleFile\" f JOIN \"SOFTWARE\" s ON s.\"SoftwareId\" = f.\"SoftwareId\" WHERE f.\"TitleID\" = @p0 " +
                "UNION ALL SELECT 'Program: ' || p.\"NAME\" FROM \"SoftwareTitleProgram\" t JOIN \"PROGRAM\" p ON p.\"InstalledProgramId\" = t.\"InstalledProgramId\" WHERE t.\"TitleID\" = @p0 " +
                "UNION ALL SELECT 'Licensed: ' || coalesce(w.\"COMPNAME\", w.\"IDENTIFIER\", w.\"WS_NUM\"::text) FROM \"SoftwareTitleLicense\" l JOIN \"WORKSTAT\" w ON w.\"WS_NUM\" = l.\"WS_NUM\" WHERE l.\"TitleID\" = @p0",
                titleId);
            using (var dialog = SelectSoftwareTitleCommand.TitleDialog("SoftwareTitleDialog", Convert.ToString(title.Rows[0][0])))
            {
                var list = new ListBox { Name = "itemsListBox", Dock = DockStyle.Fill };
                list.Items.Add("Licence count: " + Convert.ToString(title.Rows[0][1]));
                list.Items.AddRange(items.Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
                var close = new Button { Name = "closeButton", Text = "Close", DialogResult = DialogResult.Cancel };
                dialog.Controls.Add(list);
                dialog.Controls.Add(SelectSoftwareTitleCommand.Buttons(close));
                dialog.CancelButton = close;
                dialog.ShowDialog();
            }
        }
    }
}
