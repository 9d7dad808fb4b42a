/*
 * Shows a small modal dialog in which the user types one name, which callers read back through
 * AssetName. The accept button is enabled only while the text box holds text, and this is
 * rechecked on every text change. Accepting closes the dialog with OK only when IsFormValid
 * passes; otherwise DialogResult is reset to None so the dialog stays open. The help button opens
 * the dialog's help.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Allows user to enter the identifier of a new entry.
    /// </summary>
    public class NewAssetByIdentifierDialog : BrariVanDialog
    {
        #region Initialization & disposing
        public NewAssetByIdentifierDialog()
        {
            InitializeComponent();
            // Runs once before the handler is attached, so the empty box starts with accept
            // disabled; the handler then keeps it in step.
            EnableControls();
            assetNameTextBox.TextBox.TextChanged += TextBox_TextChanged;
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void EnableControls()
        {
            // Only empty text disables accept, so whitespace such as " " still enables it.
            dialogButtonBar.AcceptButton.Enabled = !string.IsNullOrEmpty(this.assetNameTextBox.Text);
        }

        /// <summary>
        /// Gets or sets the identifier of the asset that the user has inputted.
        /// </summary>
        public string AssetName
        {
            get { return this.assetNameTextBox.Text; }
            set { this.assetNameTextBox.Text = value; }
        }

        // IDisposable
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this branch is
            // skipped.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Visual Designer
        private System.ComponentModel.IContainer components;
        private DialogButtonBar dialogButtonBar;
        private BrariVanLabeledTextBox assetNameTextBox;
        private BrariVanLabel descriptionLabel;

        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataLeaf dialogButtonBar_helpButton_Metadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf dialogButtonBar_cancelButton_Metadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf dialogButtonBar_acceptButton_Metadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf descriptionLabel_Metadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf assetNameTextBox_Metadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer dialogButtonBar_Metadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();

            this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.assetNameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();            
            this.SuspendLayout();
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.descriptionLabel.IsRequired = false;
            this.descriptionLabel.Location = new System.Drawing.Point(10, 10);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(300, 42);
            this.descriptionLabel.TabIndex = 3;
            this.descriptionLabel.Text = "Enter the name of the user you wish to add to the selected company.";
            // 
            // assetNameTextBox
            // 
            this.assetNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.assetNameTextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.assetNameTextBox.Caption = "User:";
            this.assetNameTextBox.CausesDirty = false;
            this.assetNameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.assetNameTextBox.FormKey = null;
            this.assetNameTextBox.HasPaddingForErrorIcon = true;
            this.assetNameTextBox.Location = new System.Drawing.Point(10, 58);
            this.assetNameTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.assetNameTextBox.Name = "assetNameTextBox";
            this.assetNameTextBox.Size = new System.Drawing.Size(300, 35);
            this.assetNameTextBox.TabIndex = 0;
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 113);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            dialogButtonBar_helpButton_Metadata.ComponentName = "helpButton";
            dialogButtonBar_helpButton_Metadata.Id = 6355;
            dialogButtonBar_cancelButton_Metadata.ComponentName = "cancelButton";
            dialogButtonBar_cancelButton_Metadata.Id = 6356;
            dialogButtonBar_acceptButton_Metadata.ComponentName = "acceptButton";
            dialogButtonBar_acceptButton_Metadata.Id = 6357;
            this.dialogButtonBar.MetadataIds.Add(dialogButtonBar_helpButton_Metadata);
            this.dialogButtonBar.MetadataIds.Add(dialogButtonBar_cancelButton_Metadata);
            this.dialogButtonBar.MetadataIds.Add(dialogButtonBar_acceptButton_Metadata);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.TabIndex = 2;
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // NewAssetByIdentifierDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = true;
            this.ClientSize = new System.Drawing.Size(320, 146);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.assetNameTextBox);
            this.Controls.Add(this.dialogButtonBar);
            this.EnableMetadataPanel = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpContextId = -1;
            descriptionLabel_Metadata.ComponentName = "descriptionLabel";
            descriptionLabel_Metadata.Id = -1;
            descriptionLabel_Metadata.ThisComponent = this.descriptionLabel;
            assetNameTextBox_Metadata.ComponentName = "BrariVanLabeledTextBox";
            assetNameTextBox_Metadata.Id = -1;
            assetNameTextBox_Metadata.ThisComponent = this.assetNameTextBox;
            dialogButtonBar_Metadata.ComponentName = "DialogButtonBar";
            dialogButtonBar_Metadata.MetadataIds.Add(dialogButtonBar_helpButton_Metadata);
            dialogButtonBar_Metadata.MetadataIds.Add(dialogButtonBar_cancelButton_Metadata);
            dialogButtonBar_Metadata.MetadataIds.Add(dialogButtonBar_acceptButton_Metadata);
            dialogButtonBar_Metadata.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(descriptionLabel_Metadata);
            this.MetadataIds.Add(assetNameTextBox_Metadata);
            this.MetadataIds.Add(dialogButtonBar_Metadata);
            this.Name = "NewAssetByIdentifierDialog";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "New User";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
        	this.Help();
        }

        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
        	// Setting None cancels the close, so the user can correct the input instead of the
        	// dialog returning.
        	if(IsFormValid())
        		this.DialogResult = DialogResult.OK;
        	else
        		this.DialogResult = DialogResult.None;
        }
    }
}
