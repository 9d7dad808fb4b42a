namespace BrariVan.Application.TechnicianClient.AddIn.Inventory {
	partial class ExecutionDatesConfigurationPanel {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf12 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf13 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf14 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf15 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf16 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf17 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf18 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			this.enableScheduledAuditsCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
			this._executionDatesBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this._auditDescBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.daysofWeekGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
			this.weekDaysTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.weekDayDescLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this._sundayBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
			this._fridayBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
			this._mondayBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
			this._tuesdayBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
			this._wednesdayBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
			this._thursdayBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
			this._saturdayBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
			this.dayGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
			this.dayOfMonthTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._dayOfMonthBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.dayOfMonthLabeledNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
			this.specificDateGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
			this.specificDateTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._specificDateBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.specificDateLabeledDateTimePicker = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
			this._scheduleTimeBrariVanTimePicker = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTimePicker();
			this.auditExecutionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.executionDatesTableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
			((System.ComponentModel.ISupportInitialize)(this._executionDatesBindingSource)).BeginInit();
			this.daysofWeekGroupBox.SuspendLayout();
			this.weekDaysTableLayoutPanel.SuspendLayout();
			this.dayGroupBox.SuspendLayout();
			this.dayOfMonthTableLayoutPanel.SuspendLayout();
			this.specificDateGroupBox.SuspendLayout();
			this.specificDateTableLayoutPanel.SuspendLayout();
			this.auditExecutionTableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// enableScheduledAuditsCheckBox
			// 
			this.enableScheduledAuditsCheckBox.AutoSize = true;
			this.enableScheduledAuditsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._executionDatesBindingSource, "Enabled", true));
			this.enableScheduledAuditsCheckBox.Location = new System.Drawing.Point(0, 36);
			this.enableScheduledAuditsCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.enableScheduledAuditsCheckBox.Name = "enableScheduledAuditsCheckBox";
			this.enableScheduledAuditsCheckBox.Size = new System.Drawing.Size(143, 17);
			this.enableScheduledAuditsCheckBox.TabIndex = 1;
			this.enableScheduledAuditsCheckBox.Text = "Enable Scheduled Audits";
			this.enableScheduledAuditsCheckBox.UseVisualStyleBackColor = true;
			// 
			// _executionDatesBindingSource
			// 
			this._executionDatesBindingSource.DataSource = typeof(BrariVan.Business.Inventory.ExecutionDatesConfiguration);
			// 
			// daysofWeekGroupBox
			// 
			this.daysofWeekGroupBox.Controls.Add(this.weekDaysTableLayoutPanel);
			this.daysofWeekGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.daysofWeekGroupBox.Location = new System.Drawing.Point(0, 108);
			this.daysofWeekGroupBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.daysofWeekGroupBox.Name = "daysofWeekGroupBox";
			this.daysofWeekGroupBox.Padding = new System.Windows.Forms.Padding(10);
			this.daysofWeekGroupBox.Size = new System.Drawing.Size(391, 140);
			this.daysofWeekGroupBox.TabIndex = 3;
			this.daysofWeekGroupBox.TabStop = false;
			this.daysofWeekGroupBox.Text = "Specific Days of the Week";
			// 
			// weekDaysTableLayoutPanel
			// 
			this.weekDaysTableLayoutPanel.ColumnCount = 3;
			this.weekDaysTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.weekDaysTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.weekDaysTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.weekDaysTableLayoutPanel.Controls.Add(this.weekDayDescLabel, 0, 0);
			this.weekDaysTableLayoutPanel.Controls.Add(this._sundayBrariVanCheckBox, 0, 1);
			this.weekDaysTableLayoutPanel.Controls.Add(this._fridayBrariVanCheckBox, 1, 3);
			this.weekDaysTableLayoutPanel.Controls.Add(this._mondayBrariVanCheckBox, 0, 2);
			this.weekDaysTableLayoutPanel.Controls.Add(this._tuesdayBrariVanCheckBox, 0, 3);
			this.weekDaysTableLayoutPanel.Controls.Add(this._wednesdayBrariVanCheckBox, 1, 1);
			this.weekDaysTableLayoutPanel.Controls.Add(this._thursdayBrariVanCheckBox, 1, 2);
			this.weekDaysTableLayoutPanel.Controls.Add(this._saturdayBrariVanCheckBox, 1, 4);
			this.weekDaysTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.weekDaysTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
			this.weekDaysTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.weekDaysTableLayoutPanel.Name = "weekDaysTableLayoutPanel";
			this.weekDaysTableLayoutPanel.RowCount = 5;
			this.weekDaysTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.weekDaysTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.weekDaysTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.weekDaysTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.weekDaysTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.weekDaysTableLayoutPanel.Size = new System.Drawing.Size(371, 107);
			this.weekDaysTableLayoutPanel.TabIndex = 0;
			// 
			// weekDayDescLabel
			// 
			this.weekDayDescLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.weekDayDescLabel.AutoSize = true;
			this.weekDaysTableLayoutPanel.SetColumnSpan(this.weekDayDescLabel, 3);
			this.weekDayDescLabel.Location = new System.Drawing.Point(0, 0);
			this.weekDayDescLabel.Margin = new System.Windows.Forms.Padding(0);
			this.weekDayDescLabel.Name = "weekDayDescLabel";
			this.weekDayDescLabel.Size = new System.Drawing.Size(371, 13);
			this.weekDayDescLabel.TabIndex = 4;
			this.weekDayDescLabel.Text = "Select the days each week that audit should run:";
			// 
			// _sundayBrariVanCheckBox
			// 
			this._sundayBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._sundayBrariVanCheckBox.AutoSize = true;
			this._sundayBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._executionDatesBindingSource, "Sunday", true));
			this._sundayBrariVanCheckBox.Location = new System.Drawing.Point(0, 20);
			this._sundayBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(0);
			this._sundayBrariVanCheckBox.Name = "_sundayBrariVanCheckBox";
			this._sundayBrariVanCheckBox.Size = new System.Drawing.Size(111, 17);
			this._sundayBrariVanCheckBox.TabIndex = 5;
			this._sundayBrariVanCheckBox.Text = "Sunday";
			this._sundayBrariVanCheckBox.UseVisualStyleBackColor = true;
			// 
			// _fridayBrariVanCheckBox
			// 
			this._fridayBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._fridayBrariVanCheckBox.AutoSize = true;
			this._fridayBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._executionDatesBindingSource, "Friday", true));
			this._fridayBrariVanCheckBox.Location = new System.Drawing.Point(113, 62);
			this._fridayBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 0, 0);
			this._fridayBrariVanCheckBox.Name = "_fridayBrariVanCheckBox";
			this._fridayBrariVanCheckBox.Size = new System.Drawing.Size(109, 17);
			this._fridayBrariVanCheckBox.TabIndex = 10;
			this._fridayBrariVanCheckBox.Text = "Friday";
			this._fridayBrariVanCheckBox.UseVisualStyleBackColor = true;
			// 
			// _mondayBrariVanCheckBox
			// 
			this._mondayBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._mondayBrariVanCheckBox.AutoSize = true;
			this._mondayBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._executionDatesBindingSource, "Monday", true));
			this._mondayBrariVanCheckBox.Location = new System.Drawing.Point(0, 42);
			this._mondayBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this._mondayBrariVanCheckBox.Name = "_mondayBrariVanCheckBox";
			this._mondayBrariVanCheckBox.Size = new System.Drawing.Size(111, 17);
			this._mondayBrariVanCheckBox.TabIndex = 6;
			this._mondayBrariVanCheckBox.Text = "Monday";
			this._mondayBrariVanCheckBox.UseVisualStyleBackColor = true;
			// 
			// _tuesdayBrariVanCheckBox
			// 
			this._tuesdayBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._tuesdayBrariVanCheckBox.AutoSize = true;
			this._tuesdayBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._executionDatesBindingSource, "Tuesday", true));
			this._tuesdayBrariVanCheckBox.Location = new System.Drawing.Point(0, 62);
			this._tuesdayBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this._tuesdayBrariVanCheckBox.Name = "_tuesdayBrariVanCheckBox";
			this._tuesdayBrariVanCheckBox.Size = new System.Drawing.Size(111, 17);
			this._tuesdayBrariVanCheckBox.TabIndex = 7;
			this._tuesdayBrariVanCheckBox.Text = "Tuesday";
			this._tuesdayBrariVanCheckBox.UseVisualStyleBackColor = true;
			// 
			// _wednesdayBrariVanCheckBox
			// 
			this._wednesdayBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._wednesdayBrariVanCheckBox.AutoSize = true;
			this._wednesdayBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._executionDatesBindingSource, "Wednesday", true));
			this._wednesdayBrariVanCheckBox.Location = new System.Drawing.Point(113, 22);
			this._wednesdayBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 0, 0);
			this._wednesdayBrariVanCheckBox.Name = "_wednesdayBrariVanCheckBox";
			this._wednesdayBrariVanCheckBox.Size = new System.Drawing.Size(109, 17);
			this._wednesdayBrariVanCheckBox.TabIndex = 8;
			this._wednesdayBrariVanCheckBox.Text = "Wednesday";
			this._wednesdayBrariVanCheckBox.UseVisualStyleBackColor = true;
			// 
			// _thursdayBrariVanCheckBox
			// 
			this._thursdayBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._thursdayBrariVanCheckBox.AutoSize = true;
			this._thursdayBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._executionDatesBindingSource, "Thursday", true));
			this._thursdayBrariVanCheckBox.Location = new System.Drawing.Point(113, 42);
			this._thursdayBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 0, 0);
			this._thursdayBrariVanCheckBox.Name = "_thursdayBrariVanCheckBox";
			this._thursdayBrariVanCheckBox.Size = new System.Drawing.Size(109, 17);
			this._thursdayBrariVanCheckBox.TabIndex = 9;
			this._thursdayBrariVanCheckBox.Text = "Thursday";
			this._thursdayBrariVanCheckBox.UseVisualStyleBackColor = true;
			// 
			// _saturdayBrariVanCheckBox
			// 
			this._saturdayBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._saturdayBrariVanCheckBox.AutoSize = true;
			this._saturdayBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._executionDatesBindingSource, "Saturday", true));
			this._saturdayBrariVanCheckBox.Location = new System.Drawing.Point(113, 82);
			this._saturdayBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 0, 0);
			this._saturdayBrariVanCheckBox.Name = "_saturdayBrariVanCheckBox";
			this._saturdayBrariVanCheckBox.Size = new System.Drawing.Size(109, 17);
			this._saturdayBrariVanCheckBox.TabIndex = 11;
			this._saturdayBrariVanCheckBox.Text = "Saturday";
			this._saturdayBrariVanCheckBox.UseVisualStyleBackColor = true;
			// 
			// dayGroupBox
			// 
			this.dayGroupBox.Controls.Add(this.dayOfMonthTableLayoutPanel);
			this.dayGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dayGroupBox.Location = new System.Drawing.Point(0, 263);
			this.dayGroupBox.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
			this.dayGroupBox.Name = "dayGroupBox";
			this.dayGroupBox.Padding = new System.Windows.Forms.Padding(10);
			this.dayGroupBox.Size = new System.Drawing.Size(391, 96);
			this.dayGroupBox.TabIndex = 12;
			this.dayGroupBox.TabStop = false;
			this.dayGroupBox.Text = "Specific Day of Month";
			// 
			// dayOfMonthTableLayoutPanel
			// 
			this.dayOfMonthTableLayoutPanel.ColumnCount = 2;
			this.dayOfMonthTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.dayOfMonthTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.dayOfMonthTableLayoutPanel.Controls.Add(this._dayOfMonthBrariVanLabel, 0, 0);
			this.dayOfMonthTableLayoutPanel.Controls.Add(this.dayOfMonthLabeledNumericUpDown, 0, 1);
			this.dayOfMonthTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dayOfMonthTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
			this.dayOfMonthTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.dayOfMonthTableLayoutPanel.Name = "dayOfMonthTableLayoutPanel";
			this.dayOfMonthTableLayoutPanel.RowCount = 2;
			this.dayOfMonthTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.dayOfMonthTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.dayOfMonthTableLayoutPanel.Size = new System.Drawing.Size(371, 63);
			this.dayOfMonthTableLayoutPanel.TabIndex = 1;
			// 
			// _dayOfMonthBrariVanLabel
			// 
			this._dayOfMonthBrariVanLabel.AutoSize = true;
			this.dayOfMonthTableLayoutPanel.SetColumnSpan(this._dayOfMonthBrariVanLabel, 2);
			this._dayOfMonthBrariVanLabel.Location = new System.Drawing.Point(0, 0);
			this._dayOfMonthBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 0, 15, 0);
			this._dayOfMonthBrariVanLabel.Name = "_dayOfMonthBrariVanLabel";
			this._dayOfMonthBrariVanLabel.Size = new System.Drawing.Size(279, 13);
			this._dayOfMonthBrariVanLabel.TabIndex = 13;
			this._dayOfMonthBrariVanLabel.Text = "Select the specific Day each Month that an audit will run:";
			// 
			// dayOfMonthLabeledNumericUpDown
			// 
			this.dayOfMonthLabeledNumericUpDown.Caption = "Specific Day of Month";
			this.dayOfMonthLabeledNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._executionDatesBindingSource, "SelectedDay", true));
			this.dayOfMonthLabeledNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dayOfMonthLabeledNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.dayOfMonthLabeledNumericUpDown.FormKey = null;
			this.dayOfMonthLabeledNumericUpDown.HasPaddingForErrorIcon = true;
			this.dayOfMonthLabeledNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.dayOfMonthLabeledNumericUpDown.Location = new System.Drawing.Point(0, 23);
			this.dayOfMonthLabeledNumericUpDown.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.dayOfMonthLabeledNumericUpDown.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.dayOfMonthLabeledNumericUpDown.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.dayOfMonthLabeledNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
			this.dayOfMonthLabeledNumericUpDown.Name = "dayOfMonthLabeledNumericUpDown";
			this.dayOfMonthLabeledNumericUpDown.Size = new System.Drawing.Size(185, 40);
			this.dayOfMonthLabeledNumericUpDown.TabIndex = 14;
			this.dayOfMonthLabeledNumericUpDown.Text = "0";
			this.dayOfMonthLabeledNumericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// specificDateGroupBox
			// 
			this.specificDateGroupBox.Controls.Add(this.specificDateTableLayoutPanel);
			this.specificDateGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.specificDateGroupBox.Location = new System.Drawing.Point(0, 374);
			this.specificDateGroupBox.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
			this.specificDateGroupBox.Name = "specificDateGroupBox";
			this.specificDateGroupBox.Padding = new System.Windows.Forms.Padding(10);
			this.specificDateGroupBox.Size = new System.Drawing.Size(391, 125);
			this.specificDateGroupBox.TabIndex = 15;
			this.specificDateGroupBox.TabStop = false;
			this.specificDateGroupBox.Text = "Specific Date";
			// 
			// specificDateTableLayoutPanel
			// 
			this.specificDateTableLayoutPanel.ColumnCount = 2;
			this.specificDateTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.specificDateTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.specificDateTableLayoutPanel.Controls.Add(this._specificDateBrariVanLabel, 0, 0);
			this.specificDateTableLayoutPanel.Controls.Add(this.specificDateLabeledDateTimePicker, 0, 1);
			this.specificDateTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.specificDateTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
			this.specificDateTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.specificDateTableLayoutPanel.Name = "specificDateTableLayoutPanel";
			this.specificDateTableLayoutPanel.RowCount = 2;
			this.specificDateTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.specificDateTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.specificDateTableLayoutPanel.Size = new System.Drawing.Size(371, 92);
			this.specificDateTableLayoutPanel.TabIndex = 0;
			// 
			// _specificDateBrariVanLabel
			// 
			this._specificDateBrariVanLabel.AutoSize = true;
			this.specificDateTableLayoutPanel.SetColumnSpan(this._specificDateBrariVanLabel, 2);
			this._specificDateBrariVanLabel.Location = new System.Drawing.Point(0, 0);
			this._specificDateBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 0, 15, 0);
			this._specificDateBrariVanLabel.Name = "_specificDateBrariVanLabel";
			this._specificDateBrariVanLabel.Size = new System.Drawing.Size(225, 13);
			this._specificDateBrariVanLabel.TabIndex = 16;
			this._specificDateBrariVanLabel.Text = "Select the specific Date that an Audit will run:";
			// 
			// specificDateLabeledDateTimePicker
			// 
			this.specificDateLabeledDateTimePicker.Caption = "Specific Date:";
			this.specificDateLabeledDateTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._executionDatesBindingSource, "SelectedDate", true));
			this.specificDateLabeledDateTimePicker.DateTime = new System.DateTime(0L);
			this.specificDateLabeledDateTimePicker.DisplayFormatString = "d";
			this.specificDateLabeledDateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.specificDateLabeledDateTimePicker.EditFormatString = "d";
			this.specificDateLabeledDateTimePicker.EditMask = "d";
			this.specificDateLabeledDateTimePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.specificDateLabeledDateTimePicker.FormKey = null;
			this.specificDateLabeledDateTimePicker.HasPaddingForErrorIcon = true;
			this.specificDateLabeledDateTimePicker.Location = new System.Drawing.Point(0, 23);
			this.specificDateLabeledDateTimePicker.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.specificDateLabeledDateTimePicker.Name = "specificDateLabeledDateTimePicker";
			this.specificDateLabeledDateTimePicker.Size = new System.Drawing.Size(185, 69);
			this.specificDateLabeledDateTimePicker.TabIndex = 17;
			this.specificDateLabeledDateTimePicker.Text = "1/1/0001";
			// 
			// _auditDescBrariVanLabel
			// 
			this._auditDescBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._auditDescBrariVanLabel.AutoSize = true;
			this._auditDescBrariVanLabel.Location = new System.Drawing.Point(0, 0);
			this._auditDescBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
			this._auditDescBrariVanLabel.Name = "_auditDescBrariVanLabel";
			this._auditDescBrariVanLabel.Size = new System.Drawing.Size(391, 26);
			this._auditDescBrariVanLabel.TabIndex = 0;
			this._auditDescBrariVanLabel.Text = "The Audit can be configured to run on specific days of the week, on a specific day" +
    " of the month, or on a specific date. You may select multiple criteria.";
			// 
			// _scheduleTimeBrariVanTimePicker
			// 
			this._scheduleTimeBrariVanTimePicker.Caption = "";
			this._scheduleTimeBrariVanTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._executionDatesBindingSource, "ScheduleTime", true));
			this._scheduleTimeBrariVanTimePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this._scheduleTimeBrariVanTimePicker.FormKey = null;
			this._scheduleTimeBrariVanTimePicker.HasPaddingForErrorIcon = true;
			this._scheduleTimeBrariVanTimePicker.Location = new System.Drawing.Point(0, 53);
			this._scheduleTimeBrariVanTimePicker.Margin = new System.Windows.Forms.Padding(0);
			this._scheduleTimeBrariVanTimePicker.Name = "_scheduleTimeBrariVanTimePicker";
			this._scheduleTimeBrariVanTimePicker.Size = new System.Drawing.Size(203, 35);
			this._scheduleTimeBrariVanTimePicker.TabIndex = 16;
			this._scheduleTimeBrariVanTimePicker.Text = "12:00:00 AM";
			// 
			// auditExecutionTableLayoutPanel
			// 
			this.auditExecutionTableLayoutPanel.AutoScroll = true;
			this.auditExecutionTableLayoutPanel.ColumnCount = 1;
			this.auditExecutionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.auditExecutionTableLayoutPanel.Controls.Add(this.enableScheduledAuditsCheckBox, 0, 1);
			this.auditExecutionTableLayoutPanel.Controls.Add(this.daysofWeekGroupBox, 0, 3);
			this.auditExecutionTableLayoutPanel.Controls.Add(this.dayGroupBox, 0, 4);
			this.auditExecutionTableLayoutPanel.Controls.Add(this.specificDateGroupBox, 0, 5);
			this.auditExecutionTableLayoutPanel.Controls.Add(this._auditDescBrariVanLabel, 0, 0);
			this.auditExecutionTableLayoutPanel.Controls.Add(this._scheduleTimeBrariVanTimePicker, 0, 2);
			this.auditExecutionTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.auditExecutionTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.auditExecutionTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.auditExecutionTableLayoutPanel.Name = "auditExecutionTableLayoutPanel";
			this.auditExecutionTableLayoutPanel.RowCount = 6;
			this.auditExecutionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.auditExecutionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.auditExecutionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
			this.auditExecutionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.auditExecutionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.auditExecutionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.auditExecutionTableLayoutPanel.Size = new System.Drawing.Size(391, 499);
			this.auditExecutionTableLayoutPanel.TabIndex = 0;
			// 
			// executionDatesTableLayoutOrganizer
			// 
			this.executionDatesTableLayoutOrganizer.IsSettingTabIndexes = true;
			// 
			// ExecutionDatesConfigurationPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.auditExecutionTableLayoutPanel);
			this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(0);
			metadataLeaf1.ComponentName = "enableScheduledAuditsCheckBox";
			metadataLeaf1.Id = 1540;
			metadataLeaf1.ThisComponent = this.enableScheduledAuditsCheckBox;
			metadataLeaf2.ComponentName = "daysofWeekGroupBox";
			metadataLeaf2.Id = 2891;
			metadataLeaf2.ThisComponent = this.daysofWeekGroupBox;
			metadataLeaf3.ComponentName = "weekDayDescLabel";
			metadataLeaf3.Id = 1544;
			metadataLeaf3.ThisComponent = this.weekDayDescLabel;
			metadataLeaf4.ComponentName = "_sundayBrariVanCheckBox";
			metadataLeaf4.Id = 1545;
			metadataLeaf4.ThisComponent = this._sundayBrariVanCheckBox;
			metadataLeaf5.ComponentName = "_fridayBrariVanCheckBox";
			metadataLeaf5.Id = 1550;
			metadataLeaf5.ThisComponent = this._fridayBrariVanCheckBox;
			metadataLeaf6.ComponentName = "_mondayBrariVanCheckBox";
			metadataLeaf6.Id = 1546;
			metadataLeaf6.ThisComponent = this._mondayBrariVanCheckBox;
			metadataLeaf7.ComponentName = "_tuesdayBrariVanCheckBox";
			metadataLeaf7.Id = 1547;
			metadataLeaf7.ThisComponent = this._tuesdayBrariVanCheckBox;
			metadataLeaf8.ComponentName = "_wednesdayBrariVanCheckBox";
			metadataLeaf8.Id = 1548;
			metadataLeaf8.ThisComponent = this._wednesdayBrariVanCheckBox;
			metadataLeaf9.ComponentName = "_thursdayBrariVanCheckBox";
			metadataLeaf9.Id = 1549;
			metadataLeaf9.ThisComponent = this._thursdayBrariVanCheckBox;
			metadataLeaf10.ComponentName = "_saturdayBrariVanCheckBox";
			metadataLeaf10.Id = 1551;
			metadataLeaf10.ThisComponent = this._saturdayBrariVanCheckBox;
			metadataLeaf11.ComponentName = "dayGroupBox";
			metadataLeaf11.Id = 2892;
			metadataLeaf11.ThisComponent = this.dayGroupBox;
			metadataLeaf12.ComponentName = "_dayOfMonthBrariVanLabel";
			metadataLeaf12.Id = 1552;
			metadataLeaf12.ThisComponent = this._dayOfMonthBrariVanLabel;
			metadataLeaf13.ComponentName = "BrariVanLabeledNumericUpDown";
			metadataLeaf13.Id = 1553;
			metadataLeaf13.ThisComponent = this.dayOfMonthLabeledNumericUpDown;
			metadataLeaf14.ComponentName = "specificDateGroupBox";
			metadataLeaf14.Id = 2893;
			metadataLeaf14.ThisComponent = this.specificDateGroupBox;
			metadataLeaf15.ComponentName = "_specificDateBrariVanLabel";
			metadataLeaf15.Id = 1554;
			metadataLeaf15.ThisComponent = this._specificDateBrariVanLabel;
			metadataLeaf16.ComponentName = "BrariVanLabeledDateTimePicker";
			metadataLeaf16.Id = 1555;
			metadataLeaf16.ThisComponent = this.specificDateLabeledDateTimePicker;
			metadataLeaf17.ComponentName = "_auditDescBrariVanLabel";
			metadataLeaf17.Id = 1538;
			metadataLeaf17.ThisComponent = this._auditDescBrariVanLabel;
			metadataLeaf18.ComponentName = "BrariVanLabeledTimePicker";
			metadataLeaf18.Id = 1541;
			metadataLeaf18.ThisComponent = this._scheduleTimeBrariVanTimePicker;
			this.MetadataIds.Add(metadataLeaf1);
			this.MetadataIds.Add(metadataLeaf2);
			this.MetadataIds.Add(metadataLeaf3);
			this.MetadataIds.Add(metadataLeaf4);
			this.MetadataIds.Add(metadataLeaf5);
			this.MetadataIds.Add(metadataLeaf6);
			this.MetadataIds.Add(metadataLeaf7);
			this.MetadataIds.Add(metadataLeaf8);
			this.MetadataIds.Add(metadataLeaf9);
			this.MetadataIds.Add(metadataLeaf10);
			this.MetadataIds.Add(metadataLeaf11);
			this.MetadataIds.Add(metadataLeaf12);
			this.MetadataIds.Add(metadataLeaf13);
			this.MetadataIds.Add(metadataLeaf14);
			this.MetadataIds.Add(metadataLeaf15);
			this.MetadataIds.Add(metadataLeaf16);
			this.MetadataIds.Add(metadataLeaf17);
			this.MetadataIds.Add(metadataLeaf18);
			this.Name = "ExecutionDatesConfigurationPanel";
			this.Size = new System.Drawing.Size(391, 499);
			this.ConsolidateMetadataIds();
			((System.ComponentModel.ISupportInitialize)(this._executionDatesBindingSource)).EndInit();
			this.daysofWeekGroupBox.ResumeLayout(false);
			this.weekDaysTableLayoutPanel.ResumeLayout(false);
			this.weekDaysTableLayoutPanel.PerformLayout();
			this.dayGroupBox.ResumeLayout(false);
			this.dayOfMonthTableLayoutPanel.ResumeLayout(false);
			this.dayOfMonthTableLayoutPanel.PerformLayout();
			this.specificDateGroupBox.ResumeLayout(false);
			this.specificDateTableLayoutPanel.ResumeLayout(false);
			this.specificDateTableLayoutPanel.PerformLayout();
			this.auditExecutionTableLayoutPanel.ResumeLayout(false);
			this.auditExecutionTableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel auditExecutionTableLayoutPanel;
		private global::BrariVan.Application.Framework.WinForms.BrariVanLabel _auditDescBrariVanLabel;
		private global::BrariVan.Application.Framework.WinForms.BrariVanCheckBox enableScheduledAuditsCheckBox;
		private global::BrariVan.Application.Framework.WinForms.BrariVanGroupBox daysofWeekGroupBox;
        private global::BrariVan.Application.Framework.WinForms.BrariVanGroupBox dayGroupBox;
		private global::BrariVan.Application.Framework.WinForms.BrariVanLabel _dayOfMonthBrariVanLabel;
		private global::BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown dayOfMonthLabeledNumericUpDown;
		private global::BrariVan.Application.Framework.WinForms.BrariVanGroupBox specificDateGroupBox;
		private System.Windows.Forms.TableLayoutPanel specificDateTableLayoutPanel;
		private global::BrariVan.Application.Framework.WinForms.BrariVanLabel _specificDateBrariVanLabel;
		private global::BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker specificDateLabeledDateTimePicker;
		private global::BrariVan.Application.Framework.WinForms.TableLayoutOrganizer executionDatesTableLayoutOrganizer;
		private System.Windows.Forms.BindingSource _executionDatesBindingSource;
		private System.Windows.Forms.TableLayoutPanel weekDaysTableLayoutPanel;
		private global::BrariVan.Application.Framework.WinForms.BrariVanCheckBox _wednesdayBrariVanCheckBox;
		private global::BrariVan.Application.Framework.WinForms.BrariVanCheckBox _thursdayBrariVanCheckBox;
		private global::BrariVan.Application.Framework.WinForms.BrariVanCheckBox _fridayBrariVanCheckBox;
		private global::BrariVan.Application.Framework.WinForms.BrariVanCheckBox _tuesdayBrariVanCheckBox;
		private global::BrariVan.Application.Framework.WinForms.BrariVanCheckBox _mondayBrariVanCheckBox;
		private global::BrariVan.Application.Framework.WinForms.BrariVanCheckBox _saturdayBrariVanCheckBox;
		private global::BrariVan.Application.Framework.WinForms.BrariVanCheckBox _sundayBrariVanCheckBox;
		private global::BrariVan.Application.Framework.WinForms.BrariVanLabel weekDayDescLabel;
		private System.Windows.Forms.TableLayoutPanel dayOfMonthTableLayoutPanel;
		private global::BrariVan.Application.Framework.WinForms.BrariVanLabeledTimePicker _scheduleTimeBrariVanTimePicker;
    }
}
