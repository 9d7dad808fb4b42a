using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public partial class IPAddressDialog : BrariVanDialog
    {
        #region Private Fields

        private const int _ipInvalidIpValidationMessageMetaDataID = 3152; //3152 @ipInvalidIp-ValidationMessageMetaDataID

        private string _ipAddressValues;

        #endregion //Private Fields

        #region Public Properties

        /// <summary>
        /// Returns the set of IP address values in the dialog.
        /// 
        /// IP address values:
        /// A single IP address or a range of IP adresses in the form of:
        ///     “203.0.113.11”
        ///     or
        ///     “203.0.113.11-203.0.113.78“  
        /// </summary>
        public string IPAddressValues {
            get {
                if (this.SpecificIPAddressLabeledIPAddressControl.IsIPAddressValid)
                {
                    // This is a single IP address, examples:
                    // "203.0.113.11"
                    _ipAddressValues = this.SpecificIPAddressLabeledIPAddressControl.Text.Trim();
                }
                else if (this.StartingIPAddressLabeledIPAddressControl.IsIPAddressValid
                    && this.EndingIPAddressLabeledIPAddressControl.IsIPAddressValid) {
                    // This is a range of IP Addresses, example:
                    // "203.0.113.11-203.0.113.78"
                    _ipAddressValues = this.StartingIPAddressLabeledIPAddressControl.Text.Trim() 
                        + "-" + this.EndingIPAddressLabeledIPAddressControl.Text.Trim();
                }

                return _ipAddressValues;
            }
        }

        #endregion //Public Properties

        public IPAddressDialog()
        {
            InitializeComponent();
        }

        private void CancelBrariVanButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void OkBrariVanButton_Click(object sender, System.EventArgs e)
        {
            if (this.SpecificIPAddressLabeledIPAddressControl.IsIPAddressValid
                    || (this.StartingIPAddressLabeledIPAddressControl.IsIPAddressValid && this.EndingIPAddressLabeledIPAddressControl.IsIPAddressValid)) {
                // If the Specific IP Address control contains a valid IP address, we can skip checks of other controls.
                // Else if both range IP Address controls contain a valid IP address, we will do additional check of whether the value of
                // EndingIPAddressLabeledIPAddressControl is greater than StartingIPAddressLabeledIPAddressControl.
                if (!this.SpecificIPAddressLabeledIPAddressControl.IsIPAddressValid
                     && this.StartingIPAddressLabeledIPAddressControl.IsIPAddressValid && this.EndingIPAddressLabeledIPAddressControl.IsIPAddressValid
                     && this.StartingIPAddressLabeledIPAddressControl.Compare(this.EndingIPAddressLabeledIPAddressControl.IPAddressControl) <= 0) {
                    // Both range IP Address controls contain a valid IP address, but ending IP address is not greater than starting IP Address
                    Framework.AOM.TDE.ShowDialog("Ending IP Address should be greater than the Starting IP Address", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    this.EndingIPAddressLabeledIPAddressControl.Focus();
                    return;
                }

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                // None of the IP Address controls contains a valid IP Address or a valid range.
                Framework.AOM.TDE.ShowDialog(InventoryAddIn.Instance.Localizer.GetLocalizedString(IPAddressDialog._ipInvalidIpValidationMessageMetaDataID), "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel BaseTableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel _contextDescBrariVanLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanButton _okBrariVanButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton _cancelBrariVanButton;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer IPAddressTableLayoutOrganizer;
        private System.Windows.Forms.FlowLayoutPanel ButtonFlowLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel _orDescBrariVanLabel;
        private BrariVan.Application.Framework.WinForms.LabeledIPAddressControl SpecificIPAddressLabeledIPAddressControl;
        private BrariVan.Application.Framework.WinForms.LabeledIPAddressControl StartingIPAddressLabeledIPAddressControl;
        private BrariVan.Application.Framework.WinForms.LabeledIPAddressControl EndingIPAddressLabeledIPAddressControl;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf brariVanMetadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf brariVanMetadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf brariVanMetadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf brariVanMetadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf brariVanMetadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf brariVanMetadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf brariVanMetadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._contextDescBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._orDescBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._cancelBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this._okBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.SpecificIPAddressLabeledIPAddressControl = new BrariVan.Application.Framework.WinForms.LabeledIPAddressControl();
            this.StartingIPAddressLabeledIPAddressControl = new BrariVan.Application.Framework.WinForms.LabeledIPAddressControl();
            this.EndingIPAddressLabeledIPAddressControl = new BrariVan.Application.Framework.WinForms.LabeledIPAddressControl();
            this.BaseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.IPAddressTableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.BaseTableLayoutPanel.SuspendLayout();
            this.ButtonFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // _contextDescBrariVanLabel
            // 
            this._contextDescBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._contextDescBrariVanLabel.AutoSize = true;
            this.BaseTableLayoutPanel.SetColumnSpan(this._contextDescBrariVanLabel, 2);
            this._contextDescBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._contextDescBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._contextDescBrariVanLabel.Name = "_contextDescBrariVanLabel";
            this._contextDescBrariVanLabel.Size = new System.Drawing.Size(354, 26);
            this._contextDescBrariVanLabel.TabIndex = 1;
            this._contextDescBrariVanLabel.Text = "Specify an IP Address or a range of IP Addresses to add to the list used during Network Scans" +
                " for new Assets";
            //
            // _orDescBrariVanLabel
            // 
            this._orDescBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._orDescBrariVanLabel.AutoSize = true;
            this._orDescBrariVanLabel.Location = new System.Drawing.Point(0, 81);
            this._orDescBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._orDescBrariVanLabel.Name = "_orDescBrariVanLabel";
            this._orDescBrariVanLabel.Size = new System.Drawing.Size(177, 13);
            this._orDescBrariVanLabel.TabIndex = 3;
            this._orDescBrariVanLabel.Text = "Or";
            this._orDescBrariVanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // _cancelBrariVanButton
            // 
            this._cancelBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cancelBrariVanButton.Location = new System.Drawing.Point(102, 20);
            this._cancelBrariVanButton.Margin = new System.Windows.Forms.Padding(10, 20, 0, 0);
            this._cancelBrariVanButton.Name = "_cancelBrariVanButton";
            this._cancelBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._cancelBrariVanButton.TabIndex = 7;
            this._cancelBrariVanButton.Text = "Cancel";
            this._cancelBrariVanButton.UseVisualStyleBackColor = true;
            this._cancelBrariVanButton.Click += new System.EventHandler(this.CancelBrariVanButton_Click);
            //
            // _okBrariVanButton
            // 
            this._okBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._okBrariVanButton.Location = new System.Drawing.Point(17, 20);
            this._okBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this._okBrariVanButton.Name = "_okBrariVanButton";
            this._okBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._okBrariVanButton.TabIndex = 6;
            this._okBrariVanButton.Text = "OK";
            this._okBrariVanButton.UseVisualStyleBackColor = true;
            this._okBrariVanButton.Click += new System.EventHandler(this.OkBrariVanButton_Click);
            //
            // SpecificIPAddressLabeledIPAddressControl
            // 
            this.SpecificIPAddressLabeledIPAddressControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SpecificIPAddressLabeledIPAddressControl.AutoSize = true;
            this.SpecificIPAddressLabeledIPAddressControl.Caption = "Specific IP Address";
            this.SpecificIPAddressLabeledIPAddressControl.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.SpecificIPAddressLabeledIPAddressControl.FormKey = null;
            this.SpecificIPAddressLabeledIPAddressControl.HasPaddingForErrorIcon = true;
            this.SpecificIPAddressLabeledIPAddressControl.Location = new System.Drawing.Point(0, 36);
            this.SpecificIPAddressLabeledIPAddressControl.Margin = new System.Windows.Forms.Padding(0, 10, 15, 0);
            this.SpecificIPAddressLabeledIPAddressControl.Name = "SpecificIPAddressLabeledIPAddressControl";
            this.SpecificIPAddressLabeledIPAddressControl.Size = new System.Drawing.Size(162, 35);
            this.SpecificIPAddressLabeledIPAddressControl.TabIndex = 2;
            this.SpecificIPAddressLabeledIPAddressControl.Text = "...";
            // 
            // StartingIPAddressLabeledIPAddressControl
            // 
            this.StartingIPAddressLabeledIPAddressControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.StartingIPAddressLabeledIPAddressControl.AutoSize = true;
            this.StartingIPAddressLabeledIPAddressControl.Caption = "Starting IP Address Range";
            this.StartingIPAddressLabeledIPAddressControl.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.StartingIPAddressLabeledIPAddressControl.FormKey = null;
            this.StartingIPAddressLabeledIPAddressControl.HasPaddingForErrorIcon = true;
            this.StartingIPAddressLabeledIPAddressControl.Location = new System.Drawing.Point(0, 104);
            this.StartingIPAddressLabeledIPAddressControl.Margin = new System.Windows.Forms.Padding(0, 10, 15, 0);
            this.StartingIPAddressLabeledIPAddressControl.Name = "StartingIPAddressLabeledIPAddressControl";
            this.StartingIPAddressLabeledIPAddressControl.Size = new System.Drawing.Size(162, 35);
            this.StartingIPAddressLabeledIPAddressControl.TabIndex = 4;
            this.StartingIPAddressLabeledIPAddressControl.Text = "...";
            // 
            // EndingIPAddressLabeledIPAddressControl
            // 
            this.EndingIPAddressLabeledIPAddressControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.EndingIPAddressLabeledIPAddressControl.AutoSize = true;
            this.EndingIPAddressLabeledIPAddressControl.Caption = "Ending IP Address Range";
            this.EndingIPAddressLabeledIPAddressControl.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.EndingIPAddressLabeledIPAddressControl.FormKey = null;
            this.EndingIPAddressLabeledIPAddressControl.HasPaddingForErrorIcon = true;
            this.EndingIPAddressLabeledIPAddressControl.Location = new System.Drawing.Point(192, 104);
            this.EndingIPAddressLabeledIPAddressControl.Margin = new System.Windows.Forms.Padding(15, 10, 0, 0);
            this.EndingIPAddressLabeledIPAddressControl.Name = "EndingIPAddressLabeledIPAddressControl";
            this.EndingIPAddressLabeledIPAddressControl.Size = new System.Drawing.Size(162, 35);
            this.EndingIPAddressLabeledIPAddressControl.TabIndex = 5;
            this.EndingIPAddressLabeledIPAddressControl.Text = "...";
            //
            // BaseTableLayoutPanel
            //
            this.BaseTableLayoutPanel.ColumnCount = 2;
            this.BaseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.BaseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.BaseTableLayoutPanel.Controls.Add(this._contextDescBrariVanLabel, 0, 0);
            this.BaseTableLayoutPanel.Controls.Add(this._orDescBrariVanLabel, 0, 2);
            this.BaseTableLayoutPanel.Controls.Add(this.ButtonFlowLayoutPanel, 1, 4);
            this.BaseTableLayoutPanel.Controls.Add(this.SpecificIPAddressLabeledIPAddressControl, 0, 1);
            this.BaseTableLayoutPanel.Controls.Add(this.StartingIPAddressLabeledIPAddressControl, 0, 3);
            this.BaseTableLayoutPanel.Controls.Add(this.EndingIPAddressLabeledIPAddressControl, 1, 3);
            this.BaseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BaseTableLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this.BaseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.BaseTableLayoutPanel.Name = "BaseTableLayoutPanel";
            this.BaseTableLayoutPanel.RowCount = 5;
            this.BaseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.BaseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.BaseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.BaseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.BaseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.BaseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.BaseTableLayoutPanel.Size = new System.Drawing.Size(354, 209);
            this.BaseTableLayoutPanel.TabIndex = 0;
            //
            // ButtonFlowLayoutPanel
            //
            this.ButtonFlowLayoutPanel.Controls.Add(this._cancelBrariVanButton);
            this.ButtonFlowLayoutPanel.Controls.Add(this._okBrariVanButton);
            this.ButtonFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.ButtonFlowLayoutPanel.Location = new System.Drawing.Point(177, 139);
            this.ButtonFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ButtonFlowLayoutPanel.Name = "ButtonFlowLayoutPanel";
            this.ButtonFlowLayoutPanel.Size = new System.Drawing.Size(177, 70);
            this.ButtonFlowLayoutPanel.TabIndex = 7;
            //
            // IPAddressTableLayoutOrganizer
            // 
            this.IPAddressTableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // IPAddressDialog
            //
            this.AcceptButton = this._okBrariVanButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.CancelButton = this._cancelBrariVanButton;
            this.ClientSize = new System.Drawing.Size(374, 229);
            this.Controls.Add(this.BaseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FormMetadataId = 3124;
            brariVanMetadataLeaf1.ComponentName = "_contextDescBrariVanLabel";
            brariVanMetadataLeaf1.Id = 3125;
            brariVanMetadataLeaf1.ThisComponent = this._contextDescBrariVanLabel;
            brariVanMetadataLeaf2.ComponentName = "LabeledIPAddressControl";
            brariVanMetadataLeaf2.Id = 3126;
            brariVanMetadataLeaf2.ThisComponent = this.SpecificIPAddressLabeledIPAddressControl;
            brariVanMetadataLeaf3.ComponentName = "_orDescBrariVanLabel";
            brariVanMetadataLeaf3.Id = 3127;
            brariVanMetadataLeaf3.ThisComponent = this._orDescBrariVanLabel;
            brariVanMetadataLeaf4.ComponentName = "LabeledIPAddressControl";
            brariVanMetadataLeaf4.Id = 3128;
            brariVanMetadataLeaf4.ThisComponent = this.StartingIPAddressLabeledIPAddressControl;
            brariVanMetadataLeaf5.ComponentName = "LabeledIPAddressControl";
            brariVanMetadataLeaf5.Id = 3129;
            brariVanMetadataLeaf5.ThisComponent = this.EndingIPAddressLabeledIPAddressControl;
            brariVanMetadataLeaf6.ComponentName = "_okBrariVanButton";
            brariVanMetadataLeaf6.Id = 3131;
            brariVanMetadataLeaf6.ThisComponent = this._okBrariVanButton;
            brariVanMetadataLeaf7.ComponentName = "_cancelBrariVanButton";
            brariVanMetadataLeaf7.Id = 3132;
            brariVanMetadataLeaf7.ThisComponent = this._cancelBrariVanButton;
            this.MetadataIds.Add(brariVanMetadataLeaf1);
            this.MetadataIds.Add(brariVanMetadataLeaf2);
            this.MetadataIds.Add(brariVanMetadataLeaf3);
            this.MetadataIds.Add(brariVanMetadataLeaf4);
            this.MetadataIds.Add(brariVanMetadataLeaf5);
            this.MetadataIds.Add(brariVanMetadataLeaf6);
            this.MetadataIds.Add(brariVanMetadataLeaf7);
            this.MinimumSize = new System.Drawing.Size(382, 256);
            this.Name = "IPAddressDialog";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "Specify IP Address";
            this.BaseTableLayoutPanel.ResumeLayout(false);
            this.BaseTableLayoutPanel.PerformLayout();
            this.ButtonFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
