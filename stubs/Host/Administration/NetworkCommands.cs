// Stand-in for the host program's network base data commands (new / open a network, table "NETWORK"), written from the add-in's calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("NewNetwork")]
    public sealed class NewNetworkCommand : CreateEntityCommand
    {
        public NewNetworkCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            var clone = new NewNetworkCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.NewNetwork; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorizationOrOperation(AdministrationSecurableOperations.AddOnTheFlyNetwork);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            var network = new Network { Name = EntityName };
            using (var dialog = new NetworkDialog(network))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    NewEntity = network;
                    NewEntityInfo = RefreshInfoObject(network.Id);
                    AdministrationAddIn.Instance.AdministrationModule.Events.NetworkChanged(this, new NetworkChangeEventArgs(network, EditableObjectChangeType.Add));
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
            return NetworkInfo.Load(dbSession, Id);
        }
    }

    [CommandHandler("OpenNetwork")]
    public sealed class OpenNetworkCommand : OpenLookupTableEntityCommand
    {
        public OpenNetworkCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            var clone = new OpenNetworkCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.OpenNetwork; }
        }

        public NetworkInfo RetrieveInfoObject(int id)
        {
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session.Connect())
                {
                    return NetworkInfo.Load(session, id);
                }
            }
            finally
            {
                session.Close();
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            var info = InfoObject as NetworkInfo;
            int? id = info != null ? info.Id : Data is int ? (int?)(int)Data : null;
            Network network = null;
            if (id.HasValue)
            {
                DBSession session = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (session.Connect())
                    {
                        network = PersistentObject.Load<Network>(session, id.Value);
                    }
                }
                finally
                {
                    session.Close();
                }
            }
            if (network == null)
            {
                DisplayItemNotInLookupTableMessage(info == null ? Convert.ToString(id) : info.Name, NetworkNotFoundMetadataId);
                return;
            }
            using (var dialog = new NetworkDialog(network))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (info != null)
                    {
                        info.Name = network.Name;
                    }
                    AdministrationAddIn.Instance.AdministrationModule.Events.NetworkChanged(this, new NetworkChangeEventArgs(network, EditableObjectChangeType.Edit));
                }
                else if (args != null)
                {
                    args.Cancel = true;
                }
            }
        }

        private const int NetworkNotFoundMetadataId = 2746;
    }

    // Edits a network's name and description; OK saves it.
    public class NetworkDialog : Form
    {
        private readonly Network _network;
        private readonly TextBox _nameTextBox = new TextBox();
        private readonly TextBox _descriptionTextBox = new TextBox();

        public NetworkDialog(Network network)
        {
            _network = network;
            Name = "NetworkDialog";
            Text = "Network";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(380, 150);

            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3, Padding = new Padding(8) };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            _nameTextBox.Name = "nameTextBox";
            _nameTextBox.Dock = DockStyle.Fill;
            _nameTextBox.MaxLength = 80;
            _nameTextBox.Text = network.Name;
            _descriptionTextBox.Name = "descriptionTextBox";
            _descriptionTextBox.Dock = DockStyle.Fill;
            _descriptionTextBox.Text = network.Description;
            layout.Controls.Add(new Label { Text = "Name:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            layout.Controls.Add(_nameTextBox, 1, 0);
            layout.Controls.Add(new Label { Text = "Description:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            layout.Controls.Add(_descriptionTextBox, 1, 1);
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            var cancel = new Button { Text = "Cancel", Name = "cancelButton", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK", Name = "okButton" };
            ok.Click += Ok_Click;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            layout.Controls.Add(buttons, 0, 2);
            layout.SetColumnSpan(buttons, 2);
            Controls.Add(layout);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public Network Network
        {
            get { return _network; }
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            string name = _nameTextBox.Text.Trim();
            if (name.Length == 0)
            {
                MessageBox.Show(this, "Enter a name for the network.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session.Connect())
                {
                    object other = session.Scalar("SELECT \"ID\" FROM \"NETWORK\" WHERE lower(\"NAME\") = lower(@p0) AND \"ID\" <> @p1", name, _network.Id);
                    if (other != null)
                    {
                        MessageBox.Show(this, "A network with this name already exists.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    _network.Name = name;
                    _network.Description = _descriptionTextBox.Text.Trim();
                    session.Attach(_network);
                    session.SaveChanges();
                }
            }
            finally
            {
                session.Close();
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
