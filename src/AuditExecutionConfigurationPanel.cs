/*
 * Lets the user choose when the inventory audit runs: on chosen weekdays, on a day of the month,
 * on a specific date, and optionally at most once a day. The base class drives three steps in
 * order: PreBindPanelToData fetches the configuration object and sets how null dates are handled;
 * BindPanelToData hands that object to a BindingSource, which feeds every bound control;
 * PostBindPanelToData then hooks control events so each edit reports ConfigurationListChanged to
 * the host. Save writes the object back through SaveChanges only when the inherited IsDirty flag
 * is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Inventory;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Configuration;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Provides a panel for configuring which days, if
    /// any, the audit should run on the system.  
    /// </summary>
    public class AuditExecutionConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        /// <summary>
        /// Shared by the constructor, which localizes it into the panel title, and by
        /// GetDescriptor, so changing it changes both.
        /// </summary>
        private const int _panelTitleMetadataId = 1515;
        /// <summary>
        /// Copied into the inherited _helpContextId by the constructor.
        /// </summary>
        private const int _panelHelpContextId = 12030;

        /// <summary>
        /// Null until PreBindPanelToData runs, and Save calls SaveChanges on it, so binding must
        /// come before any save.
        /// </summary>
        private AuditExecutionConfiguration _auditExecutionConfiguration;
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditExecutionConfigurationPanel"/> class.
        /// </summary>
        public AuditExecutionConfigurationPanel()
        {
            // Call designer-generated InitializeComponent.
            InitializeComponent();
            Name = "AuditExecutionConfigurationPanel";
            _largeImage = Properties.Resources._32___manual_exec_dates.ToBitmap();
            _smallIcon = Properties.Resources._32___manual_exec_dates_small_icon;
            _helpContextId = _panelHelpContextId;
            // The localizer treats the metadata id as a fixed value, so the title shown depends on
            // the localizer's data for that id.
            _title = InventoryAddIn.Instance.Localizer.GetLocalizedString(_panelTitleMetadataId, Core.Localization.LocalizerDataType.FixedValue);

        }
        #endregion

        #region GetDescriptor()

        /// <summary>
        /// Gets the descriptor to use to add a ConfigurationPanel (this object) to a parent tree.
        /// </summary>
        /// <returns>
        /// A <b>ConfigurationPanelDescriptor</b> describing this ConfigurationPanel.
        /// </returns>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            // Static, so the host can build a tree entry without creating the panel; the name
            // string matches the Name set in the constructor.
            return new ConfigurationPanelDescriptor(InventoryConfigurationPanelFactory.Instance, "AuditExecutionConfigurationPanel", _panelTitleMetadataId, Properties.Resources._32___manual_exec_dates_small_icon);
        }
        #endregion

        #region Pre/Bind/Post Panel to Data Methods

        /// <summary>
        /// Overridable method.  Pre-BindPanelToData allows the user to get the information from
        /// their resource (by calling ConfigurationManager.Get or ConfigurationManager.ConnectAndGet)
        /// just prior to the bind operation (BindPanelToData).  This allows for property overriding if
        /// necessary as well.
        /// </summary>
        protected override void PreBindPanelToData()
        {
            // Fetched on every pre-bind, so each binding pass picks up the object the
            // configuration manager currently returns.
            _auditExecutionConfiguration = BrariVan.Business.Inventory.Inventory.ConfigurationManager.AuditExecutionConfiguration;

            // With both null settings, a null SelectedDate shows as an empty picker, and a cleared
            // picker writes null back instead of a default DateTime.
            _auditExecutionSpecificDateBrariVanDateTimePicker.DataBindings["EditValue"].DataSourceNullValue = null;
            _auditExecutionSpecificDateBrariVanDateTimePicker.DataBindings["EditValue"].NullValue = null;
        }

        /// <summary>
        /// Overridable method.  An appropriate default implementation is provided.
        /// </summary>
        protected override void BindPanelToData()
        {
            // Swaps the designer-time type for the live object, so RunOnce, the seven weekday
            // flags, SelectedDay and SelectedDate are read from it.
            _auditExecutionConfigurationBindingSource.DataSource = _auditExecutionConfiguration;
        }

        /// <summary>
        /// Overridable method.  Post-BindPanelToData allows the user to subscribe to events to monitor
        /// for control and panel-level changes.
        /// </summary>
        protected override void PostBindPanelToData()
        {
            // Hooking events only after binding keeps the values the binding pushes into the
            // controls from being reported as user edits.
            SubscribeToPanelEvents();
        }

        /// <summary>
        /// Adds handlers each time it runs; nothing in this class removes them.
        /// </summary>
        private void SubscribeToPanelEvents()
        {
            auditExecutionAuditLimitCheckBox.CheckedChanged += UIDataChanged;

            _sundayDowBrariVanCheckBox.CheckedChanged += UIDataChanged;
            _mondayDowBrariVanCheckBox.CheckedChanged += UIDataChanged;
            _tuesdayDowBrariVanCheckBox.CheckedChanged += UIDataChanged;
            _wednesdayDowBrariVanCheckBox.CheckedChanged += UIDataChanged;
            _thursdayDowBrariVanCheckBox.CheckedChanged += UIDataChanged;
            _fridayDowBrariVanCheckBox.CheckedChanged += UIDataChanged;
            _saturdayDowBrariVanCheckBox.CheckedChanged += UIDataChanged;

            // The day-of-month control runs from 0 to 31 in steps of 1 and starts at 0. It and the
            // date picker are watched through their inner Control's TextChanged event, because
            // they expose no CheckedChanged event.
            auditExecutionDayOfMonthNumericUpDown.Control.TextChanged += UIDataChanged;

            _auditExecutionSpecificDateBrariVanDateTimePicker.Control.TextChanged += UIDataChanged;
        }

        /// <summary>
        /// Every watched control shares this handler; the sender is ignored and only a list-changed
        /// notice goes to the host.
        /// </summary>
        private void UIDataChanged(object sender, EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.ConfigurationListChanged);
        }

        #endregion Pre/Bind/Post Panel to Data Methods

        #region IConfigurationPanel Members

        /// <summary>
        /// Required implementation.  This method is called when the user clicks the Save button
        /// on the Configuration Navigation form.  Typically, within the implementation RunResource(s)
        /// are saved, using the ConfigurationManager method.
        /// </summary>
        public void Save()
        {
            // With no pending change, nothing is written and no saved notice is raised.
            if (IsDirty)
            {
                _auditExecutionConfiguration.SaveChanges();
                // Raised only after SaveChanges returns, so a throwing save sends no notice.
                DoPanelChanged(ConfigurationPanelChangeType.ConfigurationSaved);
            }
        }

        /// <summary>
        /// Required implementation.  Called when the user selects Cancel on the Configuration
        /// Navigation form.
        /// </summary>
        public void Cancel()
        {
            // No specific functionality
        }

        /// <summary>
        /// Name of the UserControl.
        /// </summary>
        string IConfigurationPanel.Name
        {
            get
            {
                // Returns the Control Name, set to "AuditExecutionConfigurationPanel" in both the
                // constructor and the designer code.
                return Name;
            }
        }

        #endregion

        /// <summary>
        /// Override of the form's Dispose method, which is required for stability and 
        /// performance. This Dispose method removes the object from memory.
        /// </summary>
        /// <param name="disposing"> A Boolean value indicating whether managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the BindingSource and the TableLayoutOrganizer, since both were
            // created with it, so disposing it disposes them too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _auditExecutionAuditLimitCheckBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _auditExecutionInfoBrariVanLabelMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _auditExecutionDayOfMonthBrariVanGroupBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _auditExecutionDayOfMonthBrariVanLabelMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf auditExecutionDayOfMonthNumericUpDownMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _auditExecutionSpecificDateBrariVanGroupBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _auditExecutionSpecificDateBrariVanLabelMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _auditExecutionSpecificDateBrariVanDateTimePickerMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _auditExecutionDayOfWeekBrariVanGroupBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _auditExecutionDayToRunBrariVanLabelMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _sundayDowBrariVanCheckBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _mondayDowBrariVanCheckBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _tuesdayDowBrariVanCheckBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _wednesdayDowBrariVanCheckBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _thursdayDowBrariVanCheckBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _fridayDowBrariVanCheckBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _saturdayDowBrariVanCheckBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.auditExecutionAuditLimitCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this._auditExecutionConfigurationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._auditExecutionInfoBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._auditExecutionDayOfMonthBrariVanGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this._auditExecutionDayOfMonthBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.auditExecutionDayOfMonthNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
            this._auditExecutionSpecificDateBrariVanGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.specificDateTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._auditExecutionSpecificDateBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._auditExecutionSpecificDateBrariVanDateTimePicker = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
            this._auditExecutionDayOfWeekBrariVanGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.daysOfWeekTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._auditExecutionDayToRunBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._sundayDowBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this._mondayDowBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this._tuesdayDowBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this._wednesdayDowBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this._thursdayDowBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this._fridayDowBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this._saturdayDowBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.auditExecutionTableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._auditExecutionConfigurationBindingSource)).BeginInit();
            this._auditExecutionDayOfMonthBrariVanGroupBox.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this._auditExecutionSpecificDateBrariVanGroupBox.SuspendLayout();
            this.specificDateTableLayoutPanel.SuspendLayout();
            this._auditExecutionDayOfWeekBrariVanGroupBox.SuspendLayout();
            this.daysOfWeekTableLayoutPanel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // auditExecutionAuditLimitCheckBox
            // 
            this.auditExecutionAuditLimitCheckBox.AutoSize = true;
            this.auditExecutionAuditLimitCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._auditExecutionConfigurationBindingSource, "RunOnce", true));
            this.auditExecutionAuditLimitCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.auditExecutionAuditLimitCheckBox.Location = new System.Drawing.Point(0, 36);
            this.auditExecutionAuditLimitCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.auditExecutionAuditLimitCheckBox.Name = "auditExecutionAuditLimitCheckBox";
            this.auditExecutionAuditLimitCheckBox.Size = new System.Drawing.Size(399, 17);
            this.auditExecutionAuditLimitCheckBox.TabIndex = 1;
            this.auditExecutionAuditLimitCheckBox.Text = "Limit the number of times the audit can run to once each day.";
            this.auditExecutionAuditLimitCheckBox.UseVisualStyleBackColor = true;
            // 
            // _auditExecutionConfigurationBindingSource
            // 
            this._auditExecutionConfigurationBindingSource.DataSource = typeof(BrariVan.Business.Inventory.AuditExecutionConfiguration);
            // 
            // _auditExecutionInfoBrariVanLabel
            // 
            this._auditExecutionInfoBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._auditExecutionInfoBrariVanLabel.AutoSize = true;
            this._auditExecutionInfoBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._auditExecutionInfoBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._auditExecutionInfoBrariVanLabel.Name = "_auditExecutionInfoBrariVanLabel";
            this._auditExecutionInfoBrariVanLabel.Size = new System.Drawing.Size(399, 26);
            this._auditExecutionInfoBrariVanLabel.TabIndex = 0;
            this._auditExecutionInfoBrariVanLabel.Text = "The audit can be configured to run on specific days of the week, on a" +
                " specific day of the month, or on a specific date.  You may select multiple cri" +
                "teria. ";
            // 
            // _auditExecutionDayOfMonthBrariVanGroupBox
            // 
            this._auditExecutionDayOfMonthBrariVanGroupBox.Controls.Add(this.tableLayoutPanel3);
            this._auditExecutionDayOfMonthBrariVanGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._auditExecutionDayOfMonthBrariVanGroupBox.Location = new System.Drawing.Point(0, 211);
            this._auditExecutionDayOfMonthBrariVanGroupBox.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this._auditExecutionDayOfMonthBrariVanGroupBox.Name = "_auditExecutionDayOfMonthBrariVanGroupBox";
            this._auditExecutionDayOfMonthBrariVanGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this._auditExecutionDayOfMonthBrariVanGroupBox.Size = new System.Drawing.Size(399, 88);
            this._auditExecutionDayOfMonthBrariVanGroupBox.TabIndex = 11;
            this._auditExecutionDayOfMonthBrariVanGroupBox.TabStop = false;
            this._auditExecutionDayOfMonthBrariVanGroupBox.Text = "Specific Day of Month";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this._auditExecutionDayOfMonthBrariVanLabel, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.auditExecutionDayOfMonthNumericUpDown, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(10, 23);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(379, 55);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // _auditExecutionDayOfMonthBrariVanLabel
            // 
            this._auditExecutionDayOfMonthBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._auditExecutionDayOfMonthBrariVanLabel.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this._auditExecutionDayOfMonthBrariVanLabel, 2);
            this._auditExecutionDayOfMonthBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._auditExecutionDayOfMonthBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._auditExecutionDayOfMonthBrariVanLabel.Name = "_auditExecutionDayOfMonthBrariVanLabel";
            this._auditExecutionDayOfMonthBrariVanLabel.Size = new System.Drawing.Size(379, 13);
            this._auditExecutionDayOfMonthBrariVanLabel.TabIndex = 12;
            this._auditExecutionDayOfMonthBrariVanLabel.Text = "Select the specific day each month that an audit will run:";
            // 
            // auditExecutionDayOfMonthNumericUpDown
            // 
            this.auditExecutionDayOfMonthNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.auditExecutionDayOfMonthNumericUpDown.Caption = "Specific Day of Month";
            this.auditExecutionDayOfMonthNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._auditExecutionConfigurationBindingSource, "SelectedDay", true));
            this.auditExecutionDayOfMonthNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.auditExecutionDayOfMonthNumericUpDown.FormKey = null;
            this.auditExecutionDayOfMonthNumericUpDown.HasPaddingForErrorIcon = true;
            this.auditExecutionDayOfMonthNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.auditExecutionDayOfMonthNumericUpDown.Location = new System.Drawing.Point(0, 15);
            this.auditExecutionDayOfMonthNumericUpDown.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.auditExecutionDayOfMonthNumericUpDown.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.auditExecutionDayOfMonthNumericUpDown.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.auditExecutionDayOfMonthNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
            this.auditExecutionDayOfMonthNumericUpDown.Name = "auditExecutionDayOfMonthNumericUpDown";
            this.auditExecutionDayOfMonthNumericUpDown.Size = new System.Drawing.Size(189, 35);
            this.auditExecutionDayOfMonthNumericUpDown.TabIndex = 13;
            this.auditExecutionDayOfMonthNumericUpDown.Text = "0";
            this.auditExecutionDayOfMonthNumericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // _auditExecutionSpecificDateBrariVanGroupBox
            // 
            this._auditExecutionSpecificDateBrariVanGroupBox.Controls.Add(this.specificDateTableLayoutPanel);
            this._auditExecutionSpecificDateBrariVanGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._auditExecutionSpecificDateBrariVanGroupBox.Location = new System.Drawing.Point(0, 314);
            this._auditExecutionSpecificDateBrariVanGroupBox.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this._auditExecutionSpecificDateBrariVanGroupBox.Name = "_auditExecutionSpecificDateBrariVanGroupBox";
            this._auditExecutionSpecificDateBrariVanGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this._auditExecutionSpecificDateBrariVanGroupBox.Size = new System.Drawing.Size(399, 138);
            this._auditExecutionSpecificDateBrariVanGroupBox.TabIndex = 14;
            this._auditExecutionSpecificDateBrariVanGroupBox.TabStop = false;
            this._auditExecutionSpecificDateBrariVanGroupBox.Text = "Specific Date";
            // 
            // specificDateTableLayoutPanel
            // 
            this.specificDateTableLayoutPanel.ColumnCount = 2;
            this.specificDateTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.specificDateTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.specificDateTableLayoutPanel.Controls.Add(this._auditExecutionSpecificDateBrariVanLabel, 0, 0);
            this.specificDateTableLayoutPanel.Controls.Add(this._auditExecutionSpecificDateBrariVanDateTimePicker, 0, 1);
            this.specificDateTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.specificDateTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
            this.specificDateTableLayoutPanel.Name = "specificDateTableLayoutPanel";
            this.specificDateTableLayoutPanel.RowCount = 2;
            this.specificDateTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.specificDateTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.specificDateTableLayoutPanel.Size = new System.Drawing.Size(379, 105);
            this.specificDateTableLayoutPanel.TabIndex = 0;
            // 
            // _auditExecutionSpecificDateBrariVanLabel
            // 
            this._auditExecutionSpecificDateBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._auditExecutionSpecificDateBrariVanLabel.AutoSize = true;
            this.specificDateTableLayoutPanel.SetColumnSpan(this._auditExecutionSpecificDateBrariVanLabel, 2);
            this._auditExecutionSpecificDateBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._auditExecutionSpecificDateBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._auditExecutionSpecificDateBrariVanLabel.Name = "_auditExecutionSpecificDateBrariVanLabel";
            this._auditExecutionSpecificDateBrariVanLabel.Size = new System.Drawing.Size(379, 13);
            this._auditExecutionSpecificDateBrariVanLabel.TabIndex = 15;
            this._auditExecutionSpecificDateBrariVanLabel.Text = "Select the specific date that an audit will run:";
            // 
            // _auditExecutionSpecificDateBrariVanDateTimePicker
            // 
            this._auditExecutionSpecificDateBrariVanDateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._auditExecutionSpecificDateBrariVanDateTimePicker.Caption = "Specific Date";
            this._auditExecutionSpecificDateBrariVanDateTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._auditExecutionConfigurationBindingSource, "SelectedDate", true));
            this._auditExecutionSpecificDateBrariVanDateTimePicker.DateTime = new System.DateTime(((long)(0)));
            this._auditExecutionSpecificDateBrariVanDateTimePicker.DisplayFormatString = "d";
            this._auditExecutionSpecificDateBrariVanDateTimePicker.EditFormatString = "d";
            this._auditExecutionSpecificDateBrariVanDateTimePicker.EditMask = "d";
            this._auditExecutionSpecificDateBrariVanDateTimePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._auditExecutionSpecificDateBrariVanDateTimePicker.FormKey = null;
            this._auditExecutionSpecificDateBrariVanDateTimePicker.HasPaddingForErrorIcon = true;
            this._auditExecutionSpecificDateBrariVanDateTimePicker.Location = new System.Drawing.Point(0, 15);
            this._auditExecutionSpecificDateBrariVanDateTimePicker.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._auditExecutionSpecificDateBrariVanDateTimePicker.Name = "_auditExecutionSpecificDateBrariVanDateTimePicker";
            this._auditExecutionSpecificDateBrariVanDateTimePicker.Size = new System.Drawing.Size(189, 35);
            this._auditExecutionSpecificDateBrariVanDateTimePicker.TabIndex = 16;
            this._auditExecutionSpecificDateBrariVanDateTimePicker.Text = "1/1/0001";
            // 
            // _auditExecutionDayOfWeekBrariVanGroupBox
            // 
            this._auditExecutionDayOfWeekBrariVanGroupBox.Controls.Add(this.daysOfWeekTableLayoutPanel);
            this._auditExecutionDayOfWeekBrariVanGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._auditExecutionDayOfWeekBrariVanGroupBox.Location = new System.Drawing.Point(0, 63);
            this._auditExecutionDayOfWeekBrariVanGroupBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._auditExecutionDayOfWeekBrariVanGroupBox.Name = "_auditExecutionDayOfWeekBrariVanGroupBox";
            this._auditExecutionDayOfWeekBrariVanGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this._auditExecutionDayOfWeekBrariVanGroupBox.Size = new System.Drawing.Size(399, 133);
            this._auditExecutionDayOfWeekBrariVanGroupBox.TabIndex = 2;
            this._auditExecutionDayOfWeekBrariVanGroupBox.TabStop = false;
            this._auditExecutionDayOfWeekBrariVanGroupBox.Text = "Specific Days of the Week";
            // 
            // daysOfWeekTableLayoutPanel
            // 
            this.daysOfWeekTableLayoutPanel.ColumnCount = 3;
            this.daysOfWeekTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.daysOfWeekTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.daysOfWeekTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.daysOfWeekTableLayoutPanel.Controls.Add(this._auditExecutionDayToRunBrariVanLabel, 0, 0);
            this.daysOfWeekTableLayoutPanel.Controls.Add(this._sundayDowBrariVanCheckBox, 0, 1);
            this.daysOfWeekTableLayoutPanel.Controls.Add(this._mondayDowBrariVanCheckBox, 0, 3);
            this.daysOfWeekTableLayoutPanel.Controls.Add(this._tuesdayDowBrariVanCheckBox, 0, 4);
            this.daysOfWeekTableLayoutPanel.Controls.Add(this._wednesdayDowBrariVanCheckBox, 1, 1);
            this.daysOfWeekTableLayoutPanel.Controls.Add(this._thursdayDowBrariVanCheckBox, 1, 3);
            this.daysOfWeekTableLayoutPanel.Controls.Add(this._fridayDowBrariVanCheckBox, 1, 4);
            this.daysOfWeekTableLayoutPanel.Controls.Add(this._saturdayDowBrariVanCheckBox, 1, 5);
            this.daysOfWeekTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.daysOfWeekTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
            this.daysOfWeekTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.daysOfWeekTableLayoutPanel.Name = "daysOfWeekTableLayoutPanel";
            this.daysOfWeekTableLayoutPanel.RowCount = 6;
            this.daysOfWeekTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.daysOfWeekTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.daysOfWeekTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.daysOfWeekTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.daysOfWeekTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.daysOfWeekTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.daysOfWeekTableLayoutPanel.Size = new System.Drawing.Size(379, 100);
            this.daysOfWeekTableLayoutPanel.TabIndex = 0;
            // 
            // _auditExecutionDayToRunBrariVanLabel
            // 
            this._auditExecutionDayToRunBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._auditExecutionDayToRunBrariVanLabel.AutoSize = true;
            this.daysOfWeekTableLayoutPanel.SetColumnSpan(this._auditExecutionDayToRunBrariVanLabel, 3);
            this._auditExecutionDayToRunBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._auditExecutionDayToRunBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._auditExecutionDayToRunBrariVanLabel.Name = "_auditExecutionDayToRunBrariVanLabel";
            this._auditExecutionDayToRunBrariVanLabel.Size = new System.Drawing.Size(379, 13);
            this._auditExecutionDayToRunBrariVanLabel.TabIndex = 3;
            this._auditExecutionDayToRunBrariVanLabel.Text = "Select the days each week that audits should run:";
            // 
            // _sundayDowBrariVanCheckBox
            // 
            this._sundayDowBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._sundayDowBrariVanCheckBox.AutoSize = true;
            this._sundayDowBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._auditExecutionConfigurationBindingSource, "Sunday", true));
            this._sundayDowBrariVanCheckBox.Location = new System.Drawing.Point(0, 15);
            this._sundayDowBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._sundayDowBrariVanCheckBox.Name = "_sundayDowBrariVanCheckBox";
            this._sundayDowBrariVanCheckBox.Size = new System.Drawing.Size(113, 17);
            this._sundayDowBrariVanCheckBox.TabIndex = 4;
            this._sundayDowBrariVanCheckBox.Text = "Sunday";
            this._sundayDowBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // _mondayDowBrariVanCheckBox
            // 
            this._mondayDowBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._mondayDowBrariVanCheckBox.AutoSize = true;
            this._mondayDowBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._auditExecutionConfigurationBindingSource, "Monday", true));
            this._mondayDowBrariVanCheckBox.Location = new System.Drawing.Point(0, 34);
            this._mondayDowBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._mondayDowBrariVanCheckBox.Name = "_mondayDowBrariVanCheckBox";
            this._mondayDowBrariVanCheckBox.Size = new System.Drawing.Size(113, 17);
            this._mondayDowBrariVanCheckBox.TabIndex = 5;
            this._mondayDowBrariVanCheckBox.Text = "Monday";
            this._mondayDowBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // _tuesdayDowBrariVanCheckBox
            // 
            this._tuesdayDowBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tuesdayDowBrariVanCheckBox.AutoSize = true;
            this._tuesdayDowBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._auditExecutionConfigurationBindingSource, "Tuesday", true));
            this._tuesdayDowBrariVanCheckBox.Location = new System.Drawing.Point(0, 53);
            this._tuesdayDowBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._tuesdayDowBrariVanCheckBox.Name = "_tuesdayDowBrariVanCheckBox";
            this._tuesdayDowBrariVanCheckBox.Size = new System.Drawing.Size(113, 17);
            this._tuesdayDowBrariVanCheckBox.TabIndex = 6;
            this._tuesdayDowBrariVanCheckBox.Text = "Tuesday";
            this._tuesdayDowBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // _wednesdayDowBrariVanCheckBox
            // 
            this._wednesdayDowBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._wednesdayDowBrariVanCheckBox.AutoSize = true;
            this._wednesdayDowBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._auditExecutionConfigurationBindingSource, "Wednesday", true));
            this._wednesdayDowBrariVanCheckBox.Location = new System.Drawing.Point(115, 15);
            this._wednesdayDowBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this._wednesdayDowBrariVanCheckBox.Name = "_wednesdayDowBrariVanCheckBox";
            this._wednesdayDowBrariVanCheckBox.Size = new System.Drawing.Size(111, 17);
            this._wednesdayDowBrariVanCheckBox.TabIndex = 7;
            this._wednesdayDowBrariVanCheckBox.Text = "Wednesday";
            this._wednesdayDowBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // _thursdayDowBrariVanCheckBox
            // 
            this._thursdayDowBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._thursdayDowBrariVanCheckBox.AutoSize = true;
            this._thursdayDowBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._auditExecutionConfigurationBindingSource, "Thursday", true));
            this._thursdayDowBrariVanCheckBox.Location = new System.Drawing.Point(115, 34);
            this._thursdayDowBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this._thursdayDowBrariVanCheckBox.Name = "_thursdayDowBrariVanCheckBox";
            this._thursdayDowBrariVanCheckBox.Size = new System.Drawing.Size(111, 17);
            this._thursdayDowBrariVanCheckBox.TabIndex = 8;
            this._thursdayDowBrariVanCheckBox.Text = "Thursday";
            this._thursdayDowBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // _fridayDowBrariVanCheckBox
            // 
            this._fridayDowBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._fridayDowBrariVanCheckBox.AutoSize = true;
            this._fridayDowBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._auditExecutionConfigurationBindingSource, "Friday", true));
            this._fridayDowBrariVanCheckBox.Location = new System.Drawing.Point(115, 53);
            this._fridayDowBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this._fridayDowBrariVanCheckBox.Name = "_fridayDowBrariVanCheckBox";
            this._fridayDowBrariVanCheckBox.Size = new System.Drawing.Size(111, 17);
            this._fridayDowBrariVanCheckBox.TabIndex = 9;
            this._fridayDowBrariVanCheckBox.Text = "Friday";
            this._fridayDowBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // _saturdayDowBrariVanCheckBox
            // 
            this._saturdayDowBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._saturdayDowBrariVanCheckBox.AutoSize = true;
            this._saturdayDowBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._auditExecutionConfigurationBindingSource, "Saturday", true));
            this._saturdayDowBrariVanCheckBox.Location = new System.Drawing.Point(115, 72);
            this._saturdayDowBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this._saturdayDowBrariVanCheckBox.Name = "_saturdayDowBrariVanCheckBox";
            this._saturdayDowBrariVanCheckBox.Size = new System.Drawing.Size(111, 17);
            this._saturdayDowBrariVanCheckBox.TabIndex = 10;
            this._saturdayDowBrariVanCheckBox.Text = "Saturday";
            this._saturdayDowBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoScroll = true;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.auditExecutionAuditLimitCheckBox, 0, 1);
            this.tableLayoutPanel.Controls.Add(this._auditExecutionInfoBrariVanLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this._auditExecutionDayOfMonthBrariVanGroupBox, 0, 3);
            this.tableLayoutPanel.Controls.Add(this._auditExecutionSpecificDateBrariVanGroupBox, 0, 4);
            this.tableLayoutPanel.Controls.Add(this._auditExecutionDayOfWeekBrariVanGroupBox, 0, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 5;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(399, 452);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // auditExecutionTableLayoutOrganizer
            // 
            this.auditExecutionTableLayoutOrganizer.IsSettingTabIndexes = true;
            _auditExecutionAuditLimitCheckBoxMetadataLeaf.ComponentName = "auditExecutionAuditLimitCheckBox";
            _auditExecutionAuditLimitCheckBoxMetadataLeaf.Id = 1517;
            _auditExecutionAuditLimitCheckBoxMetadataLeaf.ThisComponent = this.auditExecutionAuditLimitCheckBox;
            _auditExecutionInfoBrariVanLabelMetadataLeaf.ComponentName = "_auditExecutionInfoBrariVanLabel";
            _auditExecutionInfoBrariVanLabelMetadataLeaf.Id = 1516;
            _auditExecutionInfoBrariVanLabelMetadataLeaf.ThisComponent = this._auditExecutionInfoBrariVanLabel;
            _auditExecutionDayOfMonthBrariVanGroupBoxMetadataLeaf.ComponentName = "_auditExecutionDayOfMonthBrariVanGroupBox";
            _auditExecutionDayOfMonthBrariVanGroupBoxMetadataLeaf.Id = 2889;
            _auditExecutionDayOfMonthBrariVanGroupBoxMetadataLeaf.ThisComponent = this._auditExecutionDayOfMonthBrariVanGroupBox;
            _auditExecutionDayOfMonthBrariVanLabelMetadataLeaf.ComponentName = "_auditExecutionDayOfMonthBrariVanLabel";
            _auditExecutionDayOfMonthBrariVanLabelMetadataLeaf.Id = 1528;
            _auditExecutionDayOfMonthBrariVanLabelMetadataLeaf.ThisComponent = this._auditExecutionDayOfMonthBrariVanLabel;
            auditExecutionDayOfMonthNumericUpDownMetadataLeaf.ComponentName = "BrariVanLabeledNumericUpDown";
            auditExecutionDayOfMonthNumericUpDownMetadataLeaf.Id = 1529;
            auditExecutionDayOfMonthNumericUpDownMetadataLeaf.ThisComponent = this.auditExecutionDayOfMonthNumericUpDown;
            _auditExecutionSpecificDateBrariVanGroupBoxMetadataLeaf.ComponentName = "_auditExecutionSpecificDateBrariVanGroupBox";
            _auditExecutionSpecificDateBrariVanGroupBoxMetadataLeaf.Id = 2890;
            _auditExecutionSpecificDateBrariVanGroupBoxMetadataLeaf.ThisComponent = this._auditExecutionSpecificDateBrariVanGroupBox;
            _auditExecutionSpecificDateBrariVanLabelMetadataLeaf.ComponentName = "_auditExecutionSpecificDateBrariVanLabel";
            _auditExecutionSpecificDateBrariVanLabelMetadataLeaf.Id = 1530;
            _auditExecutionSpecificDateBrariVanLabelMetadataLeaf.ThisComponent = this._auditExecutionSpecificDateBrariVanLabel;
            _auditExecutionSpecificDateBrariVanDateTimePickerMetadataLeaf.ComponentName = "BrariVanLabeledDateTimePicker";
            _auditExecutionSpecificDateBrariVanDateTimePickerMetadataLeaf.Id = 1531;
            _auditExecutionSpecificDateBrariVanDateTimePickerMetadataLeaf.ThisComponent = this._auditExecutionSpecificDateBrariVanDateTimePicker;
            _auditExecutionDayOfWeekBrariVanGroupBoxMetadataLeaf.ComponentName = "_auditExecutionDayOfWeekBrariVanGroupBox";
            _auditExecutionDayOfWeekBrariVanGroupBoxMetadataLeaf.Id = 2888;
            _auditExecutionDayOfWeekBrariVanGroupBoxMetadataLeaf.ThisComponent = this._auditExecutionDayOfWeekBrariVanGroupBox;
            _auditExecutionDayToRunBrariVanLabelMetadataLeaf.ComponentName = "_auditExecutionDayToRunBrariVanLabel";
            _auditExecutionDayToRunBrariVanLabelMetadataLeaf.Id = 1520;
            _auditExecutionDayToRunBrariVanLabelMetadataLeaf.ThisComponent = this._auditExecutionDayToRunBrariVanLabel;
            _sundayDowBrariVanCheckBoxMetadataLeaf.ComponentName = "_sundayDowBrariVanCheckBox";
            _sundayDowBrariVanCheckBoxMetadataLeaf.Id = 1521;
            _sundayDowBrariVanCheckBoxMetadataLeaf.ThisComponent = this._sundayDowBrariVanCheckBox;
            _mondayDowBrariVanCheckBoxMetadataLeaf.ComponentName = "_mondayDowBrariVanCheckBox";
            _mondayDowBrariVanCheckBoxMetadataLeaf.Id = 1522;
            _mondayDowBrariVanCheckBoxMetadataLeaf.ThisComponent = this._mondayDowBrariVanCheckBox;
            _tuesdayDowBrariVanCheckBoxMetadataLeaf.ComponentName = "_tuesdayDowBrariVanCheckBox";
            _tuesdayDowBrariVanCheckBoxMetadataLeaf.Id = 1523;
            _tuesdayDowBrariVanCheckBoxMetadataLeaf.ThisComponent = this._tuesdayDowBrariVanCheckBox;
            _wednesdayDowBrariVanCheckBoxMetadataLeaf.ComponentName = "_wednesdayDowBrariVanCheckBox";
            _wednesdayDowBrariVanCheckBoxMetadataLeaf.Id = 1524;
            _wednesdayDowBrariVanCheckBoxMetadataLeaf.ThisComponent = this._wednesdayDowBrariVanCheckBox;
            _thursdayDowBrariVanCheckBoxMetadataLeaf.ComponentName = "_thursdayDowBrariVanCheckBox";
            _thursdayDowBrariVanCheckBoxMetadataLeaf.Id = 1525;
            _thursdayDowBrariVanCheckBoxMetadataLeaf.ThisComponent = this._thursdayDowBrariVanCheckBox;
            _fridayDowBrariVanCheckBoxMetadataLeaf.ComponentName = "_fridayDowBrariVanCheckBox";
            _fridayDowBrariVanCheckBoxMetadataLeaf.Id = 1526;
            _fridayDowBrariVanCheckBoxMetadataLeaf.ThisComponent = this._fridayDowBrariVanCheckBox;
            _saturdayDowBrariVanCheckBoxMetadataLeaf.ComponentName = "_saturdayDowBrariVanCheckBox";
            _saturdayDowBrariVanCheckBoxMetadataLeaf.Id = 1527;
            _saturdayDowBrariVanCheckBoxMetadataLeaf.ThisComponent = this._saturdayDowBrariVanCheckBox;
            this.MetadataIds.Add(_auditExecutionAuditLimitCheckBoxMetadataLeaf);
            this.MetadataIds.Add(_auditExecutionInfoBrariVanLabelMetadataLeaf);
            this.MetadataIds.Add(_auditExecutionDayOfMonthBrariVanGroupBoxMetadataLeaf);
            this.MetadataIds.Add(_auditExecutionDayOfMonthBrariVanLabelMetadataLeaf);
            this.MetadataIds.Add(auditExecutionDayOfMonthNumericUpDownMetadataLeaf);
            this.MetadataIds.Add(_auditExecutionSpecificDateBrariVanGroupBoxMetadataLeaf);
            this.MetadataIds.Add(_auditExecutionSpecificDateBrariVanLabelMetadataLeaf);
            this.MetadataIds.Add(_auditExecutionSpecificDateBrariVanDateTimePickerMetadataLeaf);
            this.MetadataIds.Add(_auditExecutionDayOfWeekBrariVanGroupBoxMetadataLeaf);
            this.MetadataIds.Add(_auditExecutionDayToRunBrariVanLabelMetadataLeaf);
            this.MetadataIds.Add(_sundayDowBrariVanCheckBoxMetadataLeaf);
            this.MetadataIds.Add(_mondayDowBrariVanCheckBoxMetadataLeaf);
            this.MetadataIds.Add(_tuesdayDowBrariVanCheckBoxMetadataLeaf);
            this.MetadataIds.Add(_wednesdayDowBrariVanCheckBoxMetadataLeaf);
            this.MetadataIds.Add(_thursdayDowBrariVanCheckBoxMetadataLeaf);
            this.MetadataIds.Add(_fridayDowBrariVanCheckBoxMetadataLeaf);
            this.MetadataIds.Add(_saturdayDowBrariVanCheckBoxMetadataLeaf);
            // 
            // AuditExecutionConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AuditExecutionConfigurationPanel";
            this.Size = new System.Drawing.Size(399, 452);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this._auditExecutionConfigurationBindingSource)).EndInit();
            this._auditExecutionDayOfMonthBrariVanGroupBox.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this._auditExecutionSpecificDateBrariVanGroupBox.ResumeLayout(false);
            this.specificDateTableLayoutPanel.ResumeLayout(false);
            this.specificDateTableLayoutPanel.PerformLayout();
            this._auditExecutionDayOfWeekBrariVanGroupBox.ResumeLayout(false);
            this.daysOfWeekTableLayoutPanel.ResumeLayout(false);
            this.daysOfWeekTableLayoutPanel.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Designer inserted BrariVanLabeledControl definitions

        private BrariVanCheckBox auditExecutionAuditLimitCheckBox;
        private BrariVanGroupBox _auditExecutionDayOfWeekBrariVanGroupBox;
        private BrariVanLabeledNumericUpDown auditExecutionDayOfMonthNumericUpDown;
        private TableLayoutOrganizer auditExecutionTableLayoutOrganizer;
        private System.Windows.Forms.TableLayoutPanel daysOfWeekTableLayoutPanel;
        private BrariVanLabel _auditExecutionDayToRunBrariVanLabel;
        private BrariVanGroupBox _auditExecutionSpecificDateBrariVanGroupBox;
        private System.Windows.Forms.TableLayoutPanel specificDateTableLayoutPanel;
        private BrariVanLabeledDateTimePicker _auditExecutionSpecificDateBrariVanDateTimePicker;
        private BrariVanCheckBox _sundayDowBrariVanCheckBox;
        private BrariVanCheckBox _tuesdayDowBrariVanCheckBox;
        private BrariVanCheckBox _mondayDowBrariVanCheckBox;
        private BrariVanCheckBox _wednesdayDowBrariVanCheckBox;
        private BrariVanCheckBox _thursdayDowBrariVanCheckBox;
        private BrariVanCheckBox _saturdayDowBrariVanCheckBox;
        private BrariVanCheckBox _fridayDowBrariVanCheckBox;
        /// <summary>
        /// Holds the AuditExecutionConfiguration type at design time until BindPanelToData replaces
        /// it with the live object.
        /// </summary>
        private System.Windows.Forms.BindingSource _auditExecutionConfigurationBindingSource;
        private BrariVanLabel _auditExecutionInfoBrariVanLabel;
        private BrariVanGroupBox _auditExecutionDayOfMonthBrariVanGroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private BrariVanLabel _auditExecutionDayOfMonthBrariVanLabel;
        private BrariVanLabel _auditExecutionSpecificDateBrariVanLabel;
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    }
}
