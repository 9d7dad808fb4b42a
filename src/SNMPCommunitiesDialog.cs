/*
 * Shows a modal dialog for entering one SNMP community name, which the caller reads from
 * SNMPControlValue after the dialog closes. OK starts disabled and is re-enabled by the
 * TextChanged handler only while the trimmed text is non-empty. "Use Default" fills the box from
 * the inventory SNMP community name configuration, using TDE.Credentials. OK and Cancel each set
 * DialogResult and close the form. Cancel is also the form's CancelButton and OK its AcceptButton,
 * so Esc and Enter reach the same handlers.
 */
using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Dialog for adding SNMP Communities that should be added to the list during Network Scans.
    /// </summary>
    public class SNMPCommunitiesDialog : BrariVanDialog
    {
        #region Initilaization & disposing
        /// <summary>
        /// Constructor for the Dialog.
        /// </summary>
        public SNMPCommunitiesDialog()
        {
            // The TextChanged handler only runs on later edits, so the initially empty state has
            // to be applied here after the controls exist.
            InitializeComponent();
            // Disable the OK button by default, as there is nothing in the textbox initially
            _okBrariVanButton.Enabled = false;
            // Event handler for when text changes in the text box.
            _communityNameBrariVanLabeledTextBox.TextBox.TextChanged += new EventHandler(this.CommunityNameBrariVanLabeledTextBox_TextChanged);
        }

        // IDisposable
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Visual Designer
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel SNMPTableLayoutPanel;
        private BrariVanLabel _contextDescBrariVanLabel;
        private BrariVanLabeledTextBox _communityNameBrariVanLabeledTextBox;
        private BrariVanButton _useDefaultBrariVanButton;
        private BrariVanButton _okBrariVanButton;
        private BrariVanButton _cancelBrariVanButton;
        private TableLayoutOrganizer SNMPTableLayoutOrganizer;
        private FlowLayoutPanel buttonsFlowLayoutPanel;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _contextDescBrariVanLabel_MetaData = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _communityNameBrariVanLabeledTextBox_MetaData = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _useDefaultBrariVanButton_MetaData = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _cancelBrariVanButton_MetaData = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf _okBrariVanButton_MetaData = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._contextDescBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._communityNameBrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this._useDefaultBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this._cancelBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this._okBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.SNMPTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SNMPTableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.SNMPTableLayoutPanel.SuspendLayout();
            this.buttonsFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _contextDescBrariVanLabel
            // 
            this._contextDescBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._contextDescBrariVanLabel.AutoSize = true;
            this._contextDescBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._contextDescBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._contextDescBrariVanLabel.Name = "_contextDescBrariVanLabel";
            this._contextDescBrariVanLabel.Size = new System.Drawing.Size(341, 26);
            this._contextDescBrariVanLabel.TabIndex = 0;
            this._contextDescBrariVanLabel.Text = "Specify the name of the SNMP Community to add to the list used during Network Scan" +
                "s for new Assets";
            // 
            // _communityNameBrariVanLabeledTextBox
            // 
            this._communityNameBrariVanLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._communityNameBrariVanLabeledTextBox.AutoSize = true;
            this._communityNameBrariVanLabeledTextBox.Caption = "Community Name";
            this._communityNameBrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._communityNameBrariVanLabeledTextBox.FormKey = null;
            this._communityNameBrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._communityNameBrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 36);
            this._communityNameBrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._communityNameBrariVanLabeledTextBox.Name = "_communityNameBrariVanLabeledTextBox";
            this._communityNameBrariVanLabeledTextBox.Size = new System.Drawing.Size(341, 35);
            this._communityNameBrariVanLabeledTextBox.TabIndex = 1;
            // 
            // _useDefaultBrariVanButton
            // 
            this._useDefaultBrariVanButton.AutoSize = true;
            this._useDefaultBrariVanButton.Location = new System.Drawing.Point(0, 81);
            this._useDefaultBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._useDefaultBrariVanButton.Name = "_useDefaultBrariVanButton";
            this._useDefaultBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._useDefaultBrariVanButton.TabIndex = 2;
            this._useDefaultBrariVanButton.Text = "Use Default";
            this._useDefaultBrariVanButton.UseVisualStyleBackColor = true;
            this._useDefaultBrariVanButton.Click += new System.EventHandler(this.UseDefaultBrariVanButton_Click);
            // 
            // _cancelBrariVanButton
            // 
            this._cancelBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._cancelBrariVanButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelBrariVanButton.Location = new System.Drawing.Point(266, 10);
            this._cancelBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._cancelBrariVanButton.Name = "_cancelBrariVanButton";
            this._cancelBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._cancelBrariVanButton.TabIndex = 4;
            this._cancelBrariVanButton.Text = "Cancel";
            this._cancelBrariVanButton.UseVisualStyleBackColor = true;
            this._cancelBrariVanButton.Click += new System.EventHandler(this.CancelBrariVanButton_Click);
            // 
            // _okBrariVanButton
            // 
            this._okBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._okBrariVanButton.Location = new System.Drawing.Point(181, 10);
            this._okBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 10, 10, 0);
            this._okBrariVanButton.Name = "_okBrariVanButton";
            this._okBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._okBrariVanButton.TabIndex = 3;
            this._okBrariVanButton.Text = "OK";
            this._okBrariVanButton.UseVisualStyleBackColor = true;
            this._okBrariVanButton.Click += new System.EventHandler(this.OKBrariVanButton_Click);
            // 
            // SNMPTableLayoutPanel
            // 
            this.SNMPTableLayoutPanel.ColumnCount = 1;
            this.SNMPTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.SNMPTableLayoutPanel.Controls.Add(this._contextDescBrariVanLabel, 0, 0);
            this.SNMPTableLayoutPanel.Controls.Add(this._communityNameBrariVanLabeledTextBox, 0, 1);
            this.SNMPTableLayoutPanel.Controls.Add(this._useDefaultBrariVanButton, 0, 2);
            this.SNMPTableLayoutPanel.Controls.Add(this.buttonsFlowLayoutPanel, 0, 3);
            this.SNMPTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SNMPTableLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this.SNMPTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.SNMPTableLayoutPanel.Name = "SNMPTableLayoutPanel";
            this.SNMPTableLayoutPanel.RowCount = 4;
            this.SNMPTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.SNMPTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.SNMPTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.SNMPTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.SNMPTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.SNMPTableLayoutPanel.Size = new System.Drawing.Size(341, 163);
            this.SNMPTableLayoutPanel.TabIndex = 0;
            // 
            // buttonsFlowLayoutPanel
            // 
            this.buttonsFlowLayoutPanel.Controls.Add(this._cancelBrariVanButton);
            this.buttonsFlowLayoutPanel.Controls.Add(this._okBrariVanButton);
            this.buttonsFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonsFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.buttonsFlowLayoutPanel.Location = new System.Drawing.Point(0, 104);
            this.buttonsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonsFlowLayoutPanel.Name = "buttonsFlowLayoutPanel";
            this.buttonsFlowLayoutPanel.Size = new System.Drawing.Size(341, 59);
            this.buttonsFlowLayoutPanel.TabIndex = 5;
            // 
            // SNMPTableLayoutOrganizer
            // 
            this.SNMPTableLayoutOrganizer.IsSettingTabIndexes = true;            
            // 
            // SNMPCommunitiesDialog
            // 
            this.AcceptButton = this._okBrariVanButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.CancelButton = this._cancelBrariVanButton;
            this.ClientSize = new System.Drawing.Size(361, 183);
            this.Controls.Add(this.SNMPTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FormMetadataId = 3133;
            _contextDescBrariVanLabel_MetaData.ComponentName = "_contextDescBrariVanLabel";
            _contextDescBrariVanLabel_MetaData.Id = 3134;
            _contextDescBrariVanLabel_MetaData.ThisComponent = this._contextDescBrariVanLabel;
            _communityNameBrariVanLabeledTextBox_MetaData.ComponentName = "BrariVanLabeledTextBox";
            _communityNameBrariVanLabeledTextBox_MetaData.Id = 3135;
            _communityNameBrariVanLabeledTextBox_MetaData.ThisComponent = this._communityNameBrariVanLabeledTextBox;
            _useDefaultBrariVanButton_MetaData.ComponentName = "_useDefaultBrariVanButton";
            _useDefaultBrariVanButton_MetaData.Id = 3136;
            _useDefaultBrariVanButton_MetaData.ThisComponent = this._useDefaultBrariVanButton;
            _cancelBrariVanButton_MetaData.ComponentName = "_cancelBrariVanButton";
            _cancelBrariVanButton_MetaData.Id = 3139;
            _cancelBrariVanButton_MetaData.ThisComponent = this._cancelBrariVanButton;
            _okBrariVanButton_MetaData.ComponentName = "_okBrariVanButton";
            _okBrariVanButton_MetaData.Id = 3138;
            _okBrariVanButton_MetaData.ThisComponent = this._okBrariVanButton;
            this.MetadataIds.Add(_contextDescBrariVanLabel_MetaData);
            this.MetadataIds.Add(_communityNameBrariVanLabeledTextBox_MetaData);
            this.MetadataIds.Add(_useDefaultBrariVanButton_MetaData);
            this.MetadataIds.Add(_cancelBrariVanButton_MetaData);
            this.MetadataIds.Add(_okBrariVanButton_MetaData);
            this.MinimumSize = new System.Drawing.Size(367, 208);
            this.Name = "SNMPCommunitiesDialog";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "Specify SNMP Communities";
            this.SNMPTableLayoutPanel.ResumeLayout(false);
            this.SNMPTableLayoutPanel.PerformLayout();
            this.buttonsFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion        

        #region Event handling
        /// <summary>
        /// Sets the dialog result to close the dialog as cancelled without the intended data.
        /// </summary>
        private void CancelBrariVanButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Assigns the SNMP community name to the default value from the SNMP community name configuration.
        /// </summary>
        private void UseDefaultBrariVanButton_Click(object sender, EventArgs e)
        {
            // The configuration is fetched again on every click rather than cached, so the button
            // always shows the currently stored default.
            SnmpCommunityNameConfiguration snmpCommunityNameConfiguration = BrariVan.Business.Inventory.Inventory.ConfigurationManager.GetSnmpCommunityNameConfiguration(TDE.Credentials);
            _communityNameBrariVanLabeledTextBox.Text = snmpCommunityNameConfiguration.SnmpDefaultValue;
        }

        /// <summary>
        /// Sets the dialog result to close the dialog as OK with the intended data.
        /// </summary>
        private void OKBrariVanButton_Click(object sender, EventArgs e)
        {
            // No further check happens here; the disabled state set by the TextChanged handler is
            // the only thing that keeps an empty name from returning OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Enables the OK button if there is something in the textbox, and disables it otherwise.
        /// </summary>
        private void CommunityNameBrariVanLabeledTextBox_TextChanged(object sender, EventArgs e)
        {
            // Trimming means whitespace-only input such as "   " keeps OK disabled, but a name
            // with surrounding spaces, such as " public ", enables it.
            if (_communityNameBrariVanLabeledTextBox.Text.Trim().Length > 0)
                _okBrariVanButton.Enabled = true;
            else
                _okBrariVanButton.Enabled = false;
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets the setting specifying the name of the SNMP Community to be added to the list of communities used by the Network Scanner.
        /// </summary>
        public string SNMPControlValue
        {
            // Returns the raw text without trimming, so surrounding spaces reach the caller; it is
            // meant to be read after ShowDialog returns OK.
            get { return _communityNameBrariVanLabeledTextBox.Text; }
        }
        #endregion
    }
}
