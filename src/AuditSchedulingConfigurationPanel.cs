#region Directives
using System;
using System.Windows.Forms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Core.Localization;
using BrariVan.Core.Configuration;
#endregion

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	/// <summary>
	/// Represents the configuration panel for Audit Scheduling.
	/// </summary>
	public partial class AuditSchedulingConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
	{
		#region Consts
		/// <summary>
		/// The same id supplies the title in the constructor and in GetDescriptor, so both places
		/// show the same title.
		/// </summary>
		private const int _panelTitleMetaDataID = 1655; //Audit Scheduling
		private const int _panelHelpContextID = 1027;
		private const string HHmmFormatSpec = "HHmm";
		#endregion

		#region Instance Variables
		/// <summary>
		/// Assigned in PreBindPanelToData and null until then. Save and BindPanelToData assume
		/// binding preparation has already run.
		/// </summary>
		private AuditSchedulingConfiguration _auditSchedulingConfiguration;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new instance of the AuditSchedulingConfigurationPanel class.
		/// </summary>
		public AuditSchedulingConfigurationPanel()
			: base()
		{
			// This call is required by the Windows.Forms designer.
			InitializeComponent();

			// Set the Name of the configuration panel.
			this.Name = "AuditSchedulingConfigurationPanel";

			// Set the icon for this panel.
			this._largeImage = Properties.Resources._34___merge_schedule.ToBitmap();
            this._smallIcon = Properties.Resources._34___merge_schedule_small_icon;

			// Set the help context id for this panel.
			this._helpContextId = _panelHelpContextID;

			// Set the display title for this panel from localized string.
			_title = InventoryAddIn.Instance.Localizer.GetLocalizedString(_panelTitleMetaDataID, LocalizerDataType.MetaDataItem);
		}
		#endregion

		#region Static Constructors
		/// <summary>
		/// Gets the descriptor of AuditSchedulingConfigurationPanel.
		/// </summary>
		/// <returns>Instance of ConfigurationPanelDescriptor.</returns>
		internal static ConfigurationPanelDescriptor GetDescriptor()
		{
			// The name string here matches this.Name set in the constructor. Keep the two in step.
			return new ConfigurationPanelDescriptor(
				InventoryConfigurationPanelFactory.Instance,
				"AuditSchedulingConfigurationPanel",
				AuditSchedulingConfigurationPanel._panelTitleMetaDataID,
				BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources._34___merge_schedule_small_icon);
		}
		#endregion

		#region Pre-Post Bind Data
		/// <summary>
		/// Called by a Form that wants to bind this panel's control to a data source,
		/// performs any pre-processing related to the data source, prior to calling
		/// BindPanelToData.
		/// </summary>
		protected override void PreBindPanelToData()
		{
			// Retrieve AuditingSchedulingConfiguration and store a local reference to it.
			_auditSchedulingConfiguration = BrariVan.Business.Inventory.Inventory.ConfigurationManager.AuditSchedulingConfiguration;
            
            // Set the EditMask on the panel.
            this._scheduledTimeBrariVanLabeledTimePicker.TimeEdit.Properties.EditMask = TimeEditMask;
		}

		/// <summary>
		/// Called by a Form that wants to bind this panel's controls to a data source.
		/// </summary>
		protected override void BindPanelToData()
		{
			// Set the DataSource of the auditSchedulingBindingSource to AuditSchedulingConfiguration.
            this.auditSchedulingBindingSource.DataSource = _auditSchedulingConfiguration;

            // AuditOnceDaily is read only when AuditEnabled is true. A disabled schedule always
            // shows "never", whatever the daily flag holds.
            if (_auditSchedulingConfiguration.AuditEnabled)
            {
                // All three buttons are set explicitly, so the selection does not depend on the
                // designer defaults.
                this.neverMergeRadioButton.Checked = false;

                if (_auditSchedulingConfiguration.AuditOnceDaily)
                {
                    this.mergeDailyRadioButton.Checked = true;
                    this.mergeOnIntervalRadioButton.Checked = false;
                }
                else
                {
                    this.mergeDailyRadioButton.Checked = false;
                    this.mergeOnIntervalRadioButton.Checked = true;
                }
            }
            else
            {
                this.neverMergeRadioButton.Checked = true;
                this.mergeOnIntervalRadioButton.Checked = false;
                this.mergeDailyRadioButton.Checked = false;
            }
		}

		/// <summary>
		/// Called by a Form that wants to bind this panel's controls to a data source,
		/// performs any post-processing once the binding is complete.
		/// </summary>
		protected override void PostBindPanelToData()
		{
			// Subscribe to events on the panel.
			SubscribeToPanelEvents();
		}
		#endregion

		#region Event Handling
		/// <summary>
		/// Subscribes to events on this panel.
		/// </summary>
		private void SubscribeToPanelEvents()
		{
            // Subscription happens only after BindPanelToData has set the radio buttons. This
            // keeps the initial state from being reported as a user change.
            this.mergeOnIntervalRadioButton.CheckedChanged +=new EventHandler(AuditSchedulingConfiguratonPanelChanged);
            this.mergeDailyRadioButton.CheckedChanged += new EventHandler(AuditSchedulingConfiguratonPanelChanged);
            this.neverMergeRadioButton.CheckedChanged += new EventHandler(AuditSchedulingConfiguratonPanelChanged);
            // TextChanged is used rather than a value event, so typing in the box marks the panel
            // changed before the bound value commits.
            this._timeBetweenMergesBrariVanLabeledNumericUpDown.Control.TextChanged +=new EventHandler(AuditSchedulingConfiguratonPanelChanged);
            this._scheduledTimeBrariVanLabeledTimePicker.TimeEdit.EditValueChanged += new EventHandler(AuditSchedulingConfiguratonPanelChanged);
		}

		/// <summary>
		/// Handles when the AuditSchedulingConfiguratonPanel's sub controls are changed.
		/// </summary>
		/// <param name="sender">Object raising the event.</param>
		/// <param name="e">EventArgs instance.</param>
		private void AuditSchedulingConfiguratonPanelChanged(object sender, EventArgs e)
		{
			// If any sub controls are changed then raise the config panel changed event.
			base.DoPanelChanged(ConfigurationPanelChangeType.Changed);
		}
		#endregion

		#region Save/Cancel
		/// <summary>
		/// Saves any changes made in the panel.
		/// </summary>
		public void Save()
		{
            // Radio buttons are checked in this order, so the final else maps to "daily" even if
            // no button is checked. Mapping: never gives Enabled=false and OnceDaily=false,
            // interval gives true and false, daily gives true and true.
            if (neverMergeRadioButton.Checked)
            {
                _auditSchedulingConfiguration.AuditEnabled = false;
                _auditSchedulingConfiguration.AuditOnceDaily = false;
            }
            else if (mergeOnIntervalRadioButton.Checked)
            {
                _auditSchedulingConfiguration.AuditEnabled = true;
                _auditSchedulingConfiguration.AuditOnceDaily = false;
            }
            else
            {
                _auditSchedulingConfiguration.AuditEnabled = true;
                _auditSchedulingConfiguration.AuditOnceDaily = true;
            }
			

			// The flags above are written to the configuration on every Save, but they are only
			// persisted when the panel is dirty. IsDirty relies on the change events subscribed in
			// PostBindPanelToData having fired.
			if (this.IsDirty)
			{
				// Interval and scheduled time reach the configuration through the binding source,
				// so SaveChanges persists them along with the flags set above.
				_auditSchedulingConfiguration.SaveChanges();
				// SaveCompleted is raised only when something was actually saved.
				base.DoPanelChanged(ConfigurationPanelChangeType.SaveCompleted);
			}
		}

		/// <summary>
		/// Discards any changes made in the panel.
		/// </summary>
		public void Cancel()
		{
			//This panel doesn't have to do anything on Cancel.
		}

        #endregion

        private void mergeNowBrariVanButton_Click(object sender, EventArgs e)
        {
            // Runs the merge immediately, independent of the saved schedule. It does not mark the
            // panel dirty or save unsaved schedule edits.
            MergeAuditDataCommand command = new MergeAuditDataCommand(InventoryAddIn.Instance.InventoryModule);
            command.Execute(null);
        }
    }
}
