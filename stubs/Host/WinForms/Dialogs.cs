// Stand-in for the host program's small dialogs (action outcomes, messages, wait, user picker, network share credentials), written from the add-in's calls.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Core.Localization;

namespace BrariVan.Application.Framework.WinForms
{
    /// Lists the outcome of a batch operation, one row per item (the rows' public properties
    /// are the columns).
    public class ActionOutcomeDialog : Form
    {
        public ActionOutcomeDialog(string actionDescription, ArrayList rows, string settingsKey, string gridName)
        {
            Text = actionDescription;
            Name = "ActionOutcomeDialog";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(520, 320);

            Label descriptionLabel = new Label { Name = "descriptionLabel", Text = actionDescription, Dock = DockStyle.Top, AutoSize = false, Height = 30, Padding = new Padding(5) };
            DataGridView grid = new DataGridView
            {
                Name = gridName,
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                RowHeadersVisible = false,
                DataSource = rows
            };
            Button okButton = new Button { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            Panel buttonPanel = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            okButton.Location = new Point(ClientSize.Width - okButton.Width - 10, 6);
            buttonPanel.Controls.Add(okButton);

            Controls.Add(grid);
            Controls.Add(descriptionLabel);
            Controls.Add(buttonPanel);
            AcceptButton = okButton;
            CancelButton = okButton;
        }
    }

    /// A message box with a help topic (the stand-in has no help file).
    public static class MessageDialog
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, int helpContextId)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    /// Asks for a user account (DOMAIN\user), as the directory object picker does.
    public static class IDsObjectPickerDialog
    {
        public static bool SelectUser(out string selectedUser)
        {
            selectedUser = null;
            using (Form form = new Form())
            {
                form.Text = "Select User";
                form.Name = "SelectUserDialog";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(320, 100);
                Label label = new Label { Text = "User name (DOMAIN\\user):", Location = new Point(10, 10), AutoSize = true };
                TextBox textBox = new TextBox { Name = "userNameTextBox", Location = new Point(10, 30), Width = 300 };
                Button okButton = new Button { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(150, 65) };
                Button cancelButton = new Button { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, 65) };
                form.Controls.AddRange(new Control[] { label, textBox, okButton, cancelButton });
                form.AcceptButton = okButton;
                form.CancelButton = cancelButton;
                if (form.ShowDialog() == DialogResult.OK && textBox.Text.Trim().Length > 0)
                {
                    selectedUser = textBox.Text.Trim();
                    return true;
                }
            }
            return false;
        }
    }
}

namespace BrariVan.Application.Framework.WinForms.Dialogs
{
    public delegate void ActionMethodDelegate();

    /// Runs the work while a small "please wait" form with a marquee progress bar is shown.
    public class WaitDialog : IDisposable
    {
        private readonly Form _form;

        public WaitDialog(Form owner, ActionMethodDelegate action, int titleMetadataId, int messageMetadataId)
        {
            Localizer localizer = new Localizer();
            _form = new Form
            {
                Name = "WaitDialog",
                Text = localizer.GetLabelLocalized(titleMetadataId, "Please wait"),
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent,
                ControlBox = false,
                ShowInTaskbar = false,
                ClientSize = new Size(300, 70)
            };
            _form.Controls.Add(new Label { Text = localizer.GetLabelLocalized(messageMetadataId, "Working..."), Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            _form.Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Bottom, Height = 20 });

            Cursor previous = Cursor.Current;
            try
            {
                if (owner != null && owner.Visible)
                {
                    _form.Show(owner);
                }
                else
                {
                    _form.Show();
                }
                _form.Refresh();
                Cursor.Current = Cursors.WaitCursor;
                action();
            }
            finally
            {
                Cursor.Current = previous;
                _form.Close();
            }
        }

        public void Dispose()
        {
            _form.Dispose();
        }
    }

    /// The credentials used for a connection to a remote machine's administrative share. The
    /// stand-in opens no connection: it keeps the credentials it was given.
    public class NetResource : IDisposable
    {
        private NetResource(string userName, string password)
        {
            UserName = userName;
            Password = password;
        }

        public static NetResource Create(string remoteName, string userName, string password, bool promptForCredentials)
        {
            return new NetResource(userName, password);
        }

        public string UserName { get; private set; }

        public string Password { get; private set; }

        public bool HaveCredentialsChanged
        {
            get { return false; }
        }

        public void Dispose()
        {
        }
    }
}
