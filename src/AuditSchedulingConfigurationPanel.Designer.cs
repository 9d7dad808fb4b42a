#region Directives
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
#endregion

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	partial class AuditSchedulingConfigurationPanel
	{
		#region Windows Forms Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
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
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._auditScheduleDescBrariVanLabel = new BrariVanLabel();
            this._timeBetweenMergesBrariVanLabeledNumericUpDown = new BrariVanLabeledNumericUpDown();
            this.auditSchedulingBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._mergeAuditDataNowDescBrariVanLabel = new BrariVanLabel();
            this._mergeNowBrariVanButton = new BrariVanButton();
            this._minBrariVanLabel = new BrariVanLabel();
            this.mergeOnIntervalRadioButton = new BrariVanRadioButton();
            this.mergeDailyRadioButton = new BrariVanRadioButton();
            this.neverMergeRadioButton = new BrariVanRadioButton();
            this._scheduledTimeBrariVanLabeledTimePicker = new BrariVanLabeledTimePicker();
            this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.auditSchedulingTableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.auditSchedulingBindingSource)).BeginInit();
            this.baseTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _auditScheduleDescBrariVanLabel
            // 
            this._auditScheduleDescBrariVanLabel.AutoSize = true;
            this.baseTableLayoutPanel.SetColumnSpan(this._auditScheduleDescBrariVanLabel, 2);
            this._auditScheduleDescBrariVanLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._auditScheduleDescBrariVanLabel.IsRequired = false;
            this._auditScheduleDescBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._auditScheduleDescBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this._auditScheduleDescBrariVanLabel.Name = "_auditScheduleDescBrariVanLabel";
            this._auditScheduleDescBrariVanLabel.Size = new System.Drawing.Size(600, 13);
            this._auditScheduleDescBrariVanLabel.TabIndex = 0;
            this._auditScheduleDescBrariVanLabel.Text = "This setting specifies how often the Audit Data is merged into your Inventory ";
            // 
            // _timeBetweenMergesBrariVanLabeledNumericUpDown
            // 
            this._timeBetweenMergesBrariVanLabeledNumericUpDown.AutoSize = true;
            this._timeBetweenMergesBrariVanLabeledNumericUpDown.Caption = "Time between merges:";
            this._timeBetweenMergesBrariVanLabeledNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.auditSchedulingBindingSource, "AuditInterval", true));
            this._timeBetweenMergesBrariVanLabeledNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this._timeBetweenMergesBrariVanLabeledNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._timeBetweenMergesBrariVanLabeledNumericUpDown.FormKey = null;
            this._timeBetweenMergesBrariVanLabeledNumericUpDown.HasPaddingForErrorIcon = true;
            this._timeBetweenMergesBrariVanLabeledNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._timeBetweenMergesBrariVanLabeledNumericUpDown.Location = new System.Drawing.Point(30, 79);
            this._timeBetweenMergesBrariVanLabeledNumericUpDown.Margin = new System.Windows.Forms.Padding(30, 10, 0, 10);
            this._timeBetweenMergesBrariVanLabeledNumericUpDown.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this._timeBetweenMergesBrariVanLabeledNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._timeBetweenMergesBrariVanLabeledNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
            this._timeBetweenMergesBrariVanLabeledNumericUpDown.Name = "_timeBetweenMergesBrariVanLabeledNumericUpDown";
            this._timeBetweenMergesBrariVanLabeledNumericUpDown.Size = new System.Drawing.Size(295, 35);
            this._timeBetweenMergesBrariVanLabeledNumericUpDown.TabIndex = 3;
            this._timeBetweenMergesBrariVanLabeledNumericUpDown.Text = "0";
            this._timeBetweenMergesBrariVanLabeledNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // auditSchedulingBindingSource
            // 
            this.auditSchedulingBindingSource.DataSource = typeof(BrariVan.Business.Inventory.AuditSchedulingConfiguration);
            // 
            // _mergeAuditDataNowDescBrariVanLabel
            // 
            this._mergeAuditDataNowDescBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._mergeAuditDataNowDescBrariVanLabel.AutoSize = true;
            this.baseTableLayoutPanel.SetColumnSpan(this._mergeAuditDataNowDescBrariVanLabel, 2);
            this._mergeAuditDataNowDescBrariVanLabel.IsRequired = false;
            this._mergeAuditDataNowDescBrariVanLabel.Location = new System.Drawing.Point(0, 215);
            this._mergeAuditDataNowDescBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 20, 0, 3);
            this._mergeAuditDataNowDescBrariVanLabel.Name = "_mergeAuditDataNowDescBrariVanLabel";
            this._mergeAuditDataNowDescBrariVanLabel.Size = new System.Drawing.Size(600, 13);
            this._mergeAuditDataNowDescBrariVanLabel.TabIndex = 6;
            this._mergeAuditDataNowDescBrariVanLabel.Text = "Click the Button to merge audit data now";
            // 
            // _mergeNowBrariVanButton
            // 
            this._mergeNowBrariVanButton.AutoSize = true;
            this._mergeNowBrariVanButton.Location = new System.Drawing.Point(0, 233);
            this._mergeNowBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._mergeNowBrariVanButton.Name = "_mergeNowBrariVanButton";
            this._mergeNowBrariVanButton.Size = new System.Drawing.Size(95, 23);
            this._mergeNowBrariVanButton.TabIndex = 7;
            this._mergeNowBrariVanButton.Text = "Merge Now";
            this._mergeNowBrariVanButton.UseVisualStyleBackColor = true;
            this._mergeNowBrariVanButton.Click += new System.EventHandler(this.mergeNowBrariVanButton_Click);
            // 
            // _minBrariVanLabel
            // 
            this._minBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._minBrariVanLabel.AutoSize = true;
            this._minBrariVanLabel.IsRequired = false;
            this._minBrariVanLabel.Location = new System.Drawing.Point(327, 101);
            this._minBrariVanLabel.Margin = new System.Windows.Forms.Padding(2, 0, 0, 10);
            this._minBrariVanLabel.Name = "_minBrariVanLabel";
            this._minBrariVanLabel.Size = new System.Drawing.Size(31, 13);
            this._minBrariVanLabel.TabIndex = 5;
            this._minBrariVanLabel.Text = "(Min)";
            // 
            // mergeOnIntervalRadioButton
            // 
            this.mergeOnIntervalRadioButton.AutoSize = true;
            this.mergeOnIntervalRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mergeOnIntervalRadioButton.Location = new System.Drawing.Point(3, 49);
            this.mergeOnIntervalRadioButton.Name = "mergeOnIntervalRadioButton";
            this.mergeOnIntervalRadioButton.Size = new System.Drawing.Size(319, 17);
            this.mergeOnIntervalRadioButton.TabIndex = 2;
            this.mergeOnIntervalRadioButton.Text = "Automatically Merge on Interval ";
            this.mergeOnIntervalRadioButton.UseVisualStyleBackColor = true;
            // 
            // mergeDailyRadioButton
            // 
            this.mergeDailyRadioButton.AutoSize = true;
            this.mergeDailyRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mergeDailyRadioButton.Location = new System.Drawing.Point(3, 127);
            this.mergeDailyRadioButton.Name = "mergeDailyRadioButton";
            this.mergeDailyRadioButton.Size = new System.Drawing.Size(319, 17);
            this.mergeDailyRadioButton.TabIndex = 4;
            this.mergeDailyRadioButton.Text = "Automatically Merge Daily";
            this.mergeDailyRadioButton.UseVisualStyleBackColor = true;
            // 
            // neverMergeRadioButton
            // 
            this.neverMergeRadioButton.AutoSize = true;
            this.neverMergeRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.neverMergeRadioButton.Location = new System.Drawing.Point(3, 26);
            this.neverMergeRadioButton.Name = "neverMergeRadioButton";
            this.neverMergeRadioButton.Size = new System.Drawing.Size(319, 17);
            this.neverMergeRadioButton.TabIndex = 1;
            this.neverMergeRadioButton.Text = "Never Merge Automatically";
            this.neverMergeRadioButton.UseVisualStyleBackColor = true;
            // 
            // _scheduledTimeBrariVanLabeledTimePicker
            // 
            this._scheduledTimeBrariVanLabeledTimePicker.AutoSize = true;
            this._scheduledTimeBrariVanLabeledTimePicker.Caption = "Start:";
            this._scheduledTimeBrariVanLabeledTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.auditSchedulingBindingSource, "AuditScheduledTime", true));
            this._scheduledTimeBrariVanLabeledTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this._scheduledTimeBrariVanLabeledTimePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._scheduledTimeBrariVanLabeledTimePicker.FormKey = null;
            this._scheduledTimeBrariVanLabeledTimePicker.HasPaddingForErrorIcon = true;
            this._scheduledTimeBrariVanLabeledTimePicker.Location = new System.Drawing.Point(30, 157);
            this._scheduledTimeBrariVanLabeledTimePicker.Margin = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._scheduledTimeBrariVanLabeledTimePicker.Name = "_scheduledTimeBrariVanLabeledTimePicker";
            this._scheduledTimeBrariVanLabeledTimePicker.Size = new System.Drawing.Size(295, 38);
            this._scheduledTimeBrariVanLabeledTimePicker.TabIndex = 5;
            this._scheduledTimeBrariVanLabeledTimePicker.Text = "12:00:00 AM";
            // 
            // baseTableLayoutPanel
            // 
            this.baseTableLayoutPanel.ColumnCount = 2;
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 275F));
            this.baseTableLayoutPanel.Controls.Add(this._auditScheduleDescBrariVanLabel, 0, 0);
            this.baseTableLayoutPanel.Controls.Add(this._timeBetweenMergesBrariVanLabeledNumericUpDown, 0, 3);
            this.baseTableLayoutPanel.Controls.Add(this._mergeAuditDataNowDescBrariVanLabel, 0, 6);
            this.baseTableLayoutPanel.Controls.Add(this._mergeNowBrariVanButton, 0, 7);
            this.baseTableLayoutPanel.Controls.Add(this._minBrariVanLabel, 1, 3);
            this.baseTableLayoutPanel.Controls.Add(this.mergeOnIntervalRadioButton, 0, 2);
            this.baseTableLayoutPanel.Controls.Add(this.mergeDailyRadioButton, 0, 4);
            this.baseTableLayoutPanel.Controls.Add(this.neverMergeRadioButton, 0, 1);
            this.baseTableLayoutPanel.Controls.Add(this._scheduledTimeBrariVanLabeledTimePicker, 0, 5);
            this.baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.baseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            this.baseTableLayoutPanel.RowCount = 8;
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.Size = new System.Drawing.Size(409, 278);
            this.baseTableLayoutPanel.TabIndex = 0;
            // 
            // auditSchedulingTableLayoutOrganizer
            // 
            this.auditSchedulingTableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // AuditSchedulingConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.baseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "_auditScheduleDescBrariVanLabel";
            metadataLeaf1.Id = 1656;
            metadataLeaf1.ThisComponent = this._auditScheduleDescBrariVanLabel;
            metadataLeaf2.ComponentName = "BrariVanLabeledNumericUpDown";
            metadataLeaf2.Id = 1658;
            metadataLeaf2.ThisComponent = this._timeBetweenMergesBrariVanLabeledNumericUpDown;
            metadataLeaf3.ComponentName = "_mergeAuditDataNowDescBrariVanLabel";
            metadataLeaf3.Id = 1659;
            metadataLeaf3.ThisComponent = this._mergeAuditDataNowDescBrariVanLabel;
            metadataLeaf4.ComponentName = "_mergeNowBrariVanButton";
            metadataLeaf4.Id = 1660;
            metadataLeaf4.ThisComponent = this._mergeNowBrariVanButton;
            metadataLeaf5.ComponentName = "_minBrariVanLabel";
            metadataLeaf5.Id = 7009;
            metadataLeaf5.ThisComponent = this._minBrariVanLabel;
            metadataLeaf6.ComponentName = "mergeOnIntervalRadioButton";
            metadataLeaf6.Id = 5033;
            metadataLeaf6.ThisComponent = this.mergeOnIntervalRadioButton;
            metadataLeaf7.ComponentName = "mergeDailyRadioButton";
            metadataLeaf7.Id = 5034;
            metadataLeaf7.ThisComponent = this.mergeDailyRadioButton;
            metadataLeaf8.ComponentName = "neverMergeRadioButton";
            metadataLeaf8.Id = 5032;
            metadataLeaf8.ThisComponent = this.neverMergeRadioButton;
            metadataLeaf9.ComponentName = "BrariVanLabeledTimePicker";
            metadataLeaf9.Id = 5035;
            metadataLeaf9.ThisComponent = this._scheduledTimeBrariVanLabeledTimePicker;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataLeaf8);
            this.MetadataIds.Add(metadataLeaf9);
            this.Name = "AuditSchedulingConfigurationPanel";
            this.Size = new System.Drawing.Size(409, 278);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.auditSchedulingBindingSource)).EndInit();
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.baseTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

		#region IConfigurationPanel Members
		/// <summary>
		/// Gets the name of AuditSchedulingConfigurationPanel.
		/// </summary>
		string IConfigurationPanel.Name
		{
			get 
			{
				return this.Name;
			}
		}
		#endregion

		#region Instance Variables
        private System.ComponentModel.IContainer components;

        TableLayoutPanel baseTableLayoutPanel;
        private BrariVanLabel _auditScheduleDescBrariVanLabel;
        private BindingSource auditSchedulingBindingSource;
        private TableLayoutOrganizer auditSchedulingTableLayoutOrganizer;
        private BrariVanLabel _minBrariVanLabel;
        private BrariVanLabel _mergeAuditDataNowDescBrariVanLabel;
        private BrariVanButton _mergeNowBrariVanButton;
        private BrariVanRadioButton mergeOnIntervalRadioButton;
        private BrariVanRadioButton mergeDailyRadioButton;
        private BrariVanRadioButton neverMergeRadioButton;
        private BrariVanLabeledNumericUpDown _timeBetweenMergesBrariVanLabeledNumericUpDown;
        private BrariVanLabeledTimePicker _scheduledTimeBrariVanLabeledTimePicker;

        private const string EditValuePropertyName = "EditValue";
        private const string TimeEditMask = "t";
		#endregion
	}
}
