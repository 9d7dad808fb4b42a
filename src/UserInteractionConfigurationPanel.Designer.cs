namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    partial class UserInteractionConfigurationPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf titleLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf auditModeComboBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf promptDescriptionLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf assetInfoPromptsComboBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._userInteractionTitleBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._auditModeBrariVanLabeledComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.userInteractionConfigurationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._promptDescriptionBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._assetInfoPromptsBrariVanLabeledComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.userInteractiontableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.UserInteractiontableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.userInteractionConfigurationBindingSource)).BeginInit();
            this.userInteractiontableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _userInteractionTitleBrariVanLabel
            // 
            this._userInteractionTitleBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._userInteractionTitleBrariVanLabel.AutoSize = true;
            this._userInteractionTitleBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._userInteractionTitleBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._userInteractionTitleBrariVanLabel.Name = "_userInteractionTitleBrariVanLabel";
            this._userInteractionTitleBrariVanLabel.Size = new System.Drawing.Size(488, 26);
            this._userInteractionTitleBrariVanLabel.TabIndex = 0;
            this._userInteractionTitleBrariVanLabel.Text = "The audit process can interact with the user in several different ways. Select the mode which best suites your organization's needs.";
            // 
            // _auditModeBrariVanLabeledComboBox
            // 
            this._auditModeBrariVanLabeledComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._auditModeBrariVanLabeledComboBox.AutoSize = true;
            this._auditModeBrariVanLabeledComboBox.Caption = "Audit Mode";
            this._auditModeBrariVanLabeledComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.userInteractionConfigurationBindingSource, "SelectedAuditMode", true));
            this._auditModeBrariVanLabeledComboBox.DataSource = null;
            this._auditModeBrariVanLabeledComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._auditModeBrariVanLabeledComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._auditModeBrariVanLabeledComboBox.FormKey = null;
            this._auditModeBrariVanLabeledComboBox.HasPaddingForErrorIcon = true;
            this._auditModeBrariVanLabeledComboBox.Location = new System.Drawing.Point(0, 36);
            this._auditModeBrariVanLabeledComboBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._auditModeBrariVanLabeledComboBox.Name = "_auditModeBrariVanLabeledComboBox";
            this._auditModeBrariVanLabeledComboBox.Size = new System.Drawing.Size(488, 36);
            this._auditModeBrariVanLabeledComboBox.TabIndex = 1;
            // 
            // userInteractionConfigurationBindingSource
            // 
            this.userInteractionConfigurationBindingSource.DataSource = typeof(BrariVan.Business.Inventory.UserInteractionConfiguration);
            // 
            // _promptDescriptionBrariVanLabel
            // 
            this._promptDescriptionBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._promptDescriptionBrariVanLabel.AutoSize = true;
            this._promptDescriptionBrariVanLabel.Location = new System.Drawing.Point(0, 82);
            this._promptDescriptionBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._promptDescriptionBrariVanLabel.Name = "_promptDescriptionBrariVanLabel";
            this._promptDescriptionBrariVanLabel.Size = new System.Drawing.Size(488, 26);
            this._promptDescriptionBrariVanLabel.TabIndex = 2;
            this._promptDescriptionBrariVanLabel.Text = "The Audit process can prompt to collect basic information about the workstation. Select the method in which the user should be prompted.";
            // 
            // _assetInfoPromptsBrariVanLabeledComboBox
            // 
            this._assetInfoPromptsBrariVanLabeledComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._assetInfoPromptsBrariVanLabeledComboBox.AutoSize = true;
            this._assetInfoPromptsBrariVanLabeledComboBox.Caption = "Prompt for Asset Information";
            this._assetInfoPromptsBrariVanLabeledComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.userInteractionConfigurationBindingSource, "SelectedAssetInfoPrompt", true));
            this._assetInfoPromptsBrariVanLabeledComboBox.DataSource = null;
            this._assetInfoPromptsBrariVanLabeledComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._assetInfoPromptsBrariVanLabeledComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._assetInfoPromptsBrariVanLabeledComboBox.FormKey = null;
            this._assetInfoPromptsBrariVanLabeledComboBox.HasPaddingForErrorIcon = true;
            this._assetInfoPromptsBrariVanLabeledComboBox.Location = new System.Drawing.Point(0, 118);
            this._assetInfoPromptsBrariVanLabeledComboBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._assetInfoPromptsBrariVanLabeledComboBox.Name = "_assetInfoPromptsBrariVanLabeledComboBox";
            this._assetInfoPromptsBrariVanLabeledComboBox.Size = new System.Drawing.Size(488, 36);
            this._assetInfoPromptsBrariVanLabeledComboBox.TabIndex = 3;
            // 
            // userInteractiontableLayoutPanel
            // 
            this.userInteractiontableLayoutPanel.ColumnCount = 1;
            this.userInteractiontableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.userInteractiontableLayoutPanel.Controls.Add(this._userInteractionTitleBrariVanLabel, 0, 0);
            this.userInteractiontableLayoutPanel.Controls.Add(this._auditModeBrariVanLabeledComboBox, 0, 1);
            this.userInteractiontableLayoutPanel.Controls.Add(this._promptDescriptionBrariVanLabel, 0, 2);
            this.userInteractiontableLayoutPanel.Controls.Add(this._assetInfoPromptsBrariVanLabeledComboBox, 0, 3);
            this.userInteractiontableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userInteractiontableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.userInteractiontableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.userInteractiontableLayoutPanel.Name = "userInteractiontableLayoutPanel";
            this.userInteractiontableLayoutPanel.RowCount = 4;
            this.userInteractiontableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.userInteractiontableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.userInteractiontableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.userInteractiontableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.userInteractiontableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.userInteractiontableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.userInteractiontableLayoutPanel.Size = new System.Drawing.Size(488, 157);
            this.userInteractiontableLayoutPanel.TabIndex = 0;
            // 
            // UserInteractiontableLayoutOrganizer
            // 
            this.UserInteractiontableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // UserInteractionConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.userInteractiontableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            titleLabelMetadata.ComponentName = "_userInteractionTitleBrariVanLabel";
            titleLabelMetadata.Id = 1533;
            titleLabelMetadata.ThisComponent = this._userInteractionTitleBrariVanLabel;
            auditModeComboBoxMetadata.ComponentName = "BrariVanLabeledComboBox";
            auditModeComboBoxMetadata.Id = 1534;
            auditModeComboBoxMetadata.ThisComponent = this._auditModeBrariVanLabeledComboBox;
            promptDescriptionLabelMetadata.ComponentName = "_promptDescriptionBrariVanLabel";
            promptDescriptionLabelMetadata.Id = 1535;
            promptDescriptionLabelMetadata.ThisComponent = this._promptDescriptionBrariVanLabel;
            assetInfoPromptsComboBoxMetadata.ComponentName = "BrariVanLabeledComboBox";
            assetInfoPromptsComboBoxMetadata.Id = 1536;
            assetInfoPromptsComboBoxMetadata.ThisComponent = this._assetInfoPromptsBrariVanLabeledComboBox;
            this.MetadataIds.Add(titleLabelMetadata);
            this.MetadataIds.Add(auditModeComboBoxMetadata);
            this.MetadataIds.Add(promptDescriptionLabelMetadata);
            this.MetadataIds.Add(assetInfoPromptsComboBoxMetadata);
            this.Name = "UserInteractionConfigurationPanel";
            this.Size = new System.Drawing.Size(488, 157);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.userInteractionConfigurationBindingSource)).EndInit();
            this.userInteractiontableLayoutPanel.ResumeLayout(false);
            this.userInteractiontableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel userInteractiontableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel _userInteractionTitleBrariVanLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel _promptDescriptionBrariVanLabel;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer UserInteractiontableLayoutOrganizer;
        private System.Windows.Forms.BindingSource userInteractionConfigurationBindingSource;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox _assetInfoPromptsBrariVanLabeledComboBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox _auditModeBrariVanLabeledComboBox;
    }
}
