// Stand-in for the host program's base form (metadata, data binding, validation and saving life cycle), written from the add-in's calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.Framework.WinForms
{
    /// Life cycle on load: PreApplyMetadata, ApplyMetadata, PostApplyMetadata, BindFormToData,
    /// PostBindFormToData. Save: validate (ValidateChildren + IsFormValid), Persist inside the
    /// form's DBSession, then NotifyEditableObjectChanged.
    public class BrariVanForm : Form
    {
        private readonly MetadataCollection _metadataIds = new MetadataCollection();
        private DBSession _dbSession;
        private bool _ownsDBSession;
        private bool _readOnly;
        private bool _isBound;
        private bool _coreDisposed;
        private ToolTip _toolTip;
        private readonly System.Collections.Generic.HashSet<Control> _disabledForReadOnly = new System.Collections.Generic.HashSet<Control>();
        protected readonly FormConversationManager _formConversationManager = new FormConversationManager();

        public static event EventHandler FormActivated;

        public BrariVanForm()
        {
        }

        public BrariVanForm(object editableObject, EditableObjectChangeType editableObjectChangeType)
        {
            EditableObject = editableObject;
            _formConversationManager.EditableObjectChangeType = editableObjectChangeType;
        }

        public BrariVanForm(object editableObject, DBSession dbSession)
        {
            EditableObject = editableObject;
            _dbSession = dbSession;
            _formConversationManager.EditableObjectChangeType = EditableObjectChangeType.Edit;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditableObject { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EditableObjectChangeType EditableObjectChangeType
        {
            get { return _formConversationManager.EditableObjectChangeType; }
        }

        /// The form's database session: the one handed to the constructor, else one opened for
        /// the signed-in technician and closed with the form.
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DBSession DBSession
        {
            get
            {
                if (_dbSession == null)
                {
                    _dbSession = DBSession.OpenNew(TDE.Credentials);
                    _ownsDBSession = true;
                }
                return _dbSession;
            }
        }

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public int FormMetadataId { get; set; }

        public int HelpContextId { get; set; }

        public bool AutomaticMnemonics { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsDirty { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                if (_isBound)
                {
                    SetControlsReadOnly(this);
                }
            }
        }

        /// True when the edited object has changes or was never saved, so the user has to save
        /// before an action that needs it stored.
        public bool ShouldPromptToSave(bool shouldAdvanceTab)
        {
            return IsDirty || IsNew(_formConversationManager.EditableObjectChangeType);
        }

        /// The change types of an object that was never saved.
        protected static bool IsNew(EditableObjectChangeType changeType)
        {
            return changeType == EditableObjectChangeType.Add || changeType == EditableObjectChangeType.AddNew ||
                changeType == EditableObjectChangeType.CreateNew || changeType == EditableObjectChangeType.Creation ||
                changeType == EditableObjectChangeType.New;
        }

        public void SetToolTip(Control control, string text)
        {
            if (_toolTip == null)
            {
                _toolTip = new ToolTip();
            }
            _toolTip.SetToolTip(control, text);
        }

        internal bool IsBound
        {
            get { return _isBound; }
        }

        protected virtual ErrorCode CloseErrorCode
        {
            get { return null; }
        }

        protected virtual ErrorCode SaveErrorCode
        {
            get { return null; }
        }

        /// Labels are the host's data: the stand-in keeps the designer's text and records the id.
        public void ApplyMetadata(object component, int metadataId)
        {
            SetMetadataId(component, metadataId);
        }

        public void SetMetadataId(object component, int metadataId)
        {
            string name = component as string;
            foreach (MetadataLeaf leaf in _metadataIds)
            {
                if ((name != null && leaf.ComponentName == name) || (name == null && leaf.ThisComponent == component))
                {
                    leaf.Id = metadataId;
                    return;
                }
            }
            _metadataIds.Add(new MetadataLeaf { ComponentName = name, ThisComponent = name == null ? component : null, Id = metadataId });
        }

        protected virtual void PreApplyMetadata()
        {
        }

        protected virtual void PostApplyMetadata()
        {
        }

        protected virtual void BindFormToData()
        {
        }

        protected virtual void PostBindFormToData()
        {
        }

        protected virtual bool IsFormValid()
        {
            return ValidateChildren(ValidationConstraints.Enabled);
        }

        public virtual void Persist()
        {
        }

        public virtual void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
        {
        }

        /// Validates the form, then persists it; false when validation or persisting failed.
        public virtual bool Save()
        {
            if (ReadOnly || !IsFormValid())
            {
                return false;
            }

            EditableObjectChangeType changeType = _formConversationManager.EditableObjectChangeType;
            try
            {
                using (new WaitCursor())
                using (DBSession.Connect())
                {
                    Persist();
                }
            }
            catch (Exception exception)
            {
                ShowError(SaveErrorCode, exception);
                return false;
            }

            IsDirty = false;
            if (IsNew(changeType))
            {
                _formConversationManager.EditableObjectChangeType = EditableObjectChangeType.Edit;
            }
            // Listeners hear what the save did: a new object added, an existing one modified.
            NotifyEditableObjectChanged(IsNew(changeType) ? EditableObjectChangeType.AddNew : EditableObjectChangeType.UpdateModify);
            OnSaved(changeType);
            return true;
        }

        protected virtual void OnSaved(EditableObjectChangeType changeType)
        {
        }

        public void SaveAndClose()
        {
            if (ReadOnly)
            {
                // Nothing may be saved from a read-only form: OK just closes it.
                if (Modal)
                {
                    DialogResult = DialogResult.Cancel;
                }
                Close();
                return;
            }
            if (Save())
            {
                if (Modal)
                {
                    DialogResult = DialogResult.OK;
                }
                Close();
            }
            else if (Modal)
            {
                // A failed save keeps the dialog open, whatever result its OK button carries.
                DialogResult = DialogResult.None;
            }
        }

        public void Cancel()
        {
            IsDirty = false;
            if (Modal)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        public void CancelAndClose()
        {
            Cancel();
            try
            {
                Close();
            }
            catch (Exception exception)
            {
                ShowError(CloseErrorCode, exception);
            }
        }

        public void Help()
        {
            // The stand-in ships no help file: there is no topic to open for HelpContextId.
        }

        /// Puts the value in the list when it is not there yet, so a binding can select it.
        public static void EnsureValueIsInList(object list, object value)
        {
            if (list == null || value == null)
            {
                return;
            }
            BindingSource bindingSource = list as BindingSource;
            if (bindingSource != null)
            {
                if (!bindingSource.Contains(value))
                {
                    bindingSource.Add(value);
                }
                return;
            }
            IList plainList = list as IList;
            if (plainList != null)
            {
                if (!plainList.Contains(value))
                {
                    plainList.Add(value);
                }
                return;
            }
            dynamic dynamicList = list;
            if (!(bool)dynamicList.Contains((dynamic)value))
            {
                dynamicList.Add((dynamic)value);
            }
        }

        /// Makes the controls that follow the form's read-only state read-only (or writable again).
        public void SetControlsReadOnly(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                BrariVanLabeledControl labeled = control as BrariVanLabeledControl;
                if (labeled != null)
                {
                    if (labeled.InheritReadOnly)
                    {
                        labeled.SetFormReadOnly(_readOnly);
                    }
                    continue;
                }
                IInheritReadOnly inheriting = control as IInheritReadOnly;
                if (inheriting != null && inheriting.InheritReadOnly)
                {
                    if (_readOnly && control.Enabled)
                    {
                        control.Enabled = false;
                        _disabledForReadOnly.Add(control);
                    }
                    else if (!_readOnly && _disabledForReadOnly.Remove(control))
                    {
                        control.Enabled = true;
                    }
                    continue;
                }
                SetControlsReadOnly(control);
            }
        }

        /// Shows the failure as the error the form names for the step (save or close).
        internal void ShowError(ErrorCode errorCode, Exception exception)
        {
            Exception shown = exception;
            if (!(exception is BaseException) && errorCode != null)
            {
                shown = new ApplicationErrorException(exception, errorCode, Text);
            }
            TDE.ShowErrorDialog(shown);
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                PreApplyMetadata();
                PostApplyMetadata();
                BrariVanPanel.AdaptBindings(this);
                BindFormToData();
                PostBindFormToData();
                _isBound = true;
                if (_readOnly)
                {
                    SetControlsReadOnly(this);
                }
            }
            base.OnLoad(e);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            EventHandler handler = FormActivated;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void DisposeCore()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !_coreDisposed)
            {
                _coreDisposed = true;
                DisposeCore();
                if (_toolTip != null)
                {
                    _toolTip.Dispose();
                    _toolTip = null;
                }
                if (_ownsDBSession && _dbSession != null)
                {
                    _dbSession.Close();
                    _dbSession = null;
                }
            }
            base.Dispose(disposing);
        }
    }

    /// Tracks the change type of the object a form edits (Add becomes Edit once saved).
    public class FormConversationManager
    {
        public EditableObjectChangeType EditableObjectChangeType { get; set; }
    }

    /// A control whose enabled state follows the read-only state of its form.
    public interface IInheritReadOnly
    {
        bool InheritReadOnly { get; }
    }
}
