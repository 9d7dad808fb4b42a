using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	partial class SetupCredentialsConfigurationPanel
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Component Designer generated code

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
			this._setupCredentialsDescriptionBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this._windowsInstallsBrariVanGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
			this.windowsInstallsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._winUsernameBrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.windowsInstallsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this._winUsernameExampleBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this._winPasswordBrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this._browseBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this._testLoginBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.baseTableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
			this._windowsInstallsBrariVanGroupBox.SuspendLayout();
			this.windowsInstallsTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.windowsInstallsBindingSource)).BeginInit();
			this.baseTableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _setupCredentialsDescriptionBrariVanLabel
			// 
			this._setupCredentialsDescriptionBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._setupCredentialsDescriptionBrariVanLabel.AutoSize = true;
			this._setupCredentialsDescriptionBrariVanLabel.IsRequired = false;
			this._setupCredentialsDescriptionBrariVanLabel.Location = new System.Drawing.Point(0, 0);
			this._setupCredentialsDescriptionBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
			this._setupCredentialsDescriptionBrariVanLabel.Name = "_setupCredentialsDescriptionBrariVanLabel";
			this._setupCredentialsDescriptionBrariVanLabel.Size = new System.Drawing.Size(315, 39);
			this._setupCredentialsDescriptionBrariVanLabel.TabIndex = 0;
			this._setupCredentialsDescriptionBrariVanLabel.Text = "The application requires a set of administrative credentials for use during softw" +
				"are installations. These credentials will be used when installing files, setting" +
				" up services, etc..";
			// 
			// _windowsInstallsBrariVanGroupBox
			// 
			this._windowsInstallsBrariVanGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._windowsInstallsBrariVanGroupBox.Controls.Add(this.windowsInstallsTableLayoutPanel);
			this._windowsInstallsBrariVanGroupBox.Location = new System.Drawing.Point(0, 54);
			this._windowsInstallsBrariVanGroupBox.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
			this._windowsInstallsBrariVanGroupBox.Name = "_windowsInstallsBrariVanGroupBox";
			this._windowsInstallsBrariVanGroupBox.Padding = new System.Windows.Forms.Padding(10);
			this._windowsInstallsBrariVanGroupBox.Size = new System.Drawing.Size(315, 135);
			this._windowsInstallsBrariVanGroupBox.TabIndex = 2;
			this._windowsInstallsBrariVanGroupBox.TabStop = false;
			this._windowsInstallsBrariVanGroupBox.Text = "Administrative Credentials for Windows Installs";
			// 
			// windowsInstallsTableLayoutPanel
			// 
			this.windowsInstallsTableLayoutPanel.ColumnCount = 2;
			this.windowsInstallsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.windowsInstallsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.windowsInstallsTableLayoutPanel.Controls.Add(this._winUsernameBrariVanLabeledTextBox, 0, 0);
			this.windowsInstallsTableLayoutPanel.Controls.Add(this._winUsernameExampleBrariVanLabel, 0, 1);
			this.windowsInstallsTableLayoutPanel.Controls.Add(this._winPasswordBrariVanLabeledTextBox, 0, 2);
			this.windowsInstallsTableLayoutPanel.Controls.Add(this._browseBrariVanButton, 1, 0);
			this.windowsInstallsTableLayoutPanel.Controls.Add(this._testLoginBrariVanButton, 1, 2);
			this.windowsInstallsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.windowsInstallsTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
			this.windowsInstallsTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.windowsInstallsTableLayoutPanel.Name = "windowsInstallsTableLayoutPanel";
			this.windowsInstallsTableLayoutPanel.RowCount = 3;
			this.windowsInstallsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.windowsInstallsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.windowsInstallsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.windowsInstallsTableLayoutPanel.Size = new System.Drawing.Size(295, 102);
			this.windowsInstallsTableLayoutPanel.TabIndex = 0;
			// 
			// _winUsernameBrariVanLabeledTextBox
			// 
			this._winUsernameBrariVanLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._winUsernameBrariVanLabeledTextBox.AutoSize = true;
			this._winUsernameBrariVanLabeledTextBox.Caption = "User name:";
			this._winUsernameBrariVanLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.windowsInstallsBindingSource, "WinUsername", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this._winUsernameBrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this._winUsernameBrariVanLabeledTextBox.FormKey = null;
			this._winUsernameBrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
			this._winUsernameBrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 0);
			this._winUsernameBrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0);
			this._winUsernameBrariVanLabeledTextBox.Name = "_winUsernameBrariVanLabeledTextBox";
			this._winUsernameBrariVanLabeledTextBox.Size = new System.Drawing.Size(190, 35);
			this._winUsernameBrariVanLabeledTextBox.TabIndex = 3;
			// 
			// windowsInstallsBindingSource
			// 
			this.windowsInstallsBindingSource.DataSource = typeof(BrariVan.Business.Inventory.SetupCredentialsConfiguration);
			// 
			// _winUsernameExampleBrariVanLabel
			// 
			this._winUsernameExampleBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._winUsernameExampleBrariVanLabel.AutoSize = true;
			this._winUsernameExampleBrariVanLabel.IsRequired = false;
			this._winUsernameExampleBrariVanLabel.Location = new System.Drawing.Point(0, 37);
			this._winUsernameExampleBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this._winUsernameExampleBrariVanLabel.Name = "_winUsernameExampleBrariVanLabel";
			this._winUsernameExampleBrariVanLabel.Size = new System.Drawing.Size(190, 13);
			this._winUsernameExampleBrariVanLabel.TabIndex = 5;
			this._winUsernameExampleBrariVanLabel.Text = "Example: DOMAIN\\Username";
			// 
			// _winPasswordBrariVanLabeledTextBox
			// 
			this._winPasswordBrariVanLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._winPasswordBrariVanLabeledTextBox.AutoSize = true;
			this._winPasswordBrariVanLabeledTextBox.Caption = "Password:";
			this._winPasswordBrariVanLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.windowsInstallsBindingSource, "WinPassword", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this._winPasswordBrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this._winPasswordBrariVanLabeledTextBox.FormKey = null;
			this._winPasswordBrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
			this._winPasswordBrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 60);
			this._winPasswordBrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this._winPasswordBrariVanLabeledTextBox.Name = "_winPasswordBrariVanLabeledTextBox";
			this._winPasswordBrariVanLabeledTextBox.PasswordChar = '*';
			this._winPasswordBrariVanLabeledTextBox.Size = new System.Drawing.Size(190, 35);
			this._winPasswordBrariVanLabeledTextBox.TabIndex = 6;
			// 
			// _browseBrariVanButton
			// 
			this._browseBrariVanButton.Location = new System.Drawing.Point(190, 12);
			this._browseBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this._browseBrariVanButton.Name = "_browseBrariVanButton";
			this._browseBrariVanButton.Size = new System.Drawing.Size(105, 23);
			this._browseBrariVanButton.TabIndex = 4;
			this._browseBrariVanButton.Text = "Br&owse...";
			this._browseBrariVanButton.UseVisualStyleBackColor = true;
			this._browseBrariVanButton.Click += new System.EventHandler(this.browseBrariVanButton_Click);
			// 
			// _testLoginBrariVanButton
			// 
			this._testLoginBrariVanButton.AutoSize = true;
			this._testLoginBrariVanButton.Location = new System.Drawing.Point(190, 72);
			this._testLoginBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 22, 0, 0);
			this._testLoginBrariVanButton.Name = "_testLoginBrariVanButton";
			this._testLoginBrariVanButton.Size = new System.Drawing.Size(105, 23);
			this._testLoginBrariVanButton.TabIndex = 7;
			this._testLoginBrariVanButton.Text = "&Test Login";
			this._testLoginBrariVanButton.UseVisualStyleBackColor = true;
			this._testLoginBrariVanButton.Click += new System.EventHandler(this.testLoginBrariVanButton_Click);
			// 
			// baseTableLayoutPanel
			// 
			this.baseTableLayoutPanel.AutoScroll = true;
			this.baseTableLayoutPanel.ColumnCount = 1;
			this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.baseTableLayoutPanel.Controls.Add(this._setupCredentialsDescriptionBrariVanLabel, 0, 0);
			this.baseTableLayoutPanel.Controls.Add(this._windowsInstallsBrariVanGroupBox, 0, 1);
			this.baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.baseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
			this.baseTableLayoutPanel.RowCount = 2;
			this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.baseTableLayoutPanel.Size = new System.Drawing.Size(315, 227);
			this.baseTableLayoutPanel.TabIndex = 0;
			// 
			// baseTableLayoutOrganizer
			// 
			this.baseTableLayoutOrganizer.IsSettingTabIndexes = true;
			// 
			// SetupCredentialsConfigurationPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.baseTableLayoutPanel);
			this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(0);
			metadataLeaf1.ComponentName = "_setupCredentialsDescriptionBrariVanLabel";
			metadataLeaf1.Id = 2280;
			metadataLeaf1.ThisComponent = this._setupCredentialsDescriptionBrariVanLabel;
			metadataLeaf2.ComponentName = "_windowsInstallsBrariVanGroupBox";
			metadataLeaf2.Id = 2281;
			metadataLeaf2.ThisComponent = this._windowsInstallsBrariVanGroupBox;
			metadataLeaf3.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf3.Id = 2282;
			metadataLeaf3.ThisComponent = this._winUsernameBrariVanLabeledTextBox;
			metadataLeaf4.ComponentName = "_winUsernameExampleBrariVanLabel";
			metadataLeaf4.Id = 6342;
			metadataLeaf4.ThisComponent = this._winUsernameExampleBrariVanLabel;
			metadataLeaf5.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf5.Id = 2284;
			metadataLeaf5.ThisComponent = this._winPasswordBrariVanLabeledTextBox;
			metadataLeaf6.ComponentName = "_browseBrariVanButton";
			metadataLeaf6.Id = 2283;
			metadataLeaf6.ThisComponent = this._browseBrariVanButton;
			metadataLeaf7.ComponentName = "_testLoginBrariVanButton";
			metadataLeaf7.Id = 2285;
			metadataLeaf7.ThisComponent = this._testLoginBrariVanButton;
			this.MetadataIds.Add(metadataLeaf1);
			this.MetadataIds.Add(metadataLeaf2);
			this.MetadataIds.Add(metadataLeaf3);
			this.MetadataIds.Add(metadataLeaf4);
			this.MetadataIds.Add(metadataLeaf5);
			this.MetadataIds.Add(metadataLeaf6);
			this.MetadataIds.Add(metadataLeaf7);
			this.Name = "SetupCredentialsConfigurationPanel";
			this.Size = new System.Drawing.Size(315, 227);
			this.ConsolidateMetadataIds();
			this._windowsInstallsBrariVanGroupBox.ResumeLayout(false);
			this.windowsInstallsTableLayoutPanel.ResumeLayout(false);
			this.windowsInstallsTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.windowsInstallsBindingSource)).EndInit();
			this.baseTableLayoutPanel.ResumeLayout(false);
			this.baseTableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel baseTableLayoutPanel;
		private BrariVanLabel _setupCredentialsDescriptionBrariVanLabel;
		private BrariVan.Application.Framework.WinForms.BrariVanGroupBox _windowsInstallsBrariVanGroupBox;
		private System.Windows.Forms.TableLayoutPanel windowsInstallsTableLayoutPanel;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox _winUsernameBrariVanLabeledTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabel _winUsernameExampleBrariVanLabel;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox _winPasswordBrariVanLabeledTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanButton _browseBrariVanButton;
		private BrariVan.Application.Framework.WinForms.BrariVanButton _testLoginBrariVanButton;
		private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer baseTableLayoutOrganizer;
		private System.Windows.Forms.BindingSource windowsInstallsBindingSource;
	}
}
