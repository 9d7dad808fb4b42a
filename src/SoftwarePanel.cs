/*
 * A tab panel that holds an inner tab control with Programs and Files pages, plus a Titles page
 * only when the software license management item is licensed. The constructor runs
 * InitializeComponent before SetUpProgramsAndFilesTabs, because the tab control must exist before
 * pages can be added to it. The child panels are kept in fields so that the public Dispose can
 * release each one after the base disposal, and then release the tab control.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Reports its tab name, metadata id, version and license item through the ITabPanel members,
    /// and lets the hosting tab page be set from outside.
    /// </summary>
    public class SoftwarePanel : BrariVanPanel, ITabPanel
    {
        /// <summary>
        /// These constants are returned unchanged by MetadataId and TabPanelName.
        /// </summary>
        private const int TabMetadataId = 121;
        private const string TabName = "softwareTab";

        private SoftwareFilesPanel _softwareFilesPanel = null;
        private SoftwareProgramsPanel _softwareProgramsPanel = null;
        private SoftwareTitlesPanel _softwareTitlesPanel = null;

        private BrariVanTabPage _tabPage;

        private IContainer components;
        private BrariVanTabControl _brariVanTabControl;

        public SoftwarePanel(BrariVanForm parentBrariVanForm)
            : base(parentBrariVanForm)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The designer code leaves ShowTabHeader unset, so it is switched on here, before the
            // pages are added.
            _brariVanTabControl.ShowTabHeader = true;
            SetUpProgramsAndFilesTabs();
        }

        public string TabPanelName
        {
            get { return TabName; }
        }

        public int MetadataId
        {
            get { return TabMetadataId; }
        }

        public int Version
        {
            get { return 0; }
        }

        public LicenseItemName LicenseItemName
        {
            get { return null; }
        }

        public BrariVanTabPage TabPage
        {
            get { return _tabPage; }
            set { _tabPage = value; }
        }

        private void SetUpProgramsAndFilesTabs()
        {
            // Add Programs tab
            _softwareProgramsPanel = new SoftwareProgramsPanel(_parentBrariVanForm);
            // Each child panel gets the same parent form as this panel, and it is wrapped in a
            // page with a caption and a tooltip-style description.
            var programsTabPage = new BrariVanTabPage("Programs", "Programs Tab", _softwareProgramsPanel);
            _brariVanTabControl.AddPage(programsTabPage, true);

            // Each page gets its own metadata id after it has been added to the tab control.
            SetMetadataId(programsTabPage, 126);

            // Add Files tab
            _softwareFilesPanel = new SoftwareFilesPanel(_parentBrariVanForm);
            var filesTabPage = new BrariVanTabPage("Files", "Files Tab", _softwareFilesPanel);
            _brariVanTabControl.AddPage(filesTabPage, true);

            SetMetadataId(filesTabPage, 125);

            // When the item is not licensed, no Titles panel is created and _softwareTitlesPanel
            // stays null, which Dispose checks for.
            if (TDE.Licensing.IsItemLicensed(LicenseItemName.SoftwareLicenseManagement))
            {
                _softwareTitlesPanel = new SoftwareTitlesPanel(_parentBrariVanForm);
                var titlesTabPage = new BrariVanTabPage("Titles", "Titles Tab", _softwareTitlesPanel);
                _brariVanTabControl.AddPage(titlesTabPage, true);

                SetMetadataId(titlesTabPage, 3252);
            }
        }

        protected override void PreBindPanelToData()
        {
            // This replaces the designer values set in InitializeComponent, where
            // MinimizeButtonVisible was true and BackColor was SystemColors.Control.
            _brariVanTabControl.MinimizeButtonVisible = false;
            _brariVanTabControl.BackColor = System.Drawing.Color.Transparent;
        }

        #region IDisposable Implementation

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope",
           Justification = "Control is disposed through Panel.Controls collection.")]
        new public void Dispose()
        {
            // The base is disposed first, then the child panels. Each field is set to null after
            // disposal so that a repeated call skips it.
            base.Dispose();

            if (_softwareFilesPanel != null)
            {
                _softwareFilesPanel.Dispose();
                _softwareFilesPanel = null;
            }

            if (_softwareProgramsPanel != null)
            {
                _softwareProgramsPanel.Dispose();
                _softwareProgramsPanel = null;
            }

            if (_softwareTitlesPanel != null)
            {
                _softwareTitlesPanel.Dispose();
                _softwareTitlesPanel = null;
            }

            //Dispose object references that have not yet been handled.
            _brariVanTabControl.Dispose();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SoftwarePanel));
            _brariVanTabControl = new BrariVanTabControl();
            SuspendLayout();
            // 
            // _brariVanTabControl
            // 
            _brariVanTabControl.BackColor = System.Drawing.SystemColors.Control;
            _brariVanTabControl.Dock = DockStyle.Fill;
            _brariVanTabControl.Location = new System.Drawing.Point(0, 0);
            _brariVanTabControl.Margin = new Padding(0);
            _brariVanTabControl.MinimizeButtonVisible = true;
            _brariVanTabControl.Name = "_brariVanTabControl";
            _brariVanTabControl.Padding = new Padding(0, 0, 5, 0);
            _brariVanTabControl.PageImagePosition = DevExpress.XtraTab.TabPageImagePosition.Near;
            _brariVanTabControl.Size = new System.Drawing.Size(367, 372);
            _brariVanTabControl.TabIndex = 0;
            _brariVanTabControl.TabSelectionMenuVisible = false;
            // 
            // SoftwarePanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_brariVanTabControl);
            Margin = new Padding(0);
            Name = "SoftwarePanel";
            Size = new System.Drawing.Size(367, 372);
            ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)_brariVanTabControl).LoadComponentSettings();
            ResumeLayout(false);
        }

        #endregion
    }
}
