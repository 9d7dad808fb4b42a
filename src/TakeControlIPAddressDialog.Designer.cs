namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	partial class TakeControlIPAddressDialog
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			BrariVan.Application.Framework.WinForms.MetadataLeaf helpButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf cancelButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf acceptButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf ipAddressTextBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf descriptionLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataContainer dialogButtonBarMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			this.ipAddressTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ipAddressTextBox
			// 
			this.ipAddressTextBox.Caption = "Enter the IP address to assign to this asset:";
			this.ipAddressTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ipAddressTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.ipAddressTextBox.FormKey = null;
			this.ipAddressTextBox.HasPaddingForErrorIcon = true;
			this.ipAddressTextBox.Location = new System.Drawing.Point(0, 57);
			this.ipAddressTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.ipAddressTextBox.Name = "ipAddressTextBox";
			this.ipAddressTextBox.Size = new System.Drawing.Size(327, 35);
			this.ipAddressTextBox.TabIndex = 1;
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
			this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(322, 26);
			this.descriptionLabel.TabIndex = 0;
			this.descriptionLabel.Text = "An asset must have an IP address assigned before a remote control session can be established.";
			// 
			// dialogButtonBar
			// 
			this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
			this.dialogButtonBar.AutoSize = true;
			this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
			this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dialogButtonBar.FormDefaultButtons = true;
			this.dialogButtonBar.Location = new System.Drawing.Point(10, 102);
			this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
			helpButtonMetadata.ComponentName = "helpButton";
			helpButtonMetadata.Id = 4689;
			cancelButtonMetadata.ComponentName = "cancelButton";
			cancelButtonMetadata.Id = 4691;
			acceptButtonMetadata.ComponentName = "acceptButton";
			acceptButtonMetadata.Id = 4690;
			this.dialogButtonBar.MetadataIds.Add(helpButtonMetadata);
			this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
			this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
			this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
			this.dialogButtonBar.Name = "dialogButtonBar";
			this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
			this.dialogButtonBar.Size = new System.Drawing.Size(327, 43);
			this.dialogButtonBar.TabIndex = 1;
			this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.cancelButton_Click);
			this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.acceptButton_Click);
			this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
			this.dialogButtonBar.ConsolidateMetadataIds();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.ipAddressTextBox, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(327, 92);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// tableLayoutOrganizer1
			// 
			this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
			// 
			// TakeControlIPAddressDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(342, 155);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.dialogButtonBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.FormMetadataId = 4686;
			ipAddressTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
			ipAddressTextBoxMetadata.Id = 4688;
			ipAddressTextBoxMetadata.ThisComponent = this.ipAddressTextBox;
			descriptionLabelMetadata.ComponentName = "descriptionLabel";
			descriptionLabelMetadata.Id = 4687;
			descriptionLabelMetadata.ThisComponent = this.descriptionLabel;
			dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
			dialogButtonBarMetadata.MetadataIds.Add(helpButtonMetadata);
			dialogButtonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
			dialogButtonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
			dialogButtonBarMetadata.ThisComponent = this.dialogButtonBar;
			this.MetadataIds.Add(ipAddressTextBoxMetadata);
			this.MetadataIds.Add(descriptionLabelMetadata);
			this.MetadataIds.Add(dialogButtonBarMetadata);
			this.MinimumSize = new System.Drawing.Size(340, 180);
			this.Name = "TakeControlIPAddressDialog";
			this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
			this.Text = "IP Address Required";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox ipAddressTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabel descriptionLabel;
		private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar;
		private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
	}
}
