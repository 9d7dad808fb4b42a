// Stand-in for the host program's labeled editor controls (a caption label above a WinForms editor), written from the add-in's calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using BrariVan.Core.Security;
using BrariVan.Application.Framework.WinForms.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BrariVan.Application.Framework.WinForms
{
    public enum LabelPosition
    {
        Top,
        Left
    }

    /// A caption label and one editor; Text is the editor's text.
    public class BrariVanLabeledControl : UserControl
    {
        private readonly Label _label = new Label();
        private Control _editor;
        private LabelPosition _labelPosition = LabelPosition.Top;
        private bool _readOnly;
        private bool _formReadOnly;

        public BrariVanLabeledControl()
        {
            _label.AutoSize = true;
            _label.Dock = DockStyle.Top;
            Controls.Add(_label);
            InheritReadOnly = true;
        }

        protected void SetEditor(Control editor)
        {
            _editor = editor;
            editor.Dock = DockStyle.Fill;
            Controls.Add(editor);
            editor.BringToFront();
            editor.TextChanged += delegate
            {
                OnTextChanged(EventArgs.Empty);
                MarkDirty();
            };
        }

        protected Control Editor
        {
            get { return _editor; }
        }

        public string Caption
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        public LabelPosition LabelPosition
        {
            get { return _labelPosition; }
            set
            {
                _labelPosition = value;
                _label.Dock = value == LabelPosition.Left ? DockStyle.Left : DockStyle.Top;
            }
        }

        public bool CausesDirty { get; set; }

        public bool InheritReadOnly { get; set; }

        public bool IsHyperLink { get; set; }

        public ErrorIconAlignment ErrorIconAlignment { get; set; }

        public bool HasPaddingForErrorIcon { get; set; }

        public object FormKey { get; set; }

        /// Read-only when set so, or when its BrariVanForm is read-only and InheritReadOnly is on.
        public bool ReadOnly
        {
            get { return _readOnly || _formReadOnly; }
            set
            {
                _readOnly = value;
                ApplyReadOnly(ReadOnly);
            }
        }

        internal void SetFormReadOnly(bool formReadOnly)
        {
            _formReadOnly = formReadOnly;
            ApplyReadOnly(ReadOnly);
        }

        protected virtual void ApplyReadOnly(bool readOnly)
        {
            if (_editor != null)
            {
                _editor.Enabled = !readOnly;
            }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return _editor == null ? base.Text : _editor.Text; }
            set
            {
                if (_editor == null)
                {
                    base.Text = value;
                }
                else
                {
                    _editor.Text = value;
                }
            }
        }

        /// A user change of a CausesDirty control makes its (already bound) form dirty.
        protected void MarkDirty()
        {
            if (!CausesDirty)
            {
                return;
            }
            BrariVanForm form = FindForm() as BrariVanForm;
            if (form != null && form.IsBound)
            {
                form.IsDirty = true;
            }
        }
    }

    public class BrariVanLabeledTextBox : BrariVanLabeledControl
    {
        private readonly TextBox _textBox = new TextBox();

        public event EventHandler HyperLinkDoubleClick;

        public BrariVanLabeledTextBox()
        {
            SetEditor(_textBox);
            _textBox.DoubleClick += delegate
            {
                EventHandler handler = HyperLinkDoubleClick;
                if (IsHyperLink && handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            };
        }

        public TextBox TextBox
        {
            get { return _textBox; }
        }

        public char PasswordChar
        {
            get { return _textBox.PasswordChar; }
            set { _textBox.PasswordChar = value; }
        }

        protected override void ApplyReadOnly(bool readOnly)
        {
            _textBox.ReadOnly = readOnly;
        }
    }

    public class BrariVanLabeledMemo : BrariVanLabeledControl
    {
        private readonly TextBox _textBox = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical };

        public BrariVanLabeledMemo()
        {
            SetEditor(_textBox);
        }

        public bool AcceptsReturn
        {
            get { return _textBox.AcceptsReturn; }
            set { _textBox.AcceptsReturn = value; }
        }

        protected override void ApplyReadOnly(bool readOnly)
        {
            _textBox.ReadOnly = readOnly;
        }
    }

    public class BrariVanLabeledComboBox : BrariVanLabeledControl
    {
        private readonly BrariVanLinkableComboBox _comboBox = new BrariVanLinkableComboBox();

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedItemChanged;
        public event EventHandler SelectedValueChanged;
        public event EventHandler BeforeAddOnTheFly;
        public event EventHandler AfterAddOnTheFly;
        public event EventHandler AfterHyperLinkDoubleClick;

        public BrariVanLabeledComboBox()
        {
            SetEditor(_comboBox);
            IsBindingEnabled = true;
            _comboBox.SelectedIndexChanged += delegate
            {
                Raise(SelectedIndexChanged);
                Raise(SelectedItemChanged);
                Raise(SelectedValueChanged);
                MarkDirty();
            };
            _comboBox.DoubleClick += delegate { OpenSelectedEntity(); };
            _comboBox.Validating += delegate { AddOnTheFly(); };
        }

        private void Raise(EventHandler handler)
        {
            Raise(handler, this);
        }

        private static void Raise(EventHandler handler, object sender)
        {
            if (handler != null)
            {
                handler(sender, EventArgs.Empty);
            }
        }

        private static object CopyList(object list)
        {
            IList source = list as IList;
            if (source == null || source.GetType().GetConstructor(Type.EmptyTypes) == null)
            {
                return list;
            }
            IList copy = (IList)Activator.CreateInstance(source.GetType());
            foreach (object item in source)
            {
                copy.Add(item);
            }
            return copy;
        }

        /// A hyperlinked combo box opens the selected entity with its EditEntityCommand.
        private void OpenSelectedEntity()
        {
            if (!IsHyperLink || EditEntityCommand == null || _comboBox.SelectedItem == null)
            {
                return;
            }
            EditEntityCommand.InfoObject = _comboBox.SelectedItem;
            EditEntityCommand.Execute(this);
            Raise(AfterHyperLinkDoubleClick);
        }

        /// Text typed in that names no entry creates the entity with the CreateEntityCommand and
        /// selects it.
        private void AddOnTheFly()
        {
            if (CreateEntityCommand == null || ReadOnly || _comboBox.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                return;
            }
            string text = _comboBox.Text.Trim();
            if (text.Length == 0)
            {
                return;
            }
            foreach (object item in _comboBox.Items)
            {
                if (string.Equals(_comboBox.GetItemText(item), text, StringComparison.CurrentCultureIgnoreCase))
                {
                    _comboBox.SelectedItem = item;
                    return;
                }
            }

            Raise(BeforeAddOnTheFly, _comboBox);
            CreateEntityCommand.EntityName = text;
            CreateEntityCommand.NewEntity = null;
            CreateEntityCommand.NewEntityInfo = null;
            CreateEntityCommand.Execute(this);
            object newInfo = CreateEntityCommand.NewEntityInfo;
            if (newInfo == null)
            {
                return;
            }
            object dataSource = _comboBox.DataSource;
            if (dataSource != null)
            {
                // The entity goes into the shared list, and the combo box gets a new list holding
                // it, so DataSourceChanged tells the combo boxes sharing the list to refresh.
                BrariVanForm.EnsureValueIsInList(dataSource, newInfo);
                UiUtils.SetDataSource(_comboBox, CopyList(dataSource));
            }
            else
            {
                _comboBox.Items.Add(newInfo);
            }
            _comboBox.SelectedItem = newInfo;
            Raise(AfterAddOnTheFly, _comboBox);
        }

        public BrariVanLinkableComboBox ComboBox
        {
            get { return _comboBox; }
        }

        public ComboBox.ObjectCollection Items
        {
            get { return _comboBox.Items; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get { return _comboBox.DataSource; }
            set { _comboBox.DataSource = value; }
        }

        public string DisplayMember
        {
            get { return _comboBox.DisplayMember; }
            set { _comboBox.DisplayMember = value; }
        }

        public string ValueMember
        {
            get { return _comboBox.ValueMember; }
            set { _comboBox.ValueMember = value; }
        }

        public ComboBoxStyle DropDownStyle
        {
            get { return _comboBox.DropDownStyle; }
            set { _comboBox.DropDownStyle = value; }
        }

        public AutoCompleteMode AutoCompleteMode
        {
            get { return _comboBox.AutoCompleteMode; }
            set { _comboBox.AutoCompleteMode = value; }
        }

        public AutoCompleteSource AutoCompleteSource
        {
            get { return _comboBox.AutoCompleteSource; }
            set { _comboBox.AutoCompleteSource = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get { return _comboBox.SelectedIndex; }
            set { _comboBox.SelectedIndex = value; }
        }

        [Bindable(true), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedItem
        {
            get { return _comboBox.SelectedItem; }
            set { _comboBox.SelectedItem = value; }
        }

        [Bindable(true), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedValue
        {
            get { return _comboBox.SelectedValue; }
            set { _comboBox.SelectedValue = value; }
        }

        public SecurableOperation AddOnTheFlySecurableOperation { get; set; }

        public CreateEntityCommand CreateEntityCommand { get; set; }

        public OpenLookupTableEntityCommand EditEntityCommand { get; set; }

        public bool IsBindingEnabled { get; set; }

        public bool UpdateCollection { get; set; }

        protected override void ApplyReadOnly(bool readOnly)
        {
            _comboBox.Enabled = !readOnly;
        }
    }

    public class BrariVanLabeledListBox : BrariVanLabeledControl
    {
        private readonly ListBox _listBox = new ListBox();

        public BrariVanLabeledListBox()
        {
            SetEditor(_listBox);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get { return _listBox.DataSource; }
            set { _listBox.DataSource = value; }
        }

        public ListBox.ObjectCollection Items
        {
            get { return _listBox.Items; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get { return _listBox.SelectedIndex; }
            set { _listBox.SelectedIndex = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedItem
        {
            get { return _listBox.SelectedItem; }
            set { _listBox.SelectedItem = value; }
        }

        public ListBox.SelectedObjectCollection SelectedItems
        {
            get { return _listBox.SelectedItems; }
        }

        public SelectionMode SelectionMode
        {
            get { return _listBox.SelectionMode; }
            set { _listBox.SelectionMode = value; }
        }
    }

    /// A date editor whose value may be empty (EditValue null).
    public class BrariVanLabeledDateTimePicker : BrariVanLabeledControl
    {
        private readonly DateTimePicker _picker = new DateTimePicker { ShowCheckBox = true, Format = DateTimePickerFormat.Short };

        public event EventHandler EditValueChanged;

        public BrariVanLabeledDateTimePicker()
        {
            SetEditor(_picker);
            _picker.Checked = false;
            _picker.ValueChanged += delegate
            {
                EventHandler handler = EditValueChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
                MarkDirty();
            };
        }

        public DateTimePicker Control
        {
            get { return _picker; }
        }

        [Bindable(true), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get { return _picker.Checked ? (object)_picker.Value : null; }
            set
            {
                if (value is DateTime && (DateTime)value >= _picker.MinDate && (DateTime)value <= _picker.MaxDate)
                {
                    _picker.Value = (DateTime)value;
                    _picker.Checked = true;
                }
                else
                {
                    _picker.Checked = false;
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime DateTime
        {
            get { return _picker.Checked ? _picker.Value : DateTime.MinValue; }
            set { EditValue = value; }
        }

        public string DisplayFormatString
        {
            get { return _picker.CustomFormat; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // One letter is a standard format ("d" the short date), which the picker reads as a custom one.
                    _picker.CustomFormat = value.Length == 1 ? System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAllDateTimePatterns(value[0])[0] : value;
                    _picker.Format = DateTimePickerFormat.Custom;
                }
            }
        }

        /// The date as text; text that is no date in the picker's range (e.g. "1/1/0001") empties it.
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return _picker.Checked ? _picker.Text : string.Empty; }
            set
            {
                DateTime date;
                if (DateTime.TryParse(value, out date) && date >= _picker.MinDate && date <= _picker.MaxDate)
                {
                    EditValue = date;
                }
                else
                {
                    EditValue = null;
                }
            }
        }

        public string EditFormatString { get; set; }

        public string EditMask { get; set; }

        protected override void ApplyReadOnly(bool readOnly)
        {
            _picker.Enabled = !readOnly;
        }
    }

    /// The time editor of a BrariVanLabeledTimePicker.
    public class TimeEditControl : DateTimePicker
    {
        private readonly TimeEditProperties _properties = new TimeEditProperties();

        public event EventHandler EditValueChanged;

        public TimeEditControl()
        {
            Format = DateTimePickerFormat.Time;
            ShowUpDown = true;
        }

        public TimeEditProperties Properties
        {
            get { return _properties; }
        }

        public object EditValue
        {
            get { return Value; }
            set
            {
                if (value is DateTime && (DateTime)value >= MinDate && (DateTime)value <= MaxDate)
                {
                    Value = (DateTime)value;
                }
                else if (value is TimeSpan)
                {
                    Value = DateTime.Today.Add((TimeSpan)value);
                }
            }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            EventHandler handler = EditValueChanged;
            if (handler != null)
            {
                handler(this, eventargs);
            }
        }
    }

    public class TimeEditProperties
    {
        public string EditMask { get; set; }
    }

    public class BrariVanLabeledTimePicker : BrariVanLabeledControl
    {
        private readonly TimeEditControl _timeEdit = new TimeEditControl();

        public BrariVanLabeledTimePicker()
        {
            SetEditor(_timeEdit);
            _timeEdit.EditValueChanged += delegate
            {
                EventHandler handler = EditValueChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
                MarkDirty();
            };
        }

        public event EventHandler EditValueChanged;

        public TimeEditControl TimeEdit
        {
            get { return _timeEdit; }
        }

        [Bindable(true), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get { return _timeEdit.EditValue; }
            set { _timeEdit.EditValue = value; }
        }

        /// The time as text; text that is no time leaves the value as it is.
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return _timeEdit.Text; }
            set
            {
                DateTime time;
                if (DateTime.TryParse(value, out time))
                {
                    _timeEdit.EditValue = DateTime.Today.Add(time.TimeOfDay);
                }
            }
        }
    }

    public class BrariVanLabeledNumericUpDown : BrariVanLabeledControl
    {
        private readonly NumericUpDown _upDown = new NumericUpDown();

        public event EventHandler ValueChanged;

        public BrariVanLabeledNumericUpDown()
        {
            SetEditor(_upDown);
            _upDown.ValueChanged += delegate
            {
                EventHandler handler = ValueChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
                MarkDirty();
            };
        }

        public NumericUpDown Control
        {
            get { return _upDown; }
        }

        /// The default value the host's metadata gives the field; none in the stand-in.
        public string DefaultValue
        {
            get { return null; }
        }

        public decimal Increment
        {
            get { return _upDown.Increment; }
            set { _upDown.Increment = value; }
        }

        public decimal Maximum
        {
            get { return _upDown.Maximum; }
            set { _upDown.Maximum = value; }
        }

        public decimal Minimum
        {
            get { return _upDown.Minimum; }
            set { _upDown.Minimum = value; }
        }

        [Bindable(true)]
        public decimal Value
        {
            get { return _upDown.Value; }
            set { _upDown.Value = value; }
        }

        protected override void ApplyReadOnly(bool readOnly)
        {
            _upDown.ReadOnly = readOnly;
        }
    }

    /// A combo box listing the view definitions of a grid; choosing one makes it the grid's
    /// active view.
    public class BrariVanLabeledViewComboBox : BrariVanLabeledControl
    {
        private readonly ComboBox _comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private BrariVanGrid _grid;

        public BrariVanLabeledViewComboBox()
        {
            SetEditor(_comboBox);
            _comboBox.Format += delegate(object sender, ListControlConvertEventArgs e)
            {
                ViewDefinition view = e.ListItem as ViewDefinition;
                if (view != null)
                {
                    e.Value = string.IsNullOrEmpty(view.MetaDataKey) ? view.TableName : view.MetaDataKey;
                }
            };
            _comboBox.DropDown += delegate { LoadViews(); };
            _comboBox.SelectionChangeCommitted += delegate { ActivateSelectedView(); };
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BrariVanGrid Grid
        {
            get { return _grid; }
            set
            {
                _grid = value;
                LoadViews();
            }
        }

        /// Selects (and activates) the view whose name or metadata key is the given name.
        public void SelectViewByName(string name)
        {
            LoadViews();
            foreach (ViewDefinition view in _comboBox.Items)
            {
                if (string.Equals(view.MetaDataKey, name, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(view.TableName, name, StringComparison.OrdinalIgnoreCase))
                {
                    _comboBox.SelectedItem = view;
                    ActivateSelectedView();
                    return;
                }
            }
        }

        private void LoadViews()
        {
            object selected = _comboBox.SelectedItem;
            _comboBox.Items.Clear();
            if (_grid == null)
            {
                return;
            }
            foreach (ViewDefinition view in _grid.ViewDefinitions)
            {
                _comboBox.Items.Add(view);
            }
            _comboBox.SelectedItem = selected ?? _grid.ActiveViewDefinition;
        }

        private void ActivateSelectedView()
        {
            ViewDefinition view = _comboBox.SelectedItem as ViewDefinition;
            if (_grid != null && view != null && view != _grid.ActiveViewDefinition)
            {
                _grid.ActiveViewDefinition = view;
            }
        }
    }

    /// A text box with buttons (for example a drop-down arrow) that raise ButtonClick.
    public class BrariVanLabeledButtonEdit : BrariVanLabeledControl, ISupportInitialize
    {
        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout();
        }

        private readonly TextBox _textBox = new TextBox();
        private readonly Button _button = new Button { Text = "...", Dock = DockStyle.Right, Width = 24 };
        private readonly ButtonEditProperties _properties = new ButtonEditProperties();

        public event EventHandler<ButtonPressedEventArgs> ButtonClick;

        public BrariVanLabeledButtonEdit()
        {
            SetEditor(_textBox);
            Controls.Add(_button);
            _textBox.BringToFront();
            _textBox.KeyDown += delegate(object sender, KeyEventArgs e) { _properties.RaiseKeyDown(this, e); };
            _button.Click += delegate
            {
                EventHandler<ButtonPressedEventArgs> handler = ButtonClick;
                if (handler != null)
                {
                    handler(this, new ButtonPressedEventArgs());
                }
            };
        }

        public ButtonEditProperties Properties
        {
            get { return _properties; }
        }

        protected override void ApplyReadOnly(bool readOnly)
        {
            _textBox.ReadOnly = readOnly;
            _button.Enabled = !readOnly;
        }
    }

    public class ButtonEditProperties : ISupportInitialize
    {
        private readonly System.Collections.Generic.List<EditorButton> _buttons = new System.Collections.Generic.List<EditorButton>();
        private readonly LookAndFeelSettings _lookAndFeel = new LookAndFeelSettings();

        public event KeyEventHandler KeyDown;

        public System.Collections.Generic.List<EditorButton> Buttons
        {
            get { return _buttons; }
        }

        public bool HideSelection { get; set; }

        public LookAndFeelSettings LookAndFeel
        {
            get { return _lookAndFeel; }
        }

        public TextEditStyles TextEditStyle { get; set; }

        internal void RaiseKeyDown(object sender, KeyEventArgs e)
        {
            KeyEventHandler handler = KeyDown;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class LookAndFeelSettings
    {
        public bool UseWindowsXPTheme { get; set; }
    }

    /// The text box of a LabeledIPAddressControl.
    public class IPAddressTextBox : TextBox
    {
        public IPAddress IPAddress
        {
            get
            {
                IPAddress address;
                return IPAddress.TryParse(Text.Trim(), out address) && Text.Trim().Split('.').Length == 4 ? address : null;
            }
        }
    }

    public class LabeledIPAddressControl : BrariVanLabeledControl
    {
        private readonly IPAddressTextBox _textBox = new IPAddressTextBox();

        public LabeledIPAddressControl()
        {
            SetEditor(_textBox);
        }

        public IPAddressTextBox IPAddressControl
        {
            get { return _textBox; }
        }

        public bool IsIPAddressValid
        {
            get { return _textBox.IPAddress != null; }
        }

        /// Compares another address with this one, byte by byte: positive when the other address
        /// is greater (the IP range dialog asks for Starting.Compare(Ending) > 0).
        public int Compare(IPAddressTextBox other)
        {
            byte[] mine = _textBox.IPAddress.GetAddressBytes();
            byte[] theirs = other.IPAddress.GetAddressBytes();
            for (int i = 0; i < mine.Length && i < theirs.Length; i++)
            {
                if (mine[i] != theirs[i])
                {
                    return theirs[i].CompareTo(mine[i]);
                }
            }
            return theirs.Length.CompareTo(mine.Length);
        }
    }
}
