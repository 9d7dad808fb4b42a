// Stand-in for the host program's on-the-fly commands of the administration lookup tables (vendors, technicians, locations), written from the add-in's calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    // A lookup table whose rows are an ID and a name.
    public sealed class LookupTable
    {
        public static readonly LookupTable Vendor = new LookupTable("Vendor", "VENDOR", "NAME", null, AdministrationSecurableOperations.AddOnTheFlyVendor, (s, id) => VendorInfo.Load(s, id));
        public static readonly LookupTable Technician = new LookupTable("Technician", "USERS", "FULL_NAME", "\"LOGIN_NAME\", \"IS_TECHNICIAN\"", AdministrationSecurableOperations.AddOnTheFlyTechnician, (s, id) => UserInfo.Load(s, id));
        public static readonly LookupTable Location = new LookupTable("Location", "LOCATION", "NAME", null, AdministrationSecurableOperations.AddOnTheFlyLocation, (s, id) => LocationInfo.Load(s, id));

        private readonly string _extraColumns;
        private readonly Func<DBSession, int, object> _loadInfo;

        private LookupTable(string entityName, string tableName, string nameColumn, string extraColumns, SecurableOperation addOnTheFlyOperation, Func<DBSession, int, object> loadInfo)
        {
            EntityName = entityName;
            TableName = tableName;
            NameColumn = nameColumn;
            AddOnTheFlyOperation = addOnTheFlyOperation;
            _extraColumns = extraColumns;
            _loadInfo = loadInfo;
        }

        public string EntityName { get; private set; }

        public string TableName { get; private set; }

        public string NameColumn { get; private set; }

        public SecurableOperation AddOnTheFlyOperation { get; private set; }

        public object LoadInfo(DBSession session, int id)
        {
            return _loadInfo(session, id);
        }

        public bool NameExists(DBSession session, string name, int exceptId)
        {
            return session.Scalar(string.Format("SELECT \"ID\" FROM \"{0}\" WHERE lower(\"{1}\") = lower(@p0) AND \"ID\" <> @p1", TableName, NameColumn), name, exceptId) != null;
        }

        // A technician is a user marked as technician, its login name the name given.
        public int Insert(DBSession session, string name)
        {
            string sql = _extraColumns == null
                ? string.Format("INSERT INTO \"{0}\" (\"{1}\") VALUES (@p0) RETURNING \"ID\"", TableName, NameColumn)
                : string.Format("INSERT INTO \"{0}\" (\"{1}\", {2}) VALUES (@p0, @p0, true) RETURNING \"ID\"", TableName, NameColumn, _extraColumns);
            return Convert.ToInt32(session.Scalar(sql, name));
        }

        public void Rename(DBSession session, int id, string name)
        {
            session.Execute(string.Format("UPDATE \"{0}\" SET \"{1}\" = @p0 WHERE \"ID\" = @p1", TableName, NameColumn), name, id);
        }

        // Asks for a name that no other row of the table has; null when the user cancels.
        public string AskName(string currentName, int id)
        {
            using (var dialog = new Form())
            {
                dialog.Name = EntityName + "Dialog";
                dialog.Text = EntityName;
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.MinimizeBox = false;
                dialog.MaximizeBox = false;
                dialog.ClientSize = new Size(360, 90);
                var nameTextBox = new TextBox { Name = "nameTextBox", Text = currentName, Location = new Point(80, 12), Width = 268 };
                var ok = new Button { Name = "okButton", Text = "OK", Location = new Point(192, 52) };
                var cancel = new Button { Name = "cancelButton", Text = "Cancel", Location = new Point(273, 52), DialogResult = DialogResult.Cancel };
                dialog.Controls.Add(new Label { Text = "Name:", Location = new Point(10, 15), AutoSize = true });
                dialog.Controls.Add(nameTextBox);
                dialog.Controls.Add(ok);
                dialog.Controls.Add(cancel);
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                ok.Click += delegate
                {
                    string name = nameTextBox.Text.Trim();
                    if (name.Length == 0)
                    {
                        MessageBox.Show(dialog, "Enter a name.", EntityName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                    {
                        if (NameExists(session, name, id))
                        {
                            MessageBox.Show(dialog, "This name is already used.", EntityName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    dialog.DialogResult = DialogResult.OK;
                };
                return dialog.ShowDialog() == DialogResult.OK ? nameTextBox.Text.Trim() : null;
            }
        }
    }

    // Adds a row to a lookup table; NewEntityInfo is the new row's info object.
    public class NewLookupEntityCommand : CreateEntityCommand
    {
        private readonly LookupTable _table;

        public NewLookupEntityCommand(ApplicationModule module, LookupTable table)
            : base(module)
        {
            _table = table;
            Name = "New" + table.EntityName;
        }

        public override object Clone()
        {
            var clone = new NewLookupEntityCommand(Module, _table);
            CloneProperties(clone);
            return clone;
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.NewLookupEntity; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorizationOrOperation(_table.AddOnTheFlyOperation);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            string name = _table.AskName(EntityName, 0);
            if (name == null)
            {
                NewEntity = null;
                NewEntityInfo = null;
                if (args != null)
                {
                    args.Cancel = true;
                }
                return;
            }
            using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
            {
                int id = _table.Insert(session, name);
                NewEntityInfo = _table.LoadInfo(session, id);
                NewEntity = NewEntityInfo;
                _result = NewEntityInfo;
            }
        }

        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            return _table.LoadInfo(dbSession, Id);
        }
    }

    // Renames the lookup table row of InfoObject.
    public class OpenLookupEntityCommand : OpenLookupTableEntityCommand
    {
        private readonly LookupTable _table;

        public OpenLookupEntityCommand(ApplicationModule module, LookupTable table)
            : base(module)
        {
            _table = table;
            Name = "Open" + table.EntityName;
        }

        public override object Clone()
        {
            var clone = new OpenLookupEntityCommand(Module, _table);
            CloneProperties(clone);
            return clone;
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.OpenLookupEntity; }
        }

        public object RetrieveInfoObject(int id)
        {
            using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
            {
                return _table.LoadInfo(session, id);
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            var info = InfoObject as LookupInfo;
            if (info == null && Data is int)
            {
                info = RetrieveInfoObject((int)Data) as LookupInfo;
            }
            if (info == null)
            {
                DisplayItemNotInLookupTableMessage(Convert.ToString(Data), NotFoundMetadataId);
                return;
            }
            string name = _table.AskName(info.Name, info.Id);
            if (name == null)
            {
                if (args != null)
                {
                    args.Cancel = true;
                }
                return;
            }
            using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
            {
                _table.Rename(session, info.Id, name);
            }
            info.Name = name;
        }

        private const int NotFoundMetadataId = 2746;
    }
}
