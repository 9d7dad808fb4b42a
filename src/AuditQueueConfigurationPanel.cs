/*
 * Hosts two audit queue child panels as tabs under a description label. The constructor runs the
 * designer layout, sets the help id and images, localizes the title, then calls BuildTabs.
 * BuildTabs creates both children, subscribes to their PanelChanged events and wraps each in a tab
 * page. Child changes are passed on through DoPanelChanged. IsDirty combines this panel's own flag
 * with both children's flags, and Save calls into the children only while IsDirty is true.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTab;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.Search;
using MetadataLeaf = BrariVan.Application.Framework.WinForms.MetadataLeaf;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	/// <summary>
	/// Parent Configuration Panel that holds Child Panels i.e. AuditCurrentQueueConfigurationPanel and AuditQueueHistoryConfigurationPanel.
	/// </summary>
    public class AuditQueueConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Fields
        /// <summary>
        /// Metadata ids are resolved through add-in localizers: this one for the panel title, and
        /// the two below for the tab captions.
        /// </summary>
        private const int _panelTitleMetaId = 1593;
        private const int _panelHelpContextId = 1018;
        private const int _currentQueuePanelTitleMetadataId = 1595;
        private const int _historyQueuePanelTitleMetadataId = 1600;
        /// <summary>
        /// Both children are created in BuildTabs, so they stay null until the constructor has run
        /// it.
        /// </summary>
        private AuditCurrentQueueConfigurationPanel _currentQueueConfigurationPanel;
        private AuditQueueHistoryConfigurationPanel _historyQueueConfigurationPanel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private BrariVanTabControl _auditQueueBrariVanTabControl;
        private TableLayoutPanel baseTableLayoutPanel;
        private BrariVanLabel _auditQueueDescBrariVanLabel;
        private TableLayoutOrganizer auditQueueTableLayoutOrganizer;
        #endregion

		#region Construction Destruction
        /// <summary>
		/// Initializes a new instance of the AuditQueueConfigurationPanel class.
		/// </summary>
        public AuditQueueConfigurationPanel()
        {
            // Must run before anything below, because it creates the tab control that BuildTabs
            // fills.
            InitializeComponent();

            _auditQueueBrariVanTabControl.ShowTabHeader = true;
            this.Name = "AuditQueueConfigurationPanel";
            this.HelpContextId = _panelHelpContextId;

            this.LargeImage = (Image) global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources._38___queue_management.ToBitmap();
            this.SmallIcon = global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources._38___queue_management_small_icon;
            // The title uses the inventory add-in's localizer, while the tab captions in BuildTabs
            // use the administration add-in's localizer.
            this._title = InventoryAddIn.Instance.Localizer.GetLocalizedString(_panelTitleMetaId);
            this.BuildTabs();
        }
        #endregion

		#region Methods
        
        /// <summary>
        /// Static, so a descriptor with the type name, title id and small icon can be built without
        /// creating an instance of the panel.
        /// </summary>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(InventoryConfigurationPanelFactory.Instance, typeof(AuditQueueConfigurationPanel).Name, _panelTitleMetaId, global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources._38___queue_management_small_icon);
        }

        /// <summary>
        /// Save all state for this panel and child panels
        /// </summary>
        public void Save()
        {
            // Because IsDirty is false while either child is null, this check also keeps the two
            // calls below from running before BuildTabs.
            if (IsDirty == false)
                return;
            
            // Saves the current queue child first, then the history child.
            _currentQueueConfigurationPanel.Save();
            _historyQueueConfigurationPanel.Save();

        }

		/// <summary>
        /// Reload saved state for this panel and children
		/// </summary>
        public void Cancel()
        {
        }

        /// <summary>
		/// Gets true if this panel or any of the child panels' state has changed since last load/save commit, false otherwise.
		/// </summary>
        public override bool IsDirty
        {
            get
            {
                // Both children must exist before any flag is read. For example, if the base is
                // clean, the current child is clean and the history child is dirty, the result is
                // true. If either child is null, the result is false no matter what base.IsDirty
                // says.
                return (this._currentQueueConfigurationPanel != null && this._historyQueueConfigurationPanel != null) && (base.IsDirty ||
                    _currentQueueConfigurationPanel.IsDirty || _historyQueueConfigurationPanel.IsDirty);
            }
        }

        /// <summary>
        /// Explicit interface member that returns the control's Name, which the constructor sets to
        /// the class name.
        /// </summary>
        string IConfigurationPanel.Name
        {
            get
            {
                return base.Name;
            }
        }

        private void BuildTabs()
        {
            this._currentQueueConfigurationPanel = new AuditCurrentQueueConfigurationPanel();
            this._historyQueueConfigurationPanel = new AuditQueueHistoryConfigurationPanel();
            this.Controls.Add(_currentQueueConfigurationPanel);
            this.Controls.Add(_historyQueueConfigurationPanel);

            // Both children share one handler, so a change from either tab reaches the host the
            // same way.
            _currentQueueConfigurationPanel.PanelChanged += ConfigurationPanelChanged;
            _historyQueueConfigurationPanel.PanelChanged += ConfigurationPanelChanged;

            // Each tab page gets a localized caption, a fixed page name and the child panel it
            // shows.
            BrariVanTabPage currentQueueTab = new BrariVanTabPage(AdministrationAddIn.Instance.Localizer.GetLocalizedString(_currentQueuePanelTitleMetadataId), "currentQueueTabPage", _currentQueueConfigurationPanel);
            BrariVanTabPage historyQueueTab = new BrariVanTabPage(AdministrationAddIn.Instance.Localizer.GetLocalizedString(_historyQueuePanelTitleMetadataId), "historyQueueTabPage", _historyQueueConfigurationPanel);

            _auditQueueBrariVanTabControl.AddPage(currentQueueTab, true);
            _auditQueueBrariVanTabControl.AddPage(historyQueueTab, true);
            _auditQueueBrariVanTabControl.ShowTabHeader = true;
            // Index 0 is the current queue tab, because it was added first.
            _auditQueueBrariVanTabControl.SelectedTabPageIndex = 0;
        }
            
        /// <summary>
        /// The change type is passed through unchanged, and the event args are not read for
        /// anything else.
        /// </summary>
        private void ConfigurationPanelChanged(PanelChangedEventArgs panelChangedEventArgs)
        {
            //Just notify Main administration form that the child panel is changed / dirty
            DoPanelChanged(panelChangedEventArgs.PanelChangeType);
        }
        #endregion Methods

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only during explicit disposal and only if the
            // designer created it; base disposal then runs in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuditQueueConfigurationPanel));
            MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._auditQueueDescBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._auditQueueBrariVanTabControl = new BrariVan.Application.Framework.WinForms.BrariVanTabControl();
            this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.auditQueueTableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.baseTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _auditQueueDescBrariVanLabel
            // 
            this._auditQueueDescBrariVanLabel.AccessibleDescription = "Top Heading of the Parent Panel";
            this._auditQueueDescBrariVanLabel.AccessibleName = "Panel Description Text";
            this._auditQueueDescBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._auditQueueDescBrariVanLabel.AutoSize = true;
            this._auditQueueDescBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._auditQueueDescBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._auditQueueDescBrariVanLabel.Name = "_auditQueueDescBrariVanLabel";
            this._auditQueueDescBrariVanLabel.Size = new System.Drawing.Size(390, 65);
            this._auditQueueDescBrariVanLabel.TabIndex = 0;
            this._auditQueueDescBrariVanLabel.Text = resources.GetString("_auditQueueDescBrariVanLabel.Text");
            // 
            // _auditQueueBrariVanTabControl
            // 
            this._auditQueueBrariVanTabControl.AccessibleDescription = "TabControl having 2 tab pages";
            this._auditQueueBrariVanTabControl.AccessibleName = "Tab Control containing Current and History tabbed pages";
            this._auditQueueBrariVanTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._auditQueueBrariVanTabControl.AutoSaveSettings = false;
            this._auditQueueBrariVanTabControl.AutoSize = true;
            this._auditQueueBrariVanTabControl.BackColor = System.Drawing.SystemColors.Control;
            this._auditQueueBrariVanTabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._auditQueueBrariVanTabControl.Location = new System.Drawing.Point(0, 75);
            this._auditQueueBrariVanTabControl.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._auditQueueBrariVanTabControl.Name = "_auditQueueBrariVanTabControl";
            this._auditQueueBrariVanTabControl.PageImagePosition = DevExpress.XtraTab.TabPageImagePosition.Near;
            this._auditQueueBrariVanTabControl.Size = new System.Drawing.Size(390, 105);
            this._auditQueueBrariVanTabControl.TabControlBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this._auditQueueBrariVanTabControl.TabIndex = 1;
            this._auditQueueBrariVanTabControl.TabSelectionMenuVisible = false;
            this._auditQueueBrariVanTabControl.UserSettingsKey = "";
            this._auditQueueBrariVanTabControl.UseUserSettings = false;
            // 
            // baseTableLayoutPanel
            // 
            this.baseTableLayoutPanel.AccessibleDescription = "Arranges all the UI Controls in the Panel";
            this.baseTableLayoutPanel.AccessibleName = "Base Table Layout Panel ";
            this.baseTableLayoutPanel.ColumnCount = 1;
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel.Controls.Add(this._auditQueueBrariVanTabControl, 0, 1);
            this.baseTableLayoutPanel.Controls.Add(this._auditQueueDescBrariVanLabel, 0, 0);
            this.baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.baseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            this.baseTableLayoutPanel.RowCount = 2;
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.baseTableLayoutPanel.Size = new System.Drawing.Size(390, 180);
            this.baseTableLayoutPanel.TabIndex = 1;
            // 
            // auditQueueTableLayoutOrganizer
            // 
            this.auditQueueTableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // AuditQueueConfigurationPanel
            // 
            this.AccessibleDescription = "Parent Panel for Audit Current Queue and Audit Queue History Panels ";
            this.AccessibleName = "Audit Queue Parent Configuration Panel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.baseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "_auditQueueDescBrariVanLabel";
            metadataLeaf1.Id = 1594;
            metadataLeaf1.ThisComponent = this._auditQueueDescBrariVanLabel;
            this.MetadataIds.Add(metadataLeaf1);
            this.Name = "AuditQueueConfigurationPanel";
            this.Size = new System.Drawing.Size(390, 180);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this._auditQueueBrariVanTabControl)).LoadComponentSettings();
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.baseTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
