// Stand-in for the host program's base panel (metadata and data binding life cycle inside a BrariVanForm), written from the add-in's calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.UI;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.Framework.WinForms
{
    /// Life cycle on load: BeginApplyMetadata, EndApplyMetadata, PreBindPanelToData,
    /// BindPanelToData, PostBindPanelToData.
    public class BrariVanPanel : UserControl
    {
        private readonly MetadataCollection _metadataIds = new MetadataCollection();
        protected BrariVanForm _parentBrariVanForm;

        public BrariVanPanel()
        {
            SiteForOwnSettings();
        }

        public BrariVanPanel(BrariVanForm parentBrariVanForm)
        {
            _parentBrariVanForm = parentBrariVanForm;
            SiteForOwnSettings();
        }

        /// A panel that keeps its own settings hands itself to ApplicationSettingsBase(owner, key) as
        /// the owner, whose Site Mono reads: such a panel gets a plain site (no design mode, no services).
        private void SiteForOwnSettings()
        {
            if (this is System.Configuration.IPersistComponentSettings && Site == null)
            {
                Site = new SettingsOwnerSite(this);
            }
        }

        private sealed class SettingsOwnerSite : ISite
        {
            public SettingsOwnerSite(IComponent component)
            {
                Component = component;
            }

            public IComponent Component { get; private set; }

            public IContainer Container
            {
                get { return null; }
            }

            public bool DesignMode
            {
                get { return false; }
            }

            public string Name { get; set; }

            public object GetService(Type serviceType)
            {
                return null;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BrariVanForm ParentBrariVanForm
        {
            get { return _parentBrariVanForm ?? FindForm() as BrariVanForm; }
            set { _parentBrariVanForm = value; }
        }

        [Browsable(false)]
        public DBSession ParentDBSession
        {
            get
            {
                BrariVanForm form = ParentBrariVanForm;
                return form == null ? null : form.DBSession;
            }
        }

        [Browsable(false)]
        public object ParentEditableObject
        {
            get
            {
                BrariVanForm form = ParentBrariVanForm;
                return form == null ? null : form.EditableObject;
            }
        }

        [Browsable(false)]
        public dynamic Credentials
        {
            get
            {
                DBSession session = ParentDBSession;
                return session != null && session.Credentials != null ? session.Credentials : TDE.Credentials;
            }
        }

        [Browsable(false)]
        public Integration Integration
        {
            get { return TDE.Integration; }
        }

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public void ConsolidateMetadataIds()
        {
        }

        public void SetMetadataId(object component, int metadataId)
        {
            foreach (MetadataLeaf leaf in _metadataIds)
            {
                if (leaf.ThisComponent == component)
                {
                    leaf.Id = metadataId;
                    return;
                }
            }
            _metadataIds.Add(new MetadataLeaf { ThisComponent = component, Id = metadataId });
        }

        public int GetMetadataId(object component)
        {
            foreach (MetadataLeaf leaf in _metadataIds)
            {
                if (leaf.ThisComponent == component)
                {
                    return leaf.Id;
                }
            }
            return -1;
        }

        public void EnsureValueIsInList(object list, object value)
        {
            BrariVanForm.EnsureValueIsInList(list, value);
        }

        public void ShowStatus(string message)
        {
            BrariVanDetailWindow window = ParentBrariVanForm as BrariVanDetailWindow;
            if (window != null)
            {
                window.ShowStatus(message);
            }
        }

        public void ShowStatus(string message, int metadataId)
        {
            ShowStatus(message);
        }

        protected virtual void BeginApplyMetadata()
        {
        }

        protected virtual void EndApplyMetadata()
        {
        }

        protected virtual void PreBindPanelToData()
        {
        }

        protected virtual void BindPanelToData()
        {
        }

        protected virtual void PostBindPanelToData()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                BeginApplyMetadata();
                EndApplyMetadata();
                PreBindPanelToData();
                AdaptBindings(this);
                BindPanelToData();
                PostBindPanelToData();
            }
            base.OnLoad(e);
        }

        private static readonly System.Reflection.FieldInfo BindingFormatField = typeof(Binding).GetField("Format",
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        /// The bindings of the controls behave as the .NET binding does, where Mono's differs:
        /// - Format handlers (attached in PreBindPanelToData) get the source value itself, null included
        ///   (Mono hands them the binding's NullValue in place of a null source value);
        /// - an emptied control (a combo box with no selection) writes null to an object's property
        ///   (Mono writes the DataSourceNullValue, DBNull, which an object's property refuses, so the
        ///   validation fails and the form cannot be saved).
        internal static void AdaptBindings(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                foreach (Binding binding in control.DataBindings)
                {
                    if (binding.DataSourceNullValue is DBNull && !IsDataTableSource(binding.DataSource))
                    {
                        binding.DataSourceNullValue = null;
                    }
                    ConvertEventHandler handlers = BindingFormatField == null ? null : BindingFormatField.GetValue(binding) as ConvertEventHandler;
                    if (handlers == null || handlers.Target is NullSourceFormat)
                    {
                        continue;
                    }
                    BindingFormatField.SetValue(binding, new ConvertEventHandler(new NullSourceFormat(binding, handlers).Format));
                }
                AdaptBindings(control);
            }
        }

        private static bool IsDataTableSource(object dataSource)
        {
            BindingSource bindingSource = dataSource as BindingSource;
            if (bindingSource != null)
            {
                return IsDataTableSource(bindingSource.DataSource);
            }
            return dataSource is System.Data.DataTable || dataSource is System.Data.DataView || dataSource is System.Data.DataSet ||
                (dataSource is Type && typeof(System.Data.DataTable).IsAssignableFrom((Type)dataSource));
        }

        private sealed class NullSourceFormat
        {
            private readonly Binding _binding;
            private readonly ConvertEventHandler _handlers;

            public NullSourceFormat(Binding binding, ConvertEventHandler handlers)
            {
                _binding = binding;
                _handlers = handlers;
            }

            public void Format(object sender, ConvertEventArgs e)
            {
                if (e.Value != null && Equals(e.Value, _binding.NullValue) && SourceValueIsNull())
                {
                    e.Value = null;
                    _handlers(sender, e);
                    if (e.Value == null)
                    {
                        e.Value = _binding.NullValue;
                    }
                    return;
                }
                _handlers(sender, e);
            }

            private bool SourceValueIsNull()
            {
                BindingManagerBase manager = _binding.BindingManagerBase;
                if (manager == null || manager.Position < 0 || manager.Count == 0)
                {
                    return false;
                }
                PropertyDescriptor property = manager.GetItemProperties().Find(_binding.BindingMemberInfo.BindingField, true);
                object value = property == null ? null : property.GetValue(manager.Current);
                return value == null || value is DBNull;
            }
        }
    }

    /// The Help / Cancel / OK buttons at the bottom of a dialog.
    public class DialogButtonBar : BrariVanPanel
    {
        private readonly BrariVanButton _acceptButton = new BrariVanButton();
        private readonly BrariVanButton _cancelButton = new BrariVanButton();
        private readonly BrariVanButton _helpButton = new BrariVanButton();
        private readonly FlowLayoutPanel _layout = new FlowLayoutPanel();

        public event EventHandler AcceptButtonClick;
        public event EventHandler CancelButtonClick;
        public event EventHandler HelpButtonClick;

        public DialogButtonBar()
        {
            _acceptButton.Name = "acceptButton";
            _acceptButton.Text = "OK";
            _cancelButton.Name = "cancelButton";
            _cancelButton.Text = "Cancel";
            _helpButton.Name = "helpButton";
            _helpButton.Text = "Help";
            _layout.FlowDirection = FlowDirection.RightToLeft;
            _layout.Dock = DockStyle.Fill;
            _layout.AutoSize = true;
            _layout.Controls.Add(_helpButton);
            _layout.Controls.Add(_cancelButton);
            _layout.Controls.Add(_acceptButton);
            Controls.Add(_layout);
            _acceptButton.Click += delegate { OnButtonClick(AcceptButtonClick, AcceptResult); };
            _cancelButton.Click += delegate { OnButtonClick(CancelButtonClick, CancelResult); };
            _helpButton.Click += delegate { OnButtonClick(HelpButtonClick, DialogResult.None); };
        }

        public BrariVanButton AcceptButton
        {
            get { return _acceptButton; }
        }

        public BrariVanButton CancelButton
        {
            get { return _cancelButton; }
        }

        /// The dialog result the OK button gives when no AcceptButtonClick handler decides.
        public DialogResult AcceptResult { get; set; }

        /// The dialog result the Cancel button gives when no CancelButtonClick handler decides.
        public DialogResult CancelResult { get; set; }

        public bool FormDefaultButtons { get; set; }

        /// A handler decides what the click does (e.g. validate and save, then close); without
        /// one the button closes the dialog with its result.
        private void OnButtonClick(EventHandler handler, DialogResult result)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
                return;
            }
            Form form = FindForm();
            if (form != null && result != DialogResult.None)
            {
                form.DialogResult = result;
                if (!form.Modal)
                {
                    form.Close();
                }
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            SetFormDefaultButtons();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetFormDefaultButtons();
        }

        /// With FormDefaultButtons, Enter clicks OK and Escape clicks Cancel on the form.
        private void SetFormDefaultButtons()
        {
            Form form = FindForm();
            if (FormDefaultButtons && form != null)
            {
                if (form.AcceptButton == null)
                {
                    form.AcceptButton = _acceptButton;
                }
                if (form.CancelButton == null)
                {
                    form.CancelButton = _cancelButton;
                    // WinForms gives the form's cancel button the Cancel result, which every click would then
                    // give the form; it gives the bar's CancelResult instead (None: the handler alone decides).
                    _cancelButton.DialogResult = CancelResult;
                }
            }
        }
    }

    /// Orders the tab indexes of the table layouts of a form (the layout itself is WinForms').
    public class TableLayoutOrganizer : Component
    {
        public TableLayoutOrganizer()
        {
        }

        public TableLayoutOrganizer(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public bool IsSettingTabIndexes { get; set; }
    }

    /// Shows the wait cursor until disposed.
    public class WaitCursor : IDisposable
    {
        private readonly Cursor _previous;

        public WaitCursor()
        {
            _previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = _previous ?? Cursors.Default;
        }
    }
}
