namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    using BrariVan.Application.Framework.WinForms;

    partial class AssetsBrowsePanel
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
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition1 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject1 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject2 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject3 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject4 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject5 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject6 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject7 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject8 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject9 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject10 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject11 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition2 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject13 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject14 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject15 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject16 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject17 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject18 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject19 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject20 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject21 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject22 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject23 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition3 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject25 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject26 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject27 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject28 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject29 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject30 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject31 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject32 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject33 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject34 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject35 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject36 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject38 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject39 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject40 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition4 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject41 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject42 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject43 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject44 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject45 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject46 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject47 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject48 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject50 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject51 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject52 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject53 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject54 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition5 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject55 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject56 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject57 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject58 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject59 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject60 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject62 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject63 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject64 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject65 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition6 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject66 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject67 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject68 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject69 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject70 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject71 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject72 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject73 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject75 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject76 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject77 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition7 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject78 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject79 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject80 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject81 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject82 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject83 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject84 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject85 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject87 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject88 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject89 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition8 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject90 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject91 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject92 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject93 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject94 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject95 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject96 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject97 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject98 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject100 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition9 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject101 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject102 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject103 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject104 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject105 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject106 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject107 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject108 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject109 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject110 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject111 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer2 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer3 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer4 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer5 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer6 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer7 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer8 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer9 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer10 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer11 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer12 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer13 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer14 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer15 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.newAssetToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.editAssetToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.deleteToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.retireToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.printToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.printReportToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.copyToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.takeControlToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.auditNowToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.changeAssociatedUserToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.changeAssociatedDepartmentToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.changeAssociatedLocationToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.changeAssetTypeToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.EligibleForScheduledAuditToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.EnableScheduledAuditEligible = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.DisableScheduledAuditEligible = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.assetGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.assetGridContextMenuStrip = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.brariVanToolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.eligibleForScheduledAuditToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.assetGridContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // newAssetToolStripMenuItem
            // 
            this.newAssetToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.asset_new;
            this.newAssetToolStripMenuItem.Name = "newAssetToolStripMenuItem";
            this.newAssetToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.newAssetToolStripMenuItem.Text = "_New";
            this.newAssetToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // editAssetToolStripMenuItem
            // 
            this.editAssetToolStripMenuItem.Enabled = false;
            this.editAssetToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.Open_16x16;
            this.editAssetToolStripMenuItem.Name = "editAssetToolStripMenuItem";
            this.editAssetToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.editAssetToolStripMenuItem.Text = "Edit";
            this.editAssetToolStripMenuItem.Click += new System.EventHandler(this.assetGrid_DoubleClick);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Enabled = false;
            this.deleteToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.asset_detail_delete;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // retireToolStripMenuItem
            // 
            this.retireToolStripMenuItem.Enabled = false;
            this.retireToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.Recycle_16x16;
            this.retireToolStripMenuItem.Name = "retireToolStripMenuItem";
            this.retireToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.retireToolStripMenuItem.Text = "Retire";
            this.retireToolStripMenuItem.Click += new System.EventHandler(this.retireToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Enabled = false;
            this.printToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.asset_detail_print;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // printReportToolStripMenuItem
            // 
            this.printReportToolStripMenuItem.Enabled = false;
            this.printReportToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.printerreport_16;
            this.printReportToolStripMenuItem.Name = "printReportToolStripMenuItem";
            this.printReportToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.printReportToolStripMenuItem.Text = "Print Report...";
            this.printReportToolStripMenuItem.Click += new System.EventHandler(this.printReportToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Enabled = false;
            this.copyToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.asset_copy;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // takeControlToolStripMenuItem
            // 
            this.takeControlToolStripMenuItem.Enabled = false;
            this.takeControlToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.asset_detail_takecontrol;
            this.takeControlToolStripMenuItem.Name = "takeControlToolStripMenuItem";
            this.takeControlToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.takeControlToolStripMenuItem.Text = "Take Control";
            this.takeControlToolStripMenuItem.Click += new System.EventHandler(this.takeControlToolStripMenuItem_Click);
            // 
            // auditNowToolStripMenuItem
            // 
            this.auditNowToolStripMenuItem.Enabled = false;
            this.auditNowToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.AuditNow_16x16;
            this.auditNowToolStripMenuItem.Name = "auditNowToolStripMenuItem";
            this.auditNowToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.auditNowToolStripMenuItem.Text = "Audit Now";
            this.auditNowToolStripMenuItem.Click += new System.EventHandler(this.auditNowToolStripMenuItem_Click);
            // 
            // changeAssociatedUserToolStripMenuItem
            // 
            this.changeAssociatedUserToolStripMenuItem.Enabled = false;
            this.changeAssociatedUserToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.changeuser_16_16x16;
            this.changeAssociatedUserToolStripMenuItem.Name = "changeAssociatedUserToolStripMenuItem";
            this.changeAssociatedUserToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.changeAssociatedUserToolStripMenuItem.Text = "Change Associated User";
            this.changeAssociatedUserToolStripMenuItem.Click += new System.EventHandler(this.changeAssociatedUserToolStripMenuItem_Click);
            // 
            // changeAssociatedDepartmentToolStripMenuItem
            // 
            this.changeAssociatedDepartmentToolStripMenuItem.Enabled = false;
            this.changeAssociatedDepartmentToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.changedepartment_16_16x16;
            this.changeAssociatedDepartmentToolStripMenuItem.Name = "changeAssociatedDepartmentToolStripMenuItem";
            this.changeAssociatedDepartmentToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.changeAssociatedDepartmentToolStripMenuItem.Text = "Change Associated Department";
            this.changeAssociatedDepartmentToolStripMenuItem.Click += new System.EventHandler(this.changeAssociatedDepartmentToolStripMenuItem_Click);
            // 
            // changeAssociatedLocationToolStripMenuItem
            // 
            this.changeAssociatedLocationToolStripMenuItem.Enabled = false;
            this.changeAssociatedLocationToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.changelocation_16_16x16;
            this.changeAssociatedLocationToolStripMenuItem.Name = "changeAssociatedLocationToolStripMenuItem";
            this.changeAssociatedLocationToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.changeAssociatedLocationToolStripMenuItem.Text = "Change Associated Location";
            this.changeAssociatedLocationToolStripMenuItem.Click += new System.EventHandler(this.changeAssociatedLocationToolStripMenuItem_Click);
            // 
            // changeAssetTypeToolStripMenuItem
            // 
            this.changeAssetTypeToolStripMenuItem.Enabled = false;
            this.changeAssetTypeToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.ChangeAssetType;
            this.changeAssetTypeToolStripMenuItem.Name = "changeAssetTypeToolStripMenuItem";
            this.changeAssetTypeToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.changeAssetTypeToolStripMenuItem.Text = "Change Asset Type";
            this.changeAssetTypeToolStripMenuItem.Click += new System.EventHandler(this.changeAssetTypeToolStripMenuItem_Click);
            // 
            // EligibleForScheduledAuditToolStripMenuItem
            // 
            this.EligibleForScheduledAuditToolStripMenuItem.Checked = true;
            this.EligibleForScheduledAuditToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EligibleForScheduledAuditToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EnableScheduledAuditEligible,
            this.DisableScheduledAuditEligible});
            this.EligibleForScheduledAuditToolStripMenuItem.Enabled = false;
            this.EligibleForScheduledAuditToolStripMenuItem.Name = "EligibleForScheduledAuditToolStripMenuItem";
            this.EligibleForScheduledAuditToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.EligibleForScheduledAuditToolStripMenuItem.Text = "Include in Scheduled Audit Operations";
            this.EligibleForScheduledAuditToolStripMenuItem.Click += new System.EventHandler(this.EligibleForScheduledAuditToolStripMenuItem_Click);
            // 
            // EnableScheduledAuditEligible
            // 
            this.EnableScheduledAuditEligible.Name = "EnableScheduledAuditEligible";
            this.EnableScheduledAuditEligible.Size = new System.Drawing.Size(122, 22);
            this.EnableScheduledAuditEligible.Text = "Include";
            this.EnableScheduledAuditEligible.Click += new System.EventHandler(this.EnableScheduledAuditEligible_Click);
            // 
            // DisableScheduledAuditEligible
            // 
            this.DisableScheduledAuditEligible.Name = "DisableScheduledAuditEligible";
            this.DisableScheduledAuditEligible.Size = new System.Drawing.Size(122, 22);
            this.DisableScheduledAuditEligible.Text = "Exclude";
            this.DisableScheduledAuditEligible.Click += new System.EventHandler(this.DisableScheduledAuditEligible_Click);
            // 
            // assetGrid
            // 
            this.assetGrid.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.assetGrid.ContextMenuStrip = this.assetGridContextMenuStrip;
            this.assetGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.assetGrid.Location = new System.Drawing.Point(0, 0);
            metadataContainer1.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
            this.assetGrid.MetadataIds.Add(metadataContainer1);
            this.assetGrid.Name = "assetGrid";
            this.assetGrid.Renderer.Source = null;
            this.assetGrid.SaveSettings = true;
            this.assetGrid.ShowIndicator = false;
            this.assetGrid.ShowStatus = true;
            this.assetGrid.Size = new System.Drawing.Size(900, 700);
            this.assetGrid.TabIndex = 0;
            fieldObject1.FieldName = "PermitDelete";
            fieldObject2.FieldName = "PermitModify";
            fieldObject3.FieldName = "PermissionBitMask";
            viewDefinition1.HiddenFields.Add(fieldObject1);
            viewDefinition1.HiddenFields.Add(fieldObject2);
            viewDefinition1.HiddenFields.Add(fieldObject3);
            viewDefinition1.HideKeyFields = false;
            fieldObject4.FieldName = "WS_NUM";
            fieldObject4.IsPrimaryKey = true;
            fieldObject5.FieldName = "PermitDelete";
            fieldObject6.FieldName = "PermitModify";
            fieldObject7.FieldName = "AssetType";
            fieldObject8.FieldName = "ASSET_NAME";
            fieldObject9.FieldName = "SystemAssetTypeId";
            fieldObject10.FieldName = "ScheduledAuditEligibleFlag";
            fieldObject11.FieldName = "WorkStationStateId";
            viewDefinition1.KeyFields.Add(fieldObject4);
            viewDefinition1.KeyFields.Add(fieldObject5);
            viewDefinition1.KeyFields.Add(fieldObject6);
            viewDefinition1.KeyFields.Add(fieldObject7);
            viewDefinition1.KeyFields.Add(fieldObject8);
            viewDefinition1.KeyFields.Add(fieldObject9);
            viewDefinition1.KeyFields.Add(fieldObject10);
            viewDefinition1.KeyFields.Add(fieldObject11);
            viewDefinition1.MaxRows = 5000;
            viewDefinition1.TableName = "vWorkstatWithUser";
            fieldObject13.FieldName = "PermitDelete";
            fieldObject14.FieldName = "PermitModify";
            fieldObject15.FieldName = "PermissionBitMask";
            viewDefinition2.HiddenFields.Add(fieldObject13);
            viewDefinition2.HiddenFields.Add(fieldObject14);
            viewDefinition2.HiddenFields.Add(fieldObject15);
            viewDefinition2.HideKeyFields = false;
            fieldObject16.FieldName = "WS_NUM";
            fieldObject16.IsPrimaryKey = true;
            fieldObject17.FieldName = "PermitDelete";
            fieldObject18.FieldName = "PermitModify";
            fieldObject19.FieldName = "AssetType";
            fieldObject20.FieldName = "ASSET_NAME";
            fieldObject21.FieldName = "SystemAssetTypeId";
            fieldObject22.FieldName = "ScheduledAuditEligibleFlag";
            fieldObject23.FieldName = "WorkStationStateId";
            viewDefinition2.KeyFields.Add(fieldObject16);
            viewDefinition2.KeyFields.Add(fieldObject17);
            viewDefinition2.KeyFields.Add(fieldObject18);
            viewDefinition2.KeyFields.Add(fieldObject19);
            viewDefinition2.KeyFields.Add(fieldObject20);
            viewDefinition2.KeyFields.Add(fieldObject21);
            viewDefinition2.KeyFields.Add(fieldObject22);
            viewDefinition2.KeyFields.Add(fieldObject23);
            viewDefinition2.MaxRows = 5000;
            viewDefinition2.TableName = "z$vAsset$AllAssets";
            fieldObject25.FieldName = "PermitDelete";
            fieldObject26.FieldName = "PermitModify";
            fieldObject27.FieldName = "PermissionBitMask";
            fieldObject28.FieldName = "ASSET_NAME";
            viewDefinition3.HiddenFields.Add(fieldObject25);
            viewDefinition3.HiddenFields.Add(fieldObject26);
            viewDefinition3.HiddenFields.Add(fieldObject27);
            viewDefinition3.HiddenFields.Add(fieldObject28);
            viewDefinition3.HideKeyFields = false;
            fieldObject29.FieldName = "WS_NUM";
            fieldObject29.IsPrimaryKey = true;
            fieldObject30.FieldName = "PermitDelete";
            fieldObject31.FieldName = "PermitModify";
            fieldObject32.FieldName = "AssetType";
            fieldObject33.FieldName = "ASSET_NAME";
            fieldObject34.FieldName = "SystemAssetTypeId";
            fieldObject35.FieldName = "ScheduledAuditEligibleFlag";
            fieldObject36.FieldName = "WorkStationStateId";
            viewDefinition3.KeyFields.Add(fieldObject29);
            viewDefinition3.KeyFields.Add(fieldObject30);
            viewDefinition3.KeyFields.Add(fieldObject31);
            viewDefinition3.KeyFields.Add(fieldObject32);
            viewDefinition3.KeyFields.Add(fieldObject33);
            viewDefinition3.KeyFields.Add(fieldObject34);
            viewDefinition3.KeyFields.Add(fieldObject35);
            viewDefinition3.KeyFields.Add(fieldObject36);
            viewDefinition3.MaxRows = 5000;
            viewDefinition3.TableName = "z$vAsset$AllComputers";
            fieldObject38.FieldName = "PermitDelete";
            fieldObject39.FieldName = "PermitModify";
            fieldObject40.FieldName = "PermissionBitMask";
            fieldObject41.FieldName = "ASSET_NAME";
            viewDefinition4.HiddenFields.Add(fieldObject38);
            viewDefinition4.HiddenFields.Add(fieldObject39);
            viewDefinition4.HiddenFields.Add(fieldObject40);
            viewDefinition4.HiddenFields.Add(fieldObject41);
            viewDefinition4.HideKeyFields = false;
            fieldObject42.FieldName = "WS_NUM";
            fieldObject42.IsPrimaryKey = true;
            fieldObject43.FieldName = "PermitDelete";
            fieldObject44.FieldName = "PermitModify";
            fieldObject45.FieldName = "AssetType";
            fieldObject46.FieldName = "ASSET_NAME";
            fieldObject47.FieldName = "SystemAssetTypeId";
            fieldObject48.FieldName = "WorkStationStateId";
            viewDefinition4.KeyFields.Add(fieldObject42);
            viewDefinition4.KeyFields.Add(fieldObject43);
            viewDefinition4.KeyFields.Add(fieldObject44);
            viewDefinition4.KeyFields.Add(fieldObject45);
            viewDefinition4.KeyFields.Add(fieldObject46);
            viewDefinition4.KeyFields.Add(fieldObject47);
            viewDefinition4.KeyFields.Add(fieldObject48);
            viewDefinition4.MaxRows = 5000;
            viewDefinition4.TableName = "z$vAsset$AllHubs";
            fieldObject50.FieldName = "PermitDelete";
            fieldObject51.FieldName = "PermitModify";
            fieldObject52.FieldName = "PermissionBitMask";
            fieldObject53.FieldName = "SerialNumber";
            viewDefinition5.HiddenFields.Add(fieldObject50);
            viewDefinition5.HiddenFields.Add(fieldObject51);
            viewDefinition5.HiddenFields.Add(fieldObject52);
            viewDefinition5.HiddenFields.Add(fieldObject53);
            viewDefinition5.HideKeyFields = false;
            fieldObject54.FieldName = "WS_NUM";
            fieldObject54.IsPrimaryKey = true;
            fieldObject55.FieldName = "PermitDelete";
            fieldObject56.FieldName = "PermitModify";
            fieldObject57.FieldName = "AssetType";
            fieldObject58.FieldName = "ASSET_NAME";
            fieldObject59.FieldName = "SystemAssetTypeId";
            fieldObject60.FieldName = "WorkStationStateId";
            viewDefinition5.KeyFields.Add(fieldObject54);
            viewDefinition5.KeyFields.Add(fieldObject55);
            viewDefinition5.KeyFields.Add(fieldObject56);
            viewDefinition5.KeyFields.Add(fieldObject57);
            viewDefinition5.KeyFields.Add(fieldObject58);
            viewDefinition5.KeyFields.Add(fieldObject59);
            viewDefinition5.KeyFields.Add(fieldObject60);
            viewDefinition5.MaxRows = 5000;
            viewDefinition5.TableName = "z$vAsset$AllOthers";
            fieldObject62.FieldName = "PermitDelete";
            fieldObject63.FieldName = "PermitModify";
            fieldObject64.FieldName = "PermissionBitMask";
            fieldObject65.FieldName = "ASSET_NAME";
            fieldObject66.FieldName = "SerialNumber";
            viewDefinition6.HiddenFields.Add(fieldObject62);
            viewDefinition6.HiddenFields.Add(fieldObject63);
            viewDefinition6.HiddenFields.Add(fieldObject64);
            viewDefinition6.HiddenFields.Add(fieldObject65);
            viewDefinition6.HiddenFields.Add(fieldObject66);
            viewDefinition6.HideKeyFields = false;
            fieldObject67.FieldName = "WS_NUM";
            fieldObject67.IsPrimaryKey = true;
            fieldObject68.FieldName = "PermitDelete";
            fieldObject69.FieldName = "PermitModify";
            fieldObject70.FieldName = "AssetType";
            fieldObject71.FieldName = "ASSET_NAME";
            fieldObject72.FieldName = "SystemAssetTypeId";
            fieldObject73.FieldName = "WorkStationStateId";
            viewDefinition6.KeyFields.Add(fieldObject67);
            viewDefinition6.KeyFields.Add(fieldObject68);
            viewDefinition6.KeyFields.Add(fieldObject69);
            viewDefinition6.KeyFields.Add(fieldObject70);
            viewDefinition6.KeyFields.Add(fieldObject71);
            viewDefinition6.KeyFields.Add(fieldObject72);
            viewDefinition6.KeyFields.Add(fieldObject73);
            viewDefinition6.MaxRows = 5000;
            viewDefinition6.TableName = "z$vAsset$AllPrinters";
            fieldObject75.FieldName = "PermitDelete";
            fieldObject76.FieldName = "PermitModify";
            fieldObject77.FieldName = "PermissionBitMask";
            viewDefinition7.HiddenFields.Add(fieldObject75);
            viewDefinition7.HiddenFields.Add(fieldObject76);
            viewDefinition7.HiddenFields.Add(fieldObject77);
            viewDefinition7.HideKeyFields = false;
            fieldObject78.FieldName = "WS_NUM";
            fieldObject78.IsPrimaryKey = true;
            fieldObject79.FieldName = "PermitDelete";
            fieldObject80.FieldName = "PermitModify";
            fieldObject81.FieldName = "AssetType";
            fieldObject82.FieldName = "ASSET_NAME";
            fieldObject83.FieldName = "SystemAssetTypeId";
            fieldObject84.FieldName = "ScheduledAuditEligibleFlag";
            fieldObject85.FieldName = "WorkStationStateId";
            viewDefinition7.KeyFields.Add(fieldObject78);
            viewDefinition7.KeyFields.Add(fieldObject79);
            viewDefinition7.KeyFields.Add(fieldObject80);
            viewDefinition7.KeyFields.Add(fieldObject81);
            viewDefinition7.KeyFields.Add(fieldObject82);
            viewDefinition7.KeyFields.Add(fieldObject83);
            viewDefinition7.KeyFields.Add(fieldObject84);
            viewDefinition7.KeyFields.Add(fieldObject85);
            viewDefinition7.MaxRows = 5000;
            viewDefinition7.TableName = "z$vAsset$AllRetiredAssets";
            fieldObject87.FieldName = "PermitDelete";
            fieldObject88.FieldName = "PermitModify";
            fieldObject89.FieldName = "PermissionBitMask";
            fieldObject90.FieldName = "ASSET_NAME";
            fieldObject91.FieldName = "SerialNumber";
            viewDefinition8.HiddenFields.Add(fieldObject87);
            viewDefinition8.HiddenFields.Add(fieldObject88);
            viewDefinition8.HiddenFields.Add(fieldObject89);
            viewDefinition8.HiddenFields.Add(fieldObject90);
            viewDefinition8.HiddenFields.Add(fieldObject91);
            viewDefinition8.HideKeyFields = false;
            fieldObject92.FieldName = "WS_NUM";
            fieldObject92.IsPrimaryKey = true;
            fieldObject93.FieldName = "PermitDelete";
            fieldObject94.FieldName = "PermitModify";
            fieldObject95.FieldName = "AssetType";
            fieldObject96.FieldName = "ASSET_NAME";
            fieldObject97.FieldName = "SystemAssetTypeId";
            fieldObject98.FieldName = "WorkStationStateId";
            viewDefinition8.KeyFields.Add(fieldObject92);
            viewDefinition8.KeyFields.Add(fieldObject93);
            viewDefinition8.KeyFields.Add(fieldObject94);
            viewDefinition8.KeyFields.Add(fieldObject95);
            viewDefinition8.KeyFields.Add(fieldObject96);
            viewDefinition8.KeyFields.Add(fieldObject97);
            viewDefinition8.KeyFields.Add(fieldObject98);
            viewDefinition8.MaxRows = 5000;
            viewDefinition8.TableName = "z$vAsset$AllRouters";
            fieldObject100.FieldName = "PermitDelete";
            fieldObject101.FieldName = "PermitModify";
            fieldObject102.FieldName = "PermissionBitMask";
            fieldObject103.FieldName = "ASSET_NAME";
            fieldObject104.FieldName = "SerialNumber";
            viewDefinition9.HiddenFields.Add(fieldObject100);
            viewDefinition9.HiddenFields.Add(fieldObject101);
            viewDefinition9.HiddenFields.Add(fieldObject102);
            viewDefinition9.HiddenFields.Add(fieldObject103);
            viewDefinition9.HiddenFields.Add(fieldObject104);
            viewDefinition9.HideKeyFields = false;
            fieldObject105.FieldName = "WS_NUM";
            fieldObject105.IsPrimaryKey = true;
            fieldObject106.FieldName = "PermitDelete";
            fieldObject107.FieldName = "PermitModify";
            fieldObject108.FieldName = "AssetType";
            fieldObject109.FieldName = "ASSET_NAME";
            fieldObject110.FieldName = "SystemAssetTypeId";
            fieldObject111.FieldName = "WorkStationStateId";
            viewDefinition9.KeyFields.Add(fieldObject105);
            viewDefinition9.KeyFields.Add(fieldObject106);
            viewDefinition9.KeyFields.Add(fieldObject107);
            viewDefinition9.KeyFields.Add(fieldObject108);
            viewDefinition9.KeyFields.Add(fieldObject109);
            viewDefinition9.KeyFields.Add(fieldObject110);
            viewDefinition9.KeyFields.Add(fieldObject111);
            viewDefinition9.MaxRows = 5000;
            viewDefinition9.TableName = "z$vAsset$AllSwitches";
            this.assetGrid.ViewDefinitions.Add(viewDefinition1);
            this.assetGrid.ViewDefinitions.Add(viewDefinition2);
            this.assetGrid.ViewDefinitions.Add(viewDefinition3);
            this.assetGrid.ViewDefinitions.Add(viewDefinition4);
            this.assetGrid.ViewDefinitions.Add(viewDefinition5);
            this.assetGrid.ViewDefinitions.Add(viewDefinition6);
            this.assetGrid.ViewDefinitions.Add(viewDefinition7);
            this.assetGrid.ViewDefinitions.Add(viewDefinition8);
            this.assetGrid.ViewDefinitions.Add(viewDefinition9);
            this.assetGrid.ViewKey = "AssetBrowse.AssetGrid";
            this.assetGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.assetGrid_SelectionChanged);
            this.assetGrid.DoubleClick += new System.EventHandler(this.assetGrid_DoubleClick);
            this.assetGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.assetGrid_KeyDown);
            this.assetGrid.ConsolidateMetadataIds();
            // 
            // assetGridContextMenuStrip
            // 
            this.assetGridContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newAssetToolStripMenuItem,
            this.editAssetToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.retireToolStripMenuItem,
            this.printToolStripMenuItem,
            this.printReportToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.toolStripMenuItem1,
            this.takeControlToolStripMenuItem,
            this.auditNowToolStripMenuItem,
            this.brariVanToolStripMenuItem1,
            this.changeAssociatedUserToolStripMenuItem,
            this.changeAssociatedDepartmentToolStripMenuItem,
            this.changeAssociatedLocationToolStripMenuItem,
            this.changeAssetTypeToolStripMenuItem,
            this.eligibleForScheduledAuditToolStripSeparator,
            this.EligibleForScheduledAuditToolStripMenuItem});
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.Id = -1;
            metadataLinkableContainer2.ThisComponent = this.newAssetToolStripMenuItem;
            metadataLinkableContainer3.ComponentName = null;
            metadataLinkableContainer3.Id = -1;
            metadataLinkableContainer3.ThisComponent = this.editAssetToolStripMenuItem;
            metadataLinkableContainer4.ComponentName = null;
            metadataLinkableContainer4.Id = -1;
            metadataLinkableContainer4.ThisComponent = this.deleteToolStripMenuItem;
            metadataLinkableContainer5.ComponentName = null;
            metadataLinkableContainer5.Id = -1;
            metadataLinkableContainer5.ThisComponent = this.retireToolStripMenuItem;
            metadataLinkableContainer6.ComponentName = null;
            metadataLinkableContainer6.Id = -1;
            metadataLinkableContainer6.ThisComponent = this.printToolStripMenuItem;
            metadataLinkableContainer7.ComponentName = null;
            metadataLinkableContainer7.Id = -1;
            metadataLinkableContainer7.ThisComponent = this.printReportToolStripMenuItem;
            metadataLinkableContainer8.ComponentName = null;
            metadataLinkableContainer8.Id = -1;
            metadataLinkableContainer8.ThisComponent = this.copyToolStripMenuItem;
            metadataLinkableContainer9.ComponentName = null;
            metadataLinkableContainer9.Id = -1;
            metadataLinkableContainer9.ThisComponent = this.takeControlToolStripMenuItem;
            metadataLinkableContainer10.ComponentName = null;
            metadataLinkableContainer10.Id = -1;
            metadataLinkableContainer10.ThisComponent = this.auditNowToolStripMenuItem;
            metadataLinkableContainer11.ComponentName = null;
            metadataLinkableContainer11.Id = -1;
            metadataLinkableContainer11.ThisComponent = this.changeAssociatedUserToolStripMenuItem;
            metadataLinkableContainer12.ComponentName = null;
            metadataLinkableContainer12.Id = -1;
            metadataLinkableContainer12.ThisComponent = this.changeAssociatedDepartmentToolStripMenuItem;
            metadataLinkableContainer13.ComponentName = null;
            metadataLinkableContainer13.Id = -1;
            metadataLinkableContainer13.ThisComponent = this.changeAssociatedLocationToolStripMenuItem;
            metadataLinkableContainer14.ComponentName = null;
            metadataLinkableContainer14.Id = -1;
            metadataLinkableContainer14.ThisComponent = this.changeAssetTypeToolStripMenuItem;
            metadataLinkableContainer15.ComponentName = null;
            metadataLinkableContainer15.Id = -1;
            metadataLinkableContainer15.ThisComponent = this.EligibleForScheduledAuditToolStripMenuItem;
            this.assetGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer2);
            this.assetGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer3);
            this.assetGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer4);
            this.assetGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer5);
            this.assetGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer6);
            this.assetGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer7);
            this.assetGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer8);
            this.assetGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer9);
            this.assetGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer10);
            this.assetGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer11);
            this.assetGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer12);
            this.assetGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer13);
            this.assetGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer14);
            this.assetGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer15);
            this.assetGridContextMenuStrip.Name = "assetGridContextMenuStrip";
            this.assetGridContextMenuStrip.Size = new System.Drawing.Size(268, 352);
            this.assetGridContextMenuStrip.Opened += new System.EventHandler(this.assetGridContextMenuStrip_Opened);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(264, 6);
            // 
            // brariVanToolStripMenuItem1
            // 
            this.brariVanToolStripMenuItem1.Name = "brariVanToolStripMenuItem1";
            this.brariVanToolStripMenuItem1.Size = new System.Drawing.Size(264, 6);
            // 
            // eligibleForScheduledAuditToolStripSeparator
            // 
            this.eligibleForScheduledAuditToolStripSeparator.Name = "eligibleForScheduledAuditToolStripSeparator";
            this.eligibleForScheduledAuditToolStripSeparator.Size = new System.Drawing.Size(264, 6);
            // 
            // AssetsBrowsePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.assetGrid);
            metadataContainer2.ComponentName = "BrariVanGrid";
            metadataContainer2.MetadataIds.Add(metadataContainer1);
            metadataContainer2.ThisComponent = this.assetGrid;
            this.MetadataIds.Add(metadataContainer2);
            this.MinimumSize = new System.Drawing.Size(50, 50);
            this.Name = "AssetsBrowsePanel";
            this.Size = new System.Drawing.Size(900, 700);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this.assetGrid)).LoadComponentSettings();
            this.assetGridContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BrariVan.Application.Framework.WinForms.BrariVanGrid assetGrid;
        private BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip assetGridContextMenuStrip;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem editAssetToolStripMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem deleteToolStripMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem printToolStripMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem takeControlToolStripMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem auditNowToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator brariVanToolStripMenuItem1;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem changeAssociatedUserToolStripMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem changeAssociatedDepartmentToolStripMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem changeAssociatedLocationToolStripMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem printReportToolStripMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem newAssetToolStripMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem changeAssetTypeToolStripMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem EligibleForScheduledAuditToolStripMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem EnableScheduledAuditEligible;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem DisableScheduledAuditEligible;
        private System.Windows.Forms.ToolStripSeparator eligibleForScheduledAuditToolStripSeparator;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem retireToolStripMenuItem;
    }
}
