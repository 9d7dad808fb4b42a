/*
 * Hosts a single schedule control as a configuration panel for the asset monitor service and
 * reports its edits to the surrounding configuration host. The designer setup builds the control
 * and a metadata tree of its child components. The constructor then overrides some of those
 * designer values and adds the title, icons and help. Edits raised by the control mark the panel
 * as modified, and Save writes them through the control only while the panel is dirty, then
 * reports them as applied.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.ServiceManagement;

#pragma warning disable 1591
namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class AssetMonitorAutomatedSchedulePanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        private const Int32 PanelHelpContextId = 1197;
        private const Int32 PanelTitleMetadataId = 9216;

        private System.ComponentModel.IContainer components = null;
        private MonitorScheduleControl monitorScheduleControl;

        public AssetMonitorAutomatedSchedulePanel()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so these values replace the designer's: the minimum
            // interval becomes 15 rather than 1.
            this.monitorScheduleControl.MonitorName = BrariVan.Core.ServiceManagement.ServicesNames.AssetMonitor;
            this.monitorScheduleControl.MinimumInterval = 15;

            this.Title = AdministrationAddIn.Instance.Localizer[PanelTitleMetadataId];

            // Replaces the name set in InitializeComponent; it matches the type name passed by
            // GetDescriptor and is what IConfigurationPanel.Name returns.
            this.Name = "AssetMonitorAutomatedSchedulePanel";
            this.LargeImage = global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.automated_schedule;
            this.SmallIcon = global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.automated_schedule_small;
            this.HelpContextId = PanelHelpContextId;
        }

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(InventoryConfigurationPanelFactory.Instance, typeof(AssetMonitorAutomatedSchedulePanel).Name, PanelTitleMetadataId, global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.automated_schedule_small);
        }

        #region Configuration Panel Members

        /// <summary>
        /// See <see cref="IConfigurationPanel.Save"/>
        /// </summary>
        public void Save()
        {
            //Make sure that we're in a dirty state
            if (IsDirty)
            {
                // The wait cursor covers only the save and is disposed before the Applied
                // notification goes out.
                using (WaitCursor waitCursor = new WaitCursor())
                {
                    //Save the changes from the screen
                    this.monitorScheduleControl.SaveChanges();
                }

                //Communicate that changes were made to the panel
                DoPanelChanged(ConfigurationPanelChangeType.Applied);
            }
        }

        /// <summary>
        /// See <see cref="IConfigurationPanel.Cancel"/>
        /// </summary>
        public void Cancel()
        {
        }

        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }

        #endregion

        private void monitorScheduleControl_DataChanged(object sender, EventArgs e)
        {
            // Handle notifying container (TCAssembly) that the current panel is dirty so that it can enable the Apply button.
            DoPanelChanged(ConfigurationPanelChangeType.Modified);
        }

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
        /// Each leaf pairs a child component name with a numeric id, and containers nest them. The
        /// same leaves are listed both on the control and in a container bound to it through
        /// ThisComponent, and ConsolidateMetadataIds is called on each owner after its list is
        /// filled.
        /// </summary>
        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer3 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer4 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.monitorScheduleControl = new BrariVan.Application.TechnicianClient.AddIn.Administration.MonitorScheduleControl();
            this.SuspendLayout();
            // 
            // monitorScheduleControl
            // 
            this.monitorScheduleControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monitorScheduleControl.Location = new System.Drawing.Point(0, 0);
            metadataLeaf1.ComponentName = "scheduleGroupBox";
            metadataLeaf1.Id = 9218;
            metadataLeaf2.ComponentName = "doNotCheckRadioButton";
            metadataLeaf2.Id = 9219;
            metadataLeaf3.ComponentName = "checkIntervalLabel";
            metadataLeaf3.Id = 9225;
            metadataLeaf4.ComponentName = "checkDailyRadioButton";
            metadataLeaf4.Id = 9220;
            metadataLeaf5.ComponentName = "checkIntervalRadioButton";
            metadataLeaf5.Id = 9221;
            metadataLeaf6.ComponentName = "checkNowButton";
            metadataLeaf6.Id = 9222;
            metadataLeaf7.ComponentName = "descriptionLabel";
            metadataLeaf7.Id = 9217;
            metadataContainer1.ComponentName = "systemLogViewer";
            metadataContainer2.ComponentName = "systemLogGrid";
            metadataContainer3.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer3.MetadataIds.Add(metadataLinkableContainer1);
            metadataContainer2.MetadataIds.Add(metadataContainer3);
            metadataLeaf8.ComponentName = "purgeSystemLogButton";
            metadataLeaf8.Id = 9227;
            metadataLeaf9.ComponentName = "detailsButton";
            metadataLeaf9.Id = 9223;
            metadataLeaf10.ComponentName = "refreshButton";
            metadataLeaf10.Id = 9228;
            metadataLeaf11.ComponentName = "systemLogGridLabel";
            metadataLeaf11.Id = -1;
            metadataContainer1.MetadataIds.Add(metadataContainer2);
            metadataContainer1.MetadataIds.Add(metadataLeaf8);
            metadataContainer1.MetadataIds.Add(metadataLeaf9);
            metadataContainer1.MetadataIds.Add(metadataLeaf10);
            metadataContainer1.MetadataIds.Add(metadataLeaf11);
            this.monitorScheduleControl.MetadataIds.Add(metadataLeaf1);
            this.monitorScheduleControl.MetadataIds.Add(metadataLeaf2);
            this.monitorScheduleControl.MetadataIds.Add(metadataLeaf3);
            this.monitorScheduleControl.MetadataIds.Add(metadataLeaf4);
            this.monitorScheduleControl.MetadataIds.Add(metadataLeaf5);
            this.monitorScheduleControl.MetadataIds.Add(metadataLeaf6);
            this.monitorScheduleControl.MetadataIds.Add(metadataLeaf7);
            this.monitorScheduleControl.MetadataIds.Add(metadataContainer1);
            this.monitorScheduleControl.MinimumInterval = 1;
            this.monitorScheduleControl.Name = "monitorScheduleControl";
            this.monitorScheduleControl.Size = new System.Drawing.Size(521, 464);
            this.monitorScheduleControl.TabIndex = 0;
            this.monitorScheduleControl.DataChanged += new System.EventHandler(this.monitorScheduleControl_DataChanged);
            this.monitorScheduleControl.ConsolidateMetadataIds();
            // 
            // AssetMonitorAutomatedSchedulePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.monitorScheduleControl);
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataContainer4.ComponentName = "MonitorScheduleControl";
            metadataContainer4.MetadataIds.Add(metadataLeaf1);
            metadataContainer4.MetadataIds.Add(metadataLeaf2);
            metadataContainer4.MetadataIds.Add(metadataLeaf3);
            metadataContainer4.MetadataIds.Add(metadataLeaf4);
            metadataContainer4.MetadataIds.Add(metadataLeaf5);
            metadataContainer4.MetadataIds.Add(metadataLeaf6);
            metadataContainer4.MetadataIds.Add(metadataLeaf7);
            metadataContainer4.MetadataIds.Add(metadataContainer1);
            metadataContainer4.ThisComponent = this.monitorScheduleControl;
            this.MetadataIds.Add(metadataContainer4);
            this.Name = "ReportSchedulingPanel";
            this.Size = new System.Drawing.Size(521, 464);
            this.ConsolidateMetadataIds();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
#pragma warning restore 1591
