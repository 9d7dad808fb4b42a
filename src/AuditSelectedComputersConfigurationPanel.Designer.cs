using BrariVan.Application.Framework.WinForms;
namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	partial class AuditSelectedComputersConfigurationPanel 
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			MetadataLeaf metadata1 = new MetadataLeaf();
			MetadataLeaf metadata2 = new MetadataLeaf();
			MetadataLeaf metadata3 = new MetadataLeaf();
			MetadataLeaf metadata4 = new MetadataLeaf();
			MetadataContainer metadataContainer1 = new MetadataContainer();
			MetadataContainer metadataContainer2 = new MetadataContainer();
            MetadataLinkableContainer metadataLinkableContainer1 = new MetadataLinkableContainer();
            MetadataContainer metadataContainer3 = new MetadataContainer();
			MetadataContainer metadataContainer4 = new MetadataContainer();
            MetadataLinkableContainer metadataLinkableContainer2 = new MetadataLinkableContainer();
            MetadataLeaf metadata5 = new MetadataLeaf();
            MetadataLeaf metadata6 = new MetadataLeaf();
            MetadataContainer metadataContainer5 = new MetadataContainer();
            this.auditComputersLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.assetCountLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.computersListPickerControl = new BrariVan.Application.Framework.WinForms.BrariVanListPickerControl();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer( this.components );
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // auditComputersLabel
            // 
            this.auditComputersLabel.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.auditComputersLabel.AutoSize = true;
            this.auditComputersLabel.Location = new System.Drawing.Point( 0, 0 );
            this.auditComputersLabel.Margin = new System.Windows.Forms.Padding( 0, 0, 5, 0 );
            this.auditComputersLabel.Name = "auditComputersLabel";
            this.auditComputersLabel.Size = new System.Drawing.Size( 544, 13 );
            this.auditComputersLabel.TabIndex = 0;
            this.auditComputersLabel.Text = "Select the Computers you wish to schedule audits for: ";
            // 
            // assetCountLabel
            // 
            this.assetCountLabel.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.assetCountLabel.AutoSize = true;
            this.assetCountLabel.Location = new System.Drawing.Point( 0, 376 );
            this.assetCountLabel.Margin = new System.Windows.Forms.Padding( 0, 10, 5, 0 );
            this.assetCountLabel.Name = "assetCountLabel";
            this.assetCountLabel.Size = new System.Drawing.Size( 544, 13 );
            this.assetCountLabel.TabIndex = 2;
            this.assetCountLabel.Text = "Click the Start button to audit the {0} selected computers.";
            // 
            // computersListPickerControl
            // 
            this.computersListPickerControl.AutoSize = true;
            this.computersListPickerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.computersListPickerControl.FieldNamesToAlwaysShow = null;
            this.computersListPickerControl.FieldNamesToHide = null;
            this.computersListPickerControl.FilterSourceList = null;
            this.computersListPickerControl.Location = new System.Drawing.Point( 0, 23 );
            this.computersListPickerControl.Margin = new System.Windows.Forms.Padding( 0, 10, 20, 0 );
            metadata1.ComponentName = "pickedListLabel";
            metadata1.Id = -1;
            metadata2.ComponentName = "sourceListLabel";
            metadata2.Id = -1;
            metadata3.ComponentName = "selectOneButton";
            metadata3.Id = 3610;
            metadata4.ComponentName = "removeOneButton";
            metadata4.Id = 3611;
            metadataContainer1.ComponentName = "pickedListGrid";
            metadataContainer2.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer2.MetadataIds.Add( metadataLinkableContainer1 );
            metadataContainer1.MetadataIds.Add( metadataContainer2 );
            metadataContainer3.ComponentName = "sourceListGrid";
            metadataContainer4.ComponentName = "internalMenuStrip";
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.Id = -1;
            metadataContainer4.MetadataIds.Add( metadataLinkableContainer2 );
            metadataContainer3.MetadataIds.Add( metadataContainer4 );
            this.computersListPickerControl.MetadataIds.Add( metadata1 );
            this.computersListPickerControl.MetadataIds.Add( metadata2 );
            this.computersListPickerControl.MetadataIds.Add( metadata3 );
            this.computersListPickerControl.MetadataIds.Add( metadata4 );
            this.computersListPickerControl.MetadataIds.Add( metadataContainer1 );
            this.computersListPickerControl.MetadataIds.Add( metadataContainer3 );
            this.computersListPickerControl.MinimumSize = new System.Drawing.Size( 288, 179 );
            this.computersListPickerControl.Name = "computersListPickerControl";
            this.computersListPickerControl.PickedList = null;
            this.computersListPickerControl.PickedListTitleMetadataId = -1;
            this.computersListPickerControl.Size = new System.Drawing.Size( 529, 343 );
            this.computersListPickerControl.SourceList = null;
            this.computersListPickerControl.SourceListTitleMetadataId = -1;
            this.computersListPickerControl.TabIndex = 1;
            this.computersListPickerControl.ConsolidateMetadataIds();
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel1.Controls.Add( this.auditComputersLabel, 0, 0 );
            this.tableLayoutPanel1.Controls.Add( this.assetCountLabel, 0, 2 );
            this.tableLayoutPanel1.Controls.Add( this.computersListPickerControl, 0, 1 );
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point( 0, 0 );
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding( 0 );
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel1.Size = new System.Drawing.Size( 549, 389 );
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // AuditSelectedComputersConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.tableLayoutPanel1 );
            metadata5.ComponentName = "auditComputersLabel";
            metadata5.Id = 3631;
            metadata5.ThisComponent = this.auditComputersLabel;
            metadata6.ComponentName = "assetCountLabel";
            metadata6.Id = 3636;
            metadata6.ThisComponent = this.assetCountLabel;
            metadataContainer5.ComponentName = "BrariVanListPickerControl";
            metadataContainer5.MetadataIds.Add( metadata1 );
            metadataContainer5.MetadataIds.Add( metadata2 );
            metadataContainer5.MetadataIds.Add( metadata3 );
            metadataContainer5.MetadataIds.Add( metadata4 );
            metadataContainer5.MetadataIds.Add( metadataContainer1 );
            metadataContainer5.MetadataIds.Add( metadataContainer3 );
            metadataContainer5.ThisComponent = this.computersListPickerControl;
            this.MetadataIds.Add( metadata5 );
            this.MetadataIds.Add( metadata6 );
            this.MetadataIds.Add( metadataContainer5 );
            this.Name = "AuditSelectedComputersConfigurationPanel";
            this.Size = new System.Drawing.Size( 549, 389 );
            this.ConsolidateMetadataIds();
            this.tableLayoutPanel1.ResumeLayout( false );
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout( false );

		}


		#endregion

		private Framework.WinForms.BrariVanLabel auditComputersLabel;
		private Framework.WinForms.BrariVanLabel assetCountLabel;
		private Framework.WinForms.BrariVanListPickerControl computersListPickerControl;
		private Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
	}
}
