/*
 * Edits a UserInteractionConfiguration through two drop-down lists, one for audit mode and one for
 * asset-information prompting. PreBindPanelToData fetches the configuration object, and
 * BindPanelToData fills both lists with localized items and then binds the object.
 * PostBindPanelToData then attaches the change handlers, which report each selection change as a
 * modification. Save writes the object back only when the panel is dirty.
 */
using System;
using BrariVan.Application.Framework.AOM;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.Configuration;
using BrariVan.Business.Inventory;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Configuration panel to configure the user interaction parameters during an audit.
    /// </summary>
    public partial class UserInteractionConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region ==================== Constants ====================

        /// <summary>
        /// Used twice, as the localizer key for the title in the constructor and as the title id in
        /// GetDescriptor, so both show the same title.
        /// </summary>
        private const int _panelTitleMetaDataID = 1532;

        private const int _panelHelpContextId = 1016;

        /// <summary>
        /// Passed as DisplayMember and ValueMember, which are resolved by name, so these must match
        /// the AuditMode property names exactly.
        /// </summary>
        private const string _auditModeName = "AuditModeLocalizedName";
        private const string _auditModeId = "AuditModeID";

        /// <summary>
        /// Same by-name rule for the AssetInfoPrompt properties.
        /// </summary>
        private const string _assetInfoPromptName = "AssetInfoPromptLocalizedName";
        private const string _assetInfoPromptID = "AssetInfoPromptID";

        #endregion ==================== Constants ====================

        #region ==================== Data Members ====================

        /// <summary>
        /// Null until PreBindPanelToData runs; BindPanelToData and Save both dereference it.
        /// </summary>
        private UserInteractionConfiguration _userInteractionConfiguration;

        #endregion ==================== Data Members ====================

        #region ==================== Constructors ====================

        /// <summary>
        /// Default Constructor
        /// </summary>
        public UserInteractionConfigurationPanel()
        {
            InitializeComponent();

            // Returned by IConfigurationPanel.Name and matches the name string passed in
            // GetDescriptor.
            base.Name = "UserInteractionConfigurationPanel";

            _largeImage = Properties.Resources.UserInteraction_48x48;
            _smallIcon = Properties.Resources.UserInteraction_16x16;
            _helpContextId = _panelHelpContextId;

            // The title comes from the AdministrationAddIn localizer, while list item names come
            // from the InventoryAddIn localizer.
            _title = AdministrationAddIn.Instance.Localizer.GetLocalizedString(_panelTitleMetaDataID);
        }

        #endregion ==================== Constructors ====================

        #region ==================== Internal Methods ====================

        /// <summary>
        /// Gets the panel descriptor
        /// </summary>
        /// <returns></returns>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(InventoryConfigurationPanelFactory.Instance,
                                                    "UserInteractionConfigurationPanel",
                                                    _panelTitleMetaDataID,
                                                    Properties.Resources.UserInteraction_16x16);
        }

        #endregion ==================== Internal Methods ====================

        /// <summary>
        /// Gets a reference to the configuration object before data binding.
        /// </summary>
        protected override void PreBindPanelToData()
        {
            // A reference to the shared configuration object, so edits made through binding land
            // on it directly.
            _userInteractionConfiguration = BrariVan.Business.Inventory.Inventory.ConfigurationManager.UserInteractionConfiguration;
        }

        /// <summary>
        /// Binds this panel to the configuration object.
        /// </summary>
        protected override void BindPanelToData()
        {            
            // Localized names are written into the items themselves, because DisplayMember reads
            // AuditModeLocalizedName from each item.
            AuditModeCollection auditModeConfigurationList = _userInteractionConfiguration.SupportedAuditModes;            
            
            //Gets the localized strings for the modes in the collection.
            foreach (AuditMode auditMode in auditModeConfigurationList)
            {
                auditMode.AuditModeLocalizedName = InventoryAddIn.Instance.Localizer.GetLocalizedString(auditMode.AuditModeMetadataId);
            }
            
            // The designer binds SelectedValue to SelectedAuditMode, so the ValueMember ids are
            // what get stored in the configuration.
            _auditModeBrariVanLabeledComboBox.DataSource = auditModeConfigurationList;
            _auditModeBrariVanLabeledComboBox.DisplayMember = _auditModeName;
            _auditModeBrariVanLabeledComboBox.ValueMember = _auditModeId;

            AssetInfoPromptCollection promptList = _userInteractionConfiguration.SupportedAssetInfoPrompts;
            //Gets the localized strings for the prompts options in the collection.
            foreach (AssetInfoPrompt prompt in promptList)
            {
                prompt.AssetInfoPromptLocalizedName = InventoryAddIn.Instance.Localizer.GetLocalizedString(prompt.AssetInfoPromptMetadataId);
            }
            
            _assetInfoPromptsBrariVanLabeledComboBox.DataSource = promptList;
            _assetInfoPromptsBrariVanLabeledComboBox.DisplayMember = _assetInfoPromptName;
            _assetInfoPromptsBrariVanLabeledComboBox.ValueMember = _assetInfoPromptID;

            // Assigned after both lists have their data source and members, so the SelectedValue
            // bindings can match the stored ids against filled lists.
            userInteractionConfigurationBindingSource.DataSource = _userInteractionConfiguration;
        }

        protected override void PostBindPanelToData()
        {
            // Attached only after binding, so selection changes made while the lists are filled do
            // not call DoPanelChanged.
            _auditModeBrariVanLabeledComboBox.SelectedIndexChanged +=
                new EventHandler(auditModeBrariVanLabeledComboBox_SelectedIndexChanged);

            _assetInfoPromptsBrariVanLabeledComboBox.SelectedIndexChanged +=
                new EventHandler(assetInfoPromptsBrariVanLabeledComboBox_SelectedIndexChanged);
        }              

        #region ==================== Events ====================

        /// <summary>
        /// Called when the Audit Mode is changed.
        /// </summary>
        private void auditModeBrariVanLabeledComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Each user selection reports a Modify change.
            DoPanelChanged(ConfigurationPanelChangeType.Modify);
        }

        /// <summary>
        /// Called when Prompt for Asset Information option is changed.
        /// </summary>
        void assetInfoPromptsBrariVanLabeledComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.Modify);        
        }

        #endregion ==================== Events ====================

        #region IConfigurationPanel Members

        string IConfigurationPanel.Name
        {
            // Explicit interface member that exposes the base control name.
            get { return base.Name; }
        }

        public void Save()
        {
            // Does nothing when the panel is not dirty; otherwise it persists, then reports
            // SaveChanges.
            if (this.IsDirty)
            {
                _userInteractionConfiguration.SaveChanges();
                DoPanelChanged(ConfigurationPanelChangeType.SaveChanges);
            }
        }

        /// <summary>
        /// Left empty: values already pushed into _userInteractionConfiguration by binding are not
        /// reverted here.
        /// </summary>
        public void Cancel()
        {
        }

        #endregion
    }
}
