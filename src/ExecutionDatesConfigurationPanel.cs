/*
 * Loads the inventory ExecutionDatesConfiguration and binds it, through the designer's binding
 * source, to the enable, weekday, day-of-month, specific-date and time controls. The base panel's
 * bind hooks run in order: PreBindPanelToData fetches the object and sets null handling,
 * BindPanelToData attaches it, and PostBindPanelToData wires change handlers. Because handlers are
 * attached only after binding, values filled in by the initial bind are not reported as edits.
 * Save commits the shared object and reports Saved.
 */
using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Inventory;
using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory {
	/// <summary>
	/// The ExecutionDatesConfigurationPanel is the panel used by the administrative client inventory addin for configuring
	/// Scheduled Audit Execution Dates.
	/// </summary>
	public partial class ExecutionDatesConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel {
		/// <summary>
		/// The metadata id of the title of the configuration panel.
		/// </summary>
		private const int _panelTitleMetadataId = 1537;

		/// <summary>
		/// The help context id of the configuration panel.
		/// </summary>
		private const int _panelHelpContextId = 1017;

		/// <summary>
		/// Same instance is bound to the controls and later saved, so edits reach SaveChanges
		/// through the binding.
		/// </summary>
		private ExecutionDatesConfiguration _executionDatesConfiguration;

		/// <summary>
		/// Initializes a new ExecutionDatesConfigurationPanel.
		/// </summary>
		public ExecutionDatesConfigurationPanel() 
			: base() {
			InitializeComponent();

			this.Name = "ExecutionDatesConfigurationPanel";

			_smallIcon = Resources._37___scheduled_exec_dates_small_icon;
			_largeImage = Resources._37___scheduled_exec_dates.ToBitmap();
			_helpContextId = _panelHelpContextId;
			// Localized title comes from the same metadata id that GetDescriptor passes, keeping
			// the panel and its descriptor consistent.
			this.Title = InventoryAddIn.Instance.Localizer.GetLocalizedString(_panelTitleMetadataId);
		}
		
		#region IConfigurationPanel Implementation

		string IConfigurationPanel.Name {
			get { return base.Name; }
		}

		/// <summary>
		/// The name string here must match the Name set in the constructor.
		/// </summary>
		internal static ConfigurationPanelDescriptor GetDescriptor() {
			return new ConfigurationPanelDescriptor(InventoryConfigurationPanelFactory.Instance,
				"ExecutionDatesConfigurationPanel",
				_panelTitleMetadataId,
				Resources._37___scheduled_exec_dates_small_icon);
		}

		protected override void PreBindPanelToData() {
			_executionDatesConfiguration = BrariVan.Business.Inventory.Inventory.ConfigurationManager.ExecutionDatesConfiguration;

			// Lets a cleared date picker write null to SelectedDate, and a null SelectedDate show
			// as empty, instead of the binding's defaults.
			specificDateLabeledDateTimePicker.DataBindings["EditValue"].DataSourceNullValue = null;
			specificDateLabeledDateTimePicker.DataBindings["EditValue"].NullValue = null;
		}

		protected override void BindPanelToData() {
			_executionDatesBindingSource.DataSource = _executionDatesConfiguration;
		}

		protected override void PostBindPanelToData() {
			SubscribeToPanelEvents();
		}

		private void SubscribeToPanelEvents() {
			enableScheduledAuditsCheckBox.CheckedChanged += UIDataChanged;
			// The inner editors' TextChanged fires on every text edit, so typing alone marks the
			// panel as changed.
			_scheduleTimeBrariVanTimePicker.TimeEdit.TextChanged += UIDataChanged;
			_sundayBrariVanCheckBox.CheckedChanged += UIDataChanged;
			_mondayBrariVanCheckBox.CheckedChanged += UIDataChanged;
			_tuesdayBrariVanCheckBox.CheckedChanged += UIDataChanged;
			_wednesdayBrariVanCheckBox.CheckedChanged += UIDataChanged;
			_thursdayBrariVanCheckBox.CheckedChanged += UIDataChanged;
			_fridayBrariVanCheckBox.CheckedChanged += UIDataChanged;
			_saturdayBrariVanCheckBox.CheckedChanged += UIDataChanged;
			dayOfMonthLabeledNumericUpDown.Control.TextChanged += UIDataChanged;
			specificDateLabeledDateTimePicker.Control.TextChanged += UIDataChanged;
		}

		private void UIDataChanged(object sender, EventArgs e) {
			this.DoPanelChanged(ConfigurationPanelChangeType.DataChanged);
		}

		public void Save() {
			// Nothing is written unless an edit has marked the panel dirty.
			if (this.IsDirty) {
				_executionDatesConfiguration.SaveChanges();
				this.DoPanelChanged(ConfigurationPanelChangeType.Saved);
			}
		}

		public void Cancel() {
		}

		#endregion
	}
}
