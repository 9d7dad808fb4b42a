// Stand-in for the host program's users base data (the user dialog with the pages other modules add, table "USERS"), written from the add-in's calls.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    // Edits a user: its general data, then the pages the modules register for host "UserDialog" (EditorPageLoad).
    public class UserDialog : BrariVanForm
    {
        public const string HostName = "UserDialog";

        private readonly User _user;
        private readonly TabControl _tabs = new TabControl();
        private readonly TextBox _fullNameTextBox = new TextBox();
        private readonly TextBox _loginNameTextBox = new TextBox();
        private readonly TextBox _emailTextBox = new TextBox();
        private readonly ComboBox _departmentComboBox = new ComboBox();
        private readonly ComboBox _locationComboBox = new ComboBox();
        private readonly CheckBox _technicianCheckBox = new CheckBox();

        public UserDialog(User user, EditableObjectChangeType changeType)
            : base(user, changeType)
        {
            _user = user;
            Name = HostName;
            Text = "User";
            Size = new Size(760, 560);
            StartPosition = FormStartPosition.CenterParent;

            var general = new TabPage("General") { Name = "generalTabPage" };
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8), AutoSize = true };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(layout, "Full name:", _fullNameTextBox, "fullNameTextBox");
            AddRow(layout, "Login name:", _loginNameTextBox, "loginNameTextBox");
            AddRow(layout, "E-mail:", _emailTextBox, "emailTextBox");
            AddRow(layout, "Department:", _departmentComboBox, "departmentComboBox");
            AddRow(layout, "Location:", _locationComboBox, "locationComboBox");
            _technicianCheckBox.Text = "Technician";
            AddRow(layout, string.Empty, _technicianCheckBox, "technicianCheckBox");
            _departmentComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _locationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            general.Controls.Add(layout);
            _tabs.Name = "tabs";
            _tabs.Dock = DockStyle.Fill;
            _tabs.TabPages.Add(general);

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var cancel = new Button { Text = "Cancel", Name = "cancelButton", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK", Name = "okButton" };
            ok.Click += delegate { SaveAndClose(); };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(_tabs);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;

            LoadData();
            AddEditorPages();
        }

        public User User
        {
            get { return _user; }
        }

        private static void AddRow(TableLayoutPanel layout, string caption, Control control, string name)
        {
            control.Name = name;
            control.Dock = DockStyle.Fill;
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(control);
        }

        private void LoadData()
        {
            AdministrationDataCache cache = AdministrationAddIn.Instance.DataCache;
            _departmentComboBox.Items.Add(string.Empty);
            _departmentComboBox.Items.AddRange(cache.DepartmentInfos.Cast<object>().ToArray());
            _locationComboBox.Items.Add(string.Empty);
            _locationComboBox.Items.AddRange(cache.LocationInfos.Cast<object>().ToArray());
            _fullNameTextBox.Text = _user.FullName;
            _loginNameTextBox.Text = _user.LoginName;
            _emailTextBox.Text = _user.Email == null ? null : _user.Email.Address;
            _technicianCheckBox.Checked = _user.IsTechnician;
            _departmentComboBox.SelectedItem = _user.Department == null ? (object)string.Empty : _departmentComboBox.Items.Cast<object>().FirstOrDefault(item => item.Equals(_user.Department));
            _locationComboBox.SelectedItem = _user.Location == null ? (object)string.Empty : _locationComboBox.Items.Cast<object>().FirstOrDefault(item => item.Equals(_user.Location));
        }

        // The modules add their pages to UserEditorPageRegistry when asked; each page shows this user.
        private void AddEditorPages()
        {
            AdministrationModule module = AdministrationAddIn.Instance.AdministrationModule;
            module.Events.EditorPageLoading(this, new EditorPageLoadEventArgs(HostName));
            if (_user.IsNew)
            {
                return;
            }
            foreach (IEditorPage page in module.UserEditorPageRegistry.ToArray())
            {
                page.EntityObject = _user;
                UserControl control = page.UserControl;
                var tab = new TabPage(page.LocalizedPageName) { Name = page.PageName };
                control.Dock = DockStyle.Fill;
                tab.Controls.Add(control);
                _tabs.TabPages.Add(tab);
            }
        }

        public override void Persist()
        {
            _user.FullName = _fullNameTextBox.Text.Trim();
            _user.LoginName = _loginNameTextBox.Text.Trim();
            _user.Email = new EmailAddress(_emailTextBox.Text.Trim());
            _user.IsTechnician = _technicianCheckBox.Checked;
            _user.Department = _departmentComboBox.SelectedItem as DepartmentInfo;
            _user.Location = _locationComboBox.SelectedItem as LocationInfo;
            if (_user.FullName.Length == 0)
            {
                throw new InvalidOperationException("Enter the user's full name.");
            }
            DBSession.BeginTransaction();
            try
            {
                DBSession.Attach(_user);
                DBSession.SaveChanges();
                foreach (TabPage tab in _tabs.TabPages)
                {
                    foreach (IEditorPage page in tab.Controls.OfType<IEditorPage>())
                    {
                        page.Save(DBSession);
                    }
                }
                DBSession.CommitTransaction();
            }
            catch
            {
                DBSession.RollbackTransaction();
                throw;
            }
        }
    }

    [CommandHandler("NewUser")]
    public sealed class NewUserCommand : CreateEntityCommand
    {
        public NewUserCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            var clone = new NewUserCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.NewLookupEntity; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorizationOrOperation(AdministrationSecurableOperations.AddOnTheFlyUser);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            var user = new User { FullName = EntityName };
            using (var dialog = new UserDialog(user, EditableObjectChangeType.Add))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    NewEntity = user;
                    NewEntityInfo = RefreshInfoObject(user.Id);
                    _result = NewEntityInfo;
                }
                else
                {
                    NewEntity = null;
                    NewEntityInfo = null;
                    if (args != null)
                    {
                        args.Cancel = true;
                    }
                }
            }
        }

        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            return UserInfo.Load(dbSession, Id);
        }
    }

    [CommandHandler("OpenUser")]
    public sealed class OpenUserCommand : OpenLookupTableEntityCommand
    {
        public OpenUserCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            var clone = new OpenUserCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.OpenLookupEntity; }
        }

        public UserInfo RetrieveInfoObject(int id)
        {
            using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
            {
                return UserInfo.Load(session, id);
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            var info = InfoObject as UserInfo;
            int? id = info != null ? info.Id : Data is int ? (int?)(int)Data : null;
            User user = null;
            if (id.HasValue)
            {
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    user = PersistentObject.Load<User>(session, id.Value);
                }
            }
            if (user == null)
            {
                DisplayItemNotInLookupTableMessage(info == null ? Convert.ToString(Data) : info.Name, UserNotFoundMetadataId);
                return;
            }
            using (var dialog = new UserDialog(user, EditableObjectChangeType.Edit))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (info != null)
                    {
                        info.Name = user.FullName;
                    }
                }
                else if (args != null)
                {
                    args.Cancel = true;
                }
            }
        }

        private const int UserNotFoundMetadataId = 2746;
    }

    // Loads and deletes users for the users base data panel; a deleted user's assets and items keep no user.
    public class UserBaseDataService
    {
        public User GetUser(DBSession dbSession, int userId)
        {
            return PersistentObject.Load<User>(dbSession, userId);
        }

        public void DeleteUser(DBSession dbSession, User user)
        {
            dbSession.Execute("UPDATE \"WORKSTAT\" SET \"USER_ID\" = NULL WHERE \"USER_ID\" = @p0", user.Id);
            dbSession.Execute("UPDATE \"ITEM\" SET \"INSTALLED_USER_ID\" = NULL WHERE \"INSTALLED_USER_ID\" = @p0", user.Id);
            user.Delete(dbSession);
        }
    }
}
