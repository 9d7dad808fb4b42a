/*
 * Edits the file-capture settings (an on/off switch, a timeout from 0 to 100 seconds and ten file
 * paths) by binding designer controls to a FileCapturesConfiguration object. PreBindPanelToData
 * fetches that object from the inventory configuration manager, BindPanelToData hands it to the
 * binding source, and PostBindPanelToData hooks every editable control to one change handler. Each
 * edit reports a Changed notification to the base panel. Save writes the shared object back only
 * when the panel is dirty and then reports Saved.
 */
using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;
using BrariVan.Business.Inventory;
using BrariVan.Core.Configuration;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Component which lays out and manages the ui for File Captures confiugration.
    /// </summary>
    // Inherit the partial class that is split over two code files.
    public partial class FileCapturesConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Fields
        /// <summary>
        /// Metadata id used both to localize the title in the constructor and in the descriptor,
        /// keeping the two titles in step.
        /// </summary>
        private const int _panelTitleMetaId = 1613;
        private const int _panelHelpContextId = 1024;

        /// <summary>
        /// The configuration switches which are pulled from repository
        /// and that the form will modify
        /// </summary>
        private FileCapturesConfiguration _fileCapturesConfiguration;
        #endregion

        #region Constructor(s)
        public FileCapturesConfigurationPanel()
        {
            // Must run first, because it creates the controls and the binding source that the
            // later methods use.
            InitializeComponent();

            this.Name = "FileCapturesConfigurationPanel";
            _largeImage = Resources._41___pc_files.ToBitmap();
            _smallIcon = Resources._41___pc_files_small_icon;
            _helpContextId = _panelHelpContextId;
            // The title is looked up by metadata id through the localizer rather than fixed text.
            _title = AdministrationAddIn.Instance.Localizer.GetLocalizedString(_panelTitleMetaId, BrariVan.Core.Localization.LocalizerDataType.MetaData);
        }
        #endregion

        #region Methods - Overridden

        /// <summary>
        /// Return a descriptor that can be used to build a new FileCapturesConfigurationPanel
        /// </summary>
        /// <returns></returns>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            // The name string here matches the Name set in the constructor and returned through
            // IConfigurationPanel.Name.
            return new ConfigurationPanelDescriptor(
                InventoryConfigurationPanelFactory.Instance,
                "FileCapturesConfigurationPanel",
                _panelTitleMetaId,
                Resources._41___pc_files_small_icon);
        }

        protected override void PreBindPanelToData()
        {
            // This is the same instance Save later calls SaveChanges on, so edits made through the
            // bindings land on it.
            _fileCapturesConfiguration =
                BrariVan.Business.Inventory.Inventory.ConfigurationManager.
                    FileCapturesConfiguration;
        }

        protected override void BindPanelToData()
        {
            // Replaces the design-time type set in the designer with the live instance; the file
            // path boxes push their text back on validation.
            fileCapturesBindingSource.DataSource = _fileCapturesConfiguration;
        }

        protected override void PostBindPanelToData()
        {
            // Handlers are attached only after binding, so loading values into the controls does
            // not itself mark the panel changed.
            _enableFileCapturesBrariVanCheckBox.CheckedChanged += new EventHandler(FileCapturesPanelChanged);

            // Watches the inner control's text rather than the labeled wrapper.
            _fileCaptureTimeoutBrariVanLabeledNumericUpDown.Control.TextChanged += new EventHandler(FileCapturesPanelChanged);

            _fileNumber1BrariVanLabeledTextBox.TextBox.TextChanged += new EventHandler(FileCapturesPanelChanged);
            _fileNumber2BrariVanLabeledTextBox.TextBox.TextChanged += new EventHandler(FileCapturesPanelChanged);
            _fileNumber3BrariVanLabeledTextBox.TextBox.TextChanged += new EventHandler(FileCapturesPanelChanged);
            _fileNumber4BrariVanLabeledTextBox.TextBox.TextChanged += new EventHandler(FileCapturesPanelChanged);
            _fileNumber5BrariVanLabeledTextBox.TextBox.TextChanged += new EventHandler(FileCapturesPanelChanged);
            _fileNumber6BrariVanLabeledTextBox.TextBox.TextChanged += new EventHandler(FileCapturesPanelChanged);
            _fileNumber7BrariVanLabeledTextBox.TextBox.TextChanged += new EventHandler(FileCapturesPanelChanged);
            _fileNumber8BrariVanLabeledTextBox.TextBox.TextChanged += new EventHandler(FileCapturesPanelChanged);
            _fileNumber9BrariVanLabeledTextBox.TextBox.TextChanged += new EventHandler(FileCapturesPanelChanged);
            _fileNumber10BrariVanLabeledTextBox.TextBox.TextChanged += new EventHandler(FileCapturesPanelChanged);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// One handler serves all twelve controls; sender and arguments are ignored.
        /// </summary>
        private void FileCapturesPanelChanged(object sender, EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.Changed);
        }

        #endregion

        #region IConfigurationPanel Members

        /// <summary>
        /// Save the panel details, this is part of the IConfigurationPanel
        /// implementation
        /// </summary>
        public void Save()
        {
            // Nothing is written when no change has made the panel dirty.
            if (IsDirty == true)
            {
                _fileCapturesConfiguration.SaveChanges();
                // Sent only after SaveChanges returns, so a failed write reports no Saved.
                DoPanelChanged(ConfigurationPanelChangeType.Saved);
            }
        }

        /// <summary>
        /// Cancel all changes on the panel
        /// </summary>
        public void Cancel()
        {
            //// Do nothing - no changes to reset
        }

        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }

        #endregion
    }
}
