// Stand-in for the host program's WinForms helper types (tab panel and editor page contracts, validation status, UI utilities), written from the add-in's calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.Framework.WinForms
{
    /// A panel shown as a page of the asset window's tab controls.
    public interface ITabPanel
    {
        string TabPanelName { get; }

        int MetadataId { get; }

        LicenseItemName LicenseItemName { get; }

        BrariVanTabPage TabPage { get; set; }
    }

    /// A page an add-in contributes to another add-in's editor.
    public interface IEditorPage
    {
        object EntityObject { get; set; }

        bool IsDirty { get; }

        string LocalizedPageName { get; }

        string PageName { get; }

        void Save(DBSession dbSession);

        UserControl UserControl { get; }
    }

    /// A window of the host (explorer, editor) and the form it lives in.
    public interface IWindow
    {
        Form ParentForm { get; }
    }

    public enum ControlValidationStatus
    {
        Valid,
        Error,
        ValidationFailedToRevert
    }

    /// The arguments of a custom validator: cancel (or set a failing status) to reject the value.
    public class ValidatingCancelEventArgs : CancelEventArgs
    {
        private ControlValidationStatus _validationStatus = ControlValidationStatus.Valid;

        public ControlValidationStatus ValidationStatus
        {
            get { return _validationStatus; }
            set
            {
                _validationStatus = value;
                Cancel = value != ControlValidationStatus.Valid;
            }
        }
    }

    /// A combo box that can create (add on the fly) and open (hyperlink) the entities it lists.
    public class BrariVanLinkableComboBox : ComboBox
    {
    }

    public class ComboBoxTextBoxIconHelper
    {
    }

    public static class UiUtils
    {
        /// Gives a combo box a new list, keeping its selected item.
        public static void ChangeComboBoxDataSource(BrariVanLabeledComboBox comboBox, object dataSource)
        {
            object selected = comboBox.SelectedItem;
            SetDataSource(comboBox.ComboBox, dataSource);
            if (selected != null)
            {
                comboBox.SelectedItem = selected;
            }
        }

        /// Sets a list control's data source, or shows the current items of the one it has.
        internal static void SetDataSource(ListControl control, object dataSource)
        {
            if (control.DataSource == dataSource)
            {
                if (dataSource != null && control.BindingContext != null)
                {
                    CurrencyManager manager = control.BindingContext[dataSource] as CurrencyManager;
                    if (manager != null)
                    {
                        manager.Refresh();
                    }
                }
                return;
            }
            control.DataSource = dataSource;
        }

        public static void BindLookupList(Control searchControl, object list)
        {
            ((dynamic)searchControl).DataSource = (dynamic)list;
        }

        /// Makes the controls follow the command's Enabled/Visible state and run it when clicked.
        public static void CreateCommandObserver(BasicCommand command, CommandObserverCollection observers, params object[] items)
        {
            foreach (object item in items)
            {
                if (item != null)
                {
                    observers.Add(command, item);
                }
            }
        }
    }
}
