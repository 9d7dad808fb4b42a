// Stand-in for the host program's modal dialog and detail (editor) window bases, written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;

namespace BrariVan.Application.Framework.WinForms
{
    public class BrariVanDialog : BrariVanForm
    {
        private static readonly ILocalizer _localizer = new BrariVan.Core.Localization.Localizer();

        public BrariVanDialog()
        {
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public BrariVanDialog(object editableObject, EditableObjectChangeType editableObjectChangeType)
            : base(editableObject, editableObjectChangeType)
        {
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public BrariVanDialog(object editableObject, DBSession dbSession)
            : base(editableObject, dbSession)
        {
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public bool EnableMetadataPanel { get; set; }

        public bool IsUpdateCascadable { get; set; }

        public ILocalizer Localizer
        {
            get { return _localizer; }
        }

        /// Asks whether a change of a cascadable object goes on to the objects made from it
        /// (a new object has none yet).
        public bool ShouldUpdateCascade()
        {
            if (!IsUpdateCascadable || IsNew(_formConversationManager.EditableObjectChangeType))
            {
                return false;
            }
            return MessageBox.Show(this, "Apply the changes to the existing items made from it as well?", Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }

    public class BrariVanDetailWindow : BrariVanForm, IEditor
    {
        private readonly EditorCommandCollection _editorCommands = new EditorCommandCollection();
        private ToolStripStatusLabel _statusLabel;

        public event EventHandler<EditableObjectChangeEventArgs> Saved;

        public BrariVanDetailWindow(object editableObject, EditableObjectChangeType editableObjectChangeType)
            : base(editableObject, editableObjectChangeType)
        {
        }

        public virtual ApplicationEntity Entity
        {
            get { return null; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string WindowIdentifier { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string WindowCaption
        {
            get { return Text; }
            set { Text = value; }
        }

        public string ReadOnlyLocalizedString
        {
            get { return "Read Only"; }
        }

        public EditorCommandCollection EditorCommands
        {
            get { return _editorCommands; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ToolStripStatusLabel StatusLabel
        {
            get { return _statusLabel; }
            set { _statusLabel = value; }
        }

        public virtual void CreateWindowIdentifier()
        {
            WindowIdentifier = GetType().FullName + "-" + DateTime.Now.Ticks;
        }

        public void ShowStatus(string message)
        {
            if (_statusLabel != null)
            {
                _statusLabel.Text = message;
            }
        }

        public void BrariVanHelp()
        {
            Help();
        }

        protected override void OnSaved(EditableObjectChangeType changeType)
        {
            EventHandler<EditableObjectChangeEventArgs> handler = Saved;
            if (handler != null)
            {
                handler(this, new EditableObjectChangeEventArgs(EditableObject, changeType));
            }
        }
    }

    /// The commands an editor window runs, found by their name.
    public class EditorCommandCollection : List<ApplicationCommand>
    {
        public ApplicationCommand this[string name]
        {
            get
            {
                foreach (ApplicationCommand command in this)
                {
                    if (string.Equals(command.Name, name, StringComparison.Ordinal))
                    {
                        return command;
                    }
                }
                return null;
            }
        }

        public void ValidateCommandsState()
        {
            foreach (ApplicationCommand command in this)
            {
                command.ValidateCommandState();
            }
        }
    }
}
