/*
 * Asks the user to choose one of three audit-history purge scopes, shown as radio buttons inside a
 * group box. Each radio button's Tag holds its PurgeAuditHistoryScope value, and SelectedScope
 * returns the Tag of whichever button is checked. The accept button starts disabled and is enabled
 * by the first CheckedChanged from any radio button. The help, accept and cancel handlers pass
 * straight through to the inherited Help, SaveAndClose and CancelAndClose.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Business.Inventory;

    /// <summary>
    /// Represents the dialog responsible for confirming the purging of an asset's audit history.
    /// </summary>
    public sealed class PurgeAuditHistoryDialog : BrariVanDialog
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabel descriptionLabel;
        private BrariVanRadioButton selectedAssetsRadioButton;
        private BrariVanRadioButton allAssetsInGridRadioButton;
        private BrariVanRadioButton allAssetsRadioButton;
        private BrariVanGroupBox purgeHistoryScopeGroupBox;
        private DialogButtonBar dialogButtonBar;

        /// <summary>
        /// Constructs a <see cref="PurgeAuditHistoryDialog"/>.
        /// </summary>
        public PurgeAuditHistoryDialog()
        {
            this.InitializeComponent();
            // InitializeComponent checks none of the radio buttons, so accept stays off until a
            // scope is picked; otherwise SelectedScope could be read with nothing checked.
            this.dialogButtonBar.AcceptButton.Enabled = false;
        }

        #region Properties

        /// <summary>
        /// Gets the selected audit history purge scope.
        /// </summary>
        public PurgeAuditHistoryScope SelectedScope
        {
            get
            {
                // Single throws if no radio button in the group box is checked.
                var radioButton = (BrariVanRadioButton)this.purgeHistoryScopeGroupBox.Controls
                    .Cast<Control>()
                    .Single(control => control is BrariVanRadioButton && ((RadioButton)control).Checked);

                // Only the Tag values set in InitializeComponent make this cast work; a radio
                // button added without an enum Tag would fail here.
                return (PurgeAuditHistoryScope)radioButton.Tag;
            }
        }

        #endregion Properties

        #region Event Handlers

        private void dialogButtonBar_HelpButtonClick(object sender, System.EventArgs e)
        {
            this.Help();
        }

        private void dialogButtonBar_AcceptButtonClick(object sender, System.EventArgs e)
        {
            this.SaveAndClose();
        }

        private void dialogButtonBar_CancelButtonClick(object sender, System.EventArgs e)
        {
            this.CancelAndClose();
        }

        private void radioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // The accept button is never disabled again once a choice has been made.
            this.dialogButtonBar.AcceptButton.Enabled = true;
        }

        #endregion Event Handlers

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="PurgeAuditHistoryDialog"/> and optionally
        /// releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to releases only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, and disposing it releases whatever was
            // registered with that container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Methods

        /// <summary>
        /// Performs required designer variable initialization for the <see cref="PurgeAuditHistoryDialog"/>.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.descriptionLabel = new BrariVanLabel();
            this.selectedAssetsRadioButton = new BrariVanRadioButton();
            this.allAssetsInGridRadioButton = new BrariVanRadioButton();
            this.allAssetsRadioButton = new BrariVanRadioButton();
            this.purgeHistoryScopeGroupBox = new BrariVanGroupBox();
            this.dialogButtonBar = new DialogButtonBar();

            var helpButtonMetadata = new MetadataLeaf { ComponentName = "helpButton", Id = 9229 };
            var cancelButtonMetadata = new MetadataLeaf { ComponentName = "cancelButton", Id = 9210 };
            var acceptButtonMetadata = new MetadataLeaf { ComponentName = "acceptButton", Id = 9209 };
            var commandLayoutMetadata = new MetadataContainer
            {
                ComponentName = "DialogButtonBar",
                MetadataIds =
                {
                    helpButtonMetadata,
                    cancelButtonMetadata,
                    acceptButtonMetadata
                },
                ThisComponent = this.dialogButtonBar
            };

            var descriptionLabelMetadata = new MetadataLeaf
            {
                ComponentName = "descriptionLabel",
                Id = 9204,
                ThisComponent = this.descriptionLabel
            };
            var purgeHistoryScopeGroupBoxMetadata = new MetadataLeaf
            {
                ComponentName = "purgeHistoryScopeGroupBox",
                Id = 9205,
                ThisComponent = this.purgeHistoryScopeGroupBox,
            };
            var selectedAssetsRadioButtonMetadata = new MetadataLeaf
            {
                ComponentName = "selectedAssetsRadioButton",
                Id = 9206,
                ThisComponent = this.selectedAssetsRadioButton
            };
            var allAssestInGridViewRadioButtonMetadata = new MetadataLeaf
            {
                ComponentName = "allAssetsInGridRadioButton",
                Id = 9207,
                ThisComponent = this.allAssetsInGridRadioButton
            };
            var allAssestInInventoryRadioButtonMetadata = new MetadataLeaf
            {
                ComponentName = "allAssetsRadioButton",
                Id = 9208,
                ThisComponent = this.allAssetsRadioButton
            };

            this.tableLayoutPanel1.SuspendLayout();
            this.purgeHistoryScopeGroupBox.SuspendLayout();
            this.SuspendLayout();

            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dialogButtonBar, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.purgeHistoryScopeGroupBox, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(100, 100);
            this.tableLayoutPanel1.TabIndex = 0;

            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(100, 33);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "Use the options below to select the assets for which the audit history will be purged.";

            // 
            // purgeHistoryScopeGroupBox
            // 
            this.purgeHistoryScopeGroupBox.Controls.Add(this.allAssetsRadioButton);
            this.purgeHistoryScopeGroupBox.Controls.Add(this.allAssetsInGridRadioButton);
            this.purgeHistoryScopeGroupBox.Controls.Add(this.selectedAssetsRadioButton);
            this.purgeHistoryScopeGroupBox.Location = new System.Drawing.Point(0, 0);
            this.purgeHistoryScopeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.purgeHistoryScopeGroupBox.Name = "purgeHistoryScopeGroupBox";
            this.purgeHistoryScopeGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this.purgeHistoryScopeGroupBox.Size = new System.Drawing.Size(100, 71);
            this.purgeHistoryScopeGroupBox.TabIndex = 1;
            this.purgeHistoryScopeGroupBox.TabStop = false;
            this.purgeHistoryScopeGroupBox.Text = "Audit History Purge Scope";

            // 
            // allAssetsRadioButton
            // 
            this.allAssetsRadioButton.AutoSize = true;
            this.allAssetsRadioButton.Location = new System.Drawing.Point(0, 0);
            this.allAssetsRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.allAssetsRadioButton.Name = "allAssetsRadioButton";
            this.allAssetsRadioButton.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.allAssetsRadioButton.Size = new System.Drawing.Size(100, 23);
            this.allAssetsRadioButton.TabIndex = 0;
            this.allAssetsRadioButton.Text = "Purge audit history for all assets in the Inventory";
            this.allAssetsRadioButton.UseVisualStyleBackColor = true;
            this.allAssetsRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            this.allAssetsRadioButton.Tag = PurgeAuditHistoryScope.AllAssets;

            // 
            // allAssetsInGridRadioButton
            // 
            this.allAssetsInGridRadioButton.AutoSize = true;
            this.allAssetsInGridRadioButton.Location = new System.Drawing.Point(0, 0);
            this.allAssetsInGridRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.allAssetsInGridRadioButton.Name = "allAssetsInGridRadioButton";
            this.allAssetsInGridRadioButton.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.allAssetsInGridRadioButton.Size = new System.Drawing.Size(100, 23);
            this.allAssetsInGridRadioButton.TabIndex = 1;
            this.allAssetsInGridRadioButton.Text = "Purge audit history for all assets in the current grid view";
            this.allAssetsInGridRadioButton.UseVisualStyleBackColor = true;
            this.allAssetsInGridRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            this.allAssetsInGridRadioButton.Tag = PurgeAuditHistoryScope.AllAssetsInGridView;

            // 
            // selectedAssetsRadioButton
            // 
            this.selectedAssetsRadioButton.AutoSize = true;
            this.selectedAssetsRadioButton.Location = new System.Drawing.Point(0, 0);
            this.selectedAssetsRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.selectedAssetsRadioButton.Name = "selectedAssetsRadioButton";
            this.selectedAssetsRadioButton.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.selectedAssetsRadioButton.Size = new System.Drawing.Size(100, 23);
            this.selectedAssetsRadioButton.TabIndex = 2;
            this.selectedAssetsRadioButton.Text = "Purge audit history only for the currently selected assets";
            this.selectedAssetsRadioButton.UseVisualStyleBackColor = true;
            this.selectedAssetsRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            this.selectedAssetsRadioButton.Tag = PurgeAuditHistoryScope.SelectedAssets;

            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(0, 0);
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
            this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
            this.dialogButtonBar.MetadataIds.Add(descriptionLabelMetadata);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(100, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(100, 45);
            this.dialogButtonBar.TabIndex = 6;
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();

            // 
            // PurgeAuditHistoryDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(530, 245);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormMetadataId = 9203;
            this.HelpContextId = 1199;
            this.MetadataIds.Add(helpButtonMetadata);
            this.MetadataIds.Add(cancelButtonMetadata);
            this.MetadataIds.Add(acceptButtonMetadata);
            this.MetadataIds.Add(commandLayoutMetadata);
            this.MetadataIds.Add(descriptionLabelMetadata);
            this.MetadataIds.Add(purgeHistoryScopeGroupBoxMetadata);
            this.MetadataIds.Add(allAssestInInventoryRadioButtonMetadata);
            this.MetadataIds.Add(allAssestInGridViewRadioButtonMetadata);
            this.MetadataIds.Add(selectedAssetsRadioButtonMetadata);
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Name = "PurgeAuditHistoryDialog";
            this.Text = "PurgeAuditHistoryDialog";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.purgeHistoryScopeGroupBox.ResumeLayout(false);
            this.purgeHistoryScopeGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Methods
    }
}
