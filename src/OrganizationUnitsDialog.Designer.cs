namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	partial class OrganizationUnitsDialog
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

		#region Windows Form Designer generated code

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
			this._selectMultipleUnitsBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this._logonCredentialsBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this._userNameBrariVanTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this._passwordBrariVanTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this._confirmPasswordBrariVanTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this._cancelBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this._okBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this._refreshBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this._selectWindowsActiveDirBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.organizationUnitTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.buttonFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.organizationUnitTreeView = new BrariVan.Application.Framework.WinForms.Common.BrariVanTreeList();
			this.nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.pathColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.orgUnitsImageList = new System.Windows.Forms.ImageList(this.components);
			this.organizationUnitTableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
			this.organizationUnitTableLayoutPanel.SuspendLayout();
			this.buttonFlowLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.organizationUnitTreeView)).BeginInit();
			this.SuspendLayout();
			// 
			// _selectMultipleUnitsBrariVanLabel
			// 
			this._selectMultipleUnitsBrariVanLabel.AutoSize = true;
			this.organizationUnitTableLayoutPanel.SetColumnSpan(this._selectMultipleUnitsBrariVanLabel, 2);
			this._selectMultipleUnitsBrariVanLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._selectMultipleUnitsBrariVanLabel.Location = new System.Drawing.Point(0, 36);
			this._selectMultipleUnitsBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this._selectMultipleUnitsBrariVanLabel.Name = "_selectMultipleUnitsBrariVanLabel";
			this._selectMultipleUnitsBrariVanLabel.Size = new System.Drawing.Size(533, 13);
			this._selectMultipleUnitsBrariVanLabel.TabIndex = 1;
			this._selectMultipleUnitsBrariVanLabel.Text = "Hold the Control or Shift key down while clicking to select multiple units";
			// 
			// _logonCredentialsBrariVanLabel
			// 
			this._logonCredentialsBrariVanLabel.AutoSize = true;
			this._logonCredentialsBrariVanLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._logonCredentialsBrariVanLabel.Location = new System.Drawing.Point(0, 59);
			this._logonCredentialsBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this._logonCredentialsBrariVanLabel.Name = "_logonCredentialsBrariVanLabel";
			this._logonCredentialsBrariVanLabel.Size = new System.Drawing.Size(213, 26);
			this._logonCredentialsBrariVanLabel.TabIndex = 3;
			this._logonCredentialsBrariVanLabel.Text = "Specify the logon credentials to use when scanning the selected units";
			// 
			// _userNameBrariVanTextBox
			// 
			this._userNameBrariVanTextBox.AutoSize = true;
			this._userNameBrariVanTextBox.Caption = "User Name";
			this._userNameBrariVanTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._userNameBrariVanTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this._userNameBrariVanTextBox.FormKey = null;
			this._userNameBrariVanTextBox.HasPaddingForErrorIcon = true;
			this._userNameBrariVanTextBox.Location = new System.Drawing.Point(0, 95);
			this._userNameBrariVanTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this._userNameBrariVanTextBox.Name = "_userNameBrariVanTextBox";
			this._userNameBrariVanTextBox.Size = new System.Drawing.Size(213, 35);
			this._userNameBrariVanTextBox.TabIndex = 1;
			// 
			// _passwordBrariVanTextBox
			// 
			this._passwordBrariVanTextBox.AutoSize = true;
			this._passwordBrariVanTextBox.Caption = "Password";
			this._passwordBrariVanTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._passwordBrariVanTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this._passwordBrariVanTextBox.FormKey = null;
			this._passwordBrariVanTextBox.HasPaddingForErrorIcon = true;
			this._passwordBrariVanTextBox.Location = new System.Drawing.Point(0, 140);
			this._passwordBrariVanTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this._passwordBrariVanTextBox.Name = "_passwordBrariVanTextBox";
			this._passwordBrariVanTextBox.PasswordChar = '*';
			this._passwordBrariVanTextBox.Size = new System.Drawing.Size(213, 35);
			this._passwordBrariVanTextBox.TabIndex = 2;
			// 
			// _confirmPasswordBrariVanTextBox
			// 
			this._confirmPasswordBrariVanTextBox.AutoSize = true;
			this._confirmPasswordBrariVanTextBox.Caption = "Confirm Password";
			this._confirmPasswordBrariVanTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._confirmPasswordBrariVanTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this._confirmPasswordBrariVanTextBox.FormKey = null;
			this._confirmPasswordBrariVanTextBox.HasPaddingForErrorIcon = true;
			this._confirmPasswordBrariVanTextBox.Location = new System.Drawing.Point(0, 185);
			this._confirmPasswordBrariVanTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this._confirmPasswordBrariVanTextBox.Name = "_confirmPasswordBrariVanTextBox";
			this._confirmPasswordBrariVanTextBox.PasswordChar = '*';
			this._confirmPasswordBrariVanTextBox.Size = new System.Drawing.Size(213, 111);
			this._confirmPasswordBrariVanTextBox.TabIndex = 3;
			// 
			// _cancelBrariVanButton
			// 
			this._cancelBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._cancelBrariVanButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._cancelBrariVanButton.Location = new System.Drawing.Point(230, 20);
			this._cancelBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
			this._cancelBrariVanButton.Name = "_cancelBrariVanButton";
			this._cancelBrariVanButton.Size = new System.Drawing.Size(75, 23);
			this._cancelBrariVanButton.TabIndex = 1;
			this._cancelBrariVanButton.Text = "Cancel";
			this._cancelBrariVanButton.UseVisualStyleBackColor = true;
			this._cancelBrariVanButton.Click += new System.EventHandler(this.cancelBrariVanButton_Click);
			// 
			// _okBrariVanButton
			// 
			this._okBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._okBrariVanButton.Location = new System.Drawing.Point(145, 20);
			this._okBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 20, 10, 0);
			this._okBrariVanButton.Name = "_okBrariVanButton";
			this._okBrariVanButton.Size = new System.Drawing.Size(75, 23);
			this._okBrariVanButton.TabIndex = 0;
			this._okBrariVanButton.Text = "OK";
			this._okBrariVanButton.UseVisualStyleBackColor = true;
			this._okBrariVanButton.Click += new System.EventHandler(this.okBrariVanButton_Click);
			// 
			// _refreshBrariVanButton
			// 
			this._refreshBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._refreshBrariVanButton.Location = new System.Drawing.Point(458, 306);
			this._refreshBrariVanButton.Margin = new System.Windows.Forms.Padding(15, 10, 0, 0);
			this._refreshBrariVanButton.Name = "_refreshBrariVanButton";
			this._refreshBrariVanButton.Size = new System.Drawing.Size(75, 23);
			this._refreshBrariVanButton.TabIndex = 5;
			this._refreshBrariVanButton.Text = "Refresh";
			this._refreshBrariVanButton.UseVisualStyleBackColor = true;
			// 
			// _selectWindowsActiveDirBrariVanLabel
			// 
			this._selectWindowsActiveDirBrariVanLabel.AutoSize = true;
			this.organizationUnitTableLayoutPanel.SetColumnSpan(this._selectWindowsActiveDirBrariVanLabel, 2);
			this._selectWindowsActiveDirBrariVanLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._selectWindowsActiveDirBrariVanLabel.Location = new System.Drawing.Point(0, 0);
			this._selectWindowsActiveDirBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
			this._selectWindowsActiveDirBrariVanLabel.Name = "_selectWindowsActiveDirBrariVanLabel";
			this._selectWindowsActiveDirBrariVanLabel.Size = new System.Drawing.Size(533, 26);
			this._selectWindowsActiveDirBrariVanLabel.TabIndex = 0;
			this._selectWindowsActiveDirBrariVanLabel.Text = "Select the Windows Active Directory organizational units to add to the list used d" +
    "uring network scans for new assets";
			// 
			// organizationUnitTableLayoutPanel
			// 
			this.organizationUnitTableLayoutPanel.AutoScroll = true;
			this.organizationUnitTableLayoutPanel.ColumnCount = 2;
			this.organizationUnitTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.organizationUnitTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.organizationUnitTableLayoutPanel.Controls.Add(this._selectMultipleUnitsBrariVanLabel, 0, 1);
			this.organizationUnitTableLayoutPanel.Controls.Add(this._logonCredentialsBrariVanLabel, 0, 2);
			this.organizationUnitTableLayoutPanel.Controls.Add(this._userNameBrariVanTextBox, 0, 3);
			this.organizationUnitTableLayoutPanel.Controls.Add(this._passwordBrariVanTextBox, 0, 4);
			this.organizationUnitTableLayoutPanel.Controls.Add(this._confirmPasswordBrariVanTextBox, 0, 5);
			this.organizationUnitTableLayoutPanel.Controls.Add(this.buttonFlowLayoutPanel, 1, 8);
			this.organizationUnitTableLayoutPanel.Controls.Add(this._refreshBrariVanButton, 1, 7);
			this.organizationUnitTableLayoutPanel.Controls.Add(this.organizationUnitTreeView, 1, 2);
			this.organizationUnitTableLayoutPanel.Controls.Add(this._selectWindowsActiveDirBrariVanLabel, 0, 0);
			this.organizationUnitTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.organizationUnitTableLayoutPanel.Location = new System.Drawing.Point(10, 10);
			this.organizationUnitTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.organizationUnitTableLayoutPanel.Name = "organizationUnitTableLayoutPanel";
			this.organizationUnitTableLayoutPanel.RowCount = 9;
			this.organizationUnitTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.organizationUnitTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.organizationUnitTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.organizationUnitTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.organizationUnitTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.organizationUnitTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.organizationUnitTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.organizationUnitTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.organizationUnitTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.organizationUnitTableLayoutPanel.Size = new System.Drawing.Size(533, 372);
			this.organizationUnitTableLayoutPanel.TabIndex = 0;
			// 
			// buttonFlowLayoutPanel
			// 
			this.buttonFlowLayoutPanel.AutoSize = true;
			this.buttonFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonFlowLayoutPanel.Controls.Add(this._cancelBrariVanButton);
			this.buttonFlowLayoutPanel.Controls.Add(this._okBrariVanButton);
			this.buttonFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.buttonFlowLayoutPanel.Location = new System.Drawing.Point(228, 329);
			this.buttonFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
			this.buttonFlowLayoutPanel.Name = "buttonFlowLayoutPanel";
			this.buttonFlowLayoutPanel.Size = new System.Drawing.Size(305, 43);
			this.buttonFlowLayoutPanel.TabIndex = 6;
			// 
			// organizationUnitTreeView
			// 
			this.organizationUnitTreeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.nameColumn,
            this.pathColumn});
			this.organizationUnitTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.organizationUnitTreeView.Location = new System.Drawing.Point(223, 59);
			this.organizationUnitTreeView.LookAndFeel.UseWindowsXPTheme = true;
			this.organizationUnitTreeView.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
			this.organizationUnitTreeView.Name = "organizationUnitTreeView";
			this.organizationUnitTreeView.OptionsBehavior.Editable = false;
			this.organizationUnitTreeView.OptionsMenu.EnableColumnMenu = false;
			this.organizationUnitTreeView.OptionsMenu.EnableFooterMenu = false;
			this.organizationUnitTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.organizationUnitTreeView.OptionsSelection.MultiSelect = true;
			this.organizationUnitTreeView.OptionsView.ShowColumns = false;
			this.organizationUnitTreeView.OptionsView.ShowIndicator = false;
			this.organizationUnitTableLayoutPanel.SetRowSpan(this.organizationUnitTreeView, 4);
			this.organizationUnitTreeView.SelectImageList = this.orgUnitsImageList;
			this.organizationUnitTreeView.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
			this.organizationUnitTreeView.Size = new System.Drawing.Size(310, 237);
			this.organizationUnitTreeView.TabIndex = 4;
			this.organizationUnitTreeView.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.organizationUnitTreeView_BeforeExpand);
			this.organizationUnitTreeView.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.organizationUnitTreeView_FocusedNodeChanged);
			this.organizationUnitTreeView.SelectionChanged += new System.EventHandler(this.organizationUnitTreeView_SelectionChanged);
			// 
			// nameColumn
			// 
			this.nameColumn.Caption = "Name";
			this.nameColumn.FieldName = "Name";
			this.nameColumn.MinWidth = 43;
			this.nameColumn.Name = "nameColumn";
			this.nameColumn.OptionsColumn.AllowEdit = false;
			this.nameColumn.OptionsColumn.AllowMove = false;
			this.nameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.nameColumn.OptionsColumn.AllowSort = false;
			this.nameColumn.OptionsColumn.ReadOnly = true;
			this.nameColumn.OptionsColumn.ShowInCustomizationForm = false;
			this.nameColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Object;
			this.nameColumn.Visible = true;
			this.nameColumn.VisibleIndex = 0;
			this.nameColumn.Width = 108;
			// 
			// pathColumn
			// 
			this.pathColumn.Caption = "Path";
			this.pathColumn.FieldName = "Path";
			this.pathColumn.Name = "pathColumn";
			this.pathColumn.OptionsColumn.AllowEdit = false;
			this.pathColumn.OptionsColumn.AllowFocus = false;
			this.pathColumn.OptionsColumn.AllowMove = false;
			this.pathColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.pathColumn.OptionsColumn.AllowSize = false;
			this.pathColumn.OptionsColumn.AllowSort = false;
			this.pathColumn.OptionsColumn.ReadOnly = true;
			this.pathColumn.OptionsColumn.ShowInCustomizationForm = false;
			this.pathColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Object;
			// 
			// orgUnitsImageList
			// 
			this.orgUnitsImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.orgUnitsImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.orgUnitsImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// organizationUnitTableLayoutOrganizer
			// 
			this.organizationUnitTableLayoutOrganizer.IsSettingTabIndexes = true;
			// 
			// OrganizationUnitsDialog
			// 
			this.AcceptButton = this._okBrariVanButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._cancelBrariVanButton;
			this.ClientSize = new System.Drawing.Size(553, 392);
			this.Controls.Add(this.organizationUnitTableLayoutPanel);
			this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormMetadataId = 3140;
			metadataLeaf1.ComponentName = "_selectMultipleUnitsBrariVanLabel";
			metadataLeaf1.Id = 8744;
			metadataLeaf1.ThisComponent = this._selectMultipleUnitsBrariVanLabel;
			metadataLeaf2.ComponentName = "_logonCredentialsBrariVanLabel";
			metadataLeaf2.Id = 8745;
			metadataLeaf2.ThisComponent = this._logonCredentialsBrariVanLabel;
			metadataLeaf3.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf3.Id = 3142;
			metadataLeaf3.ThisComponent = this._userNameBrariVanTextBox;
			metadataLeaf4.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf4.Id = 3143;
			metadataLeaf4.ThisComponent = this._passwordBrariVanTextBox;
			metadataLeaf5.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf5.Id = 3144;
			metadataLeaf5.ThisComponent = this._confirmPasswordBrariVanTextBox;
			metadataLeaf6.ComponentName = "_cancelBrariVanButton";
			metadataLeaf6.Id = 3148;
			metadataLeaf6.ThisComponent = this._cancelBrariVanButton;
			metadataLeaf7.ComponentName = "_okBrariVanButton";
			metadataLeaf7.Id = 3147;
			metadataLeaf7.ThisComponent = this._okBrariVanButton;
			metadataLeaf8.ComponentName = "_refreshBrariVanButton";
			metadataLeaf8.Id = 3145;
			metadataLeaf8.ThisComponent = this._refreshBrariVanButton;
			metadataLeaf9.ComponentName = "_selectWindowsActiveDirBrariVanLabel";
			metadataLeaf9.Id = 3141;
			metadataLeaf9.ThisComponent = this._selectWindowsActiveDirBrariVanLabel;
			this.MetadataIds.Add(metadataLeaf1);
			this.MetadataIds.Add(metadataLeaf2);
			this.MetadataIds.Add(metadataLeaf3);
			this.MetadataIds.Add(metadataLeaf4);
			this.MetadataIds.Add(metadataLeaf5);
			this.MetadataIds.Add(metadataLeaf6);
			this.MetadataIds.Add(metadataLeaf7);
			this.MetadataIds.Add(metadataLeaf8);
			this.MetadataIds.Add(metadataLeaf9);
			this.MinimumSize = new System.Drawing.Size(561, 426);
			this.Name = "OrganizationUnitsDialog";
			this.Padding = new System.Windows.Forms.Padding(10);
			this.Text = "Select Organizational Units";
			this.organizationUnitTableLayoutPanel.ResumeLayout(false);
			this.organizationUnitTableLayoutPanel.PerformLayout();
			this.buttonFlowLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.organizationUnitTreeView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
