/*
 * Lets a technician pick computer assets and schedule audits for them. BindPanelToData fetches
 * every computer asset id, loads the matching asset infos in batches into the picker's source
 * list, and limits the visible columns to Identifier and Name. It also sets an empty picked list,
 * which PostBindPanelToData needs, because PostBindPanelToData then reads that list's count to set
 * the label and the start state. Each change to the selection updates the count label and fires
 * the can-start or can-not-start event. StartProcess sends the picked ids to
 * ScheduleAuditsCommand, shows a localized confirmation, and records the AuditStarted decision.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using BrariVan.Utility.Encryption;
using BrariVan.Utility.Common;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DataAccess;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public partial class AuditSelectedComputersConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        /// <summary>
        /// The two values Decision takes: NoAuditStarted from the constructor, and AuditStarted
        /// only after StartProcess has scheduled audits.
        /// </summary>
        private const string AuditStarted = "AuditStarted";
        private const string NoAuditStarted = "NoAuditStarted";

        /// <summary>
        /// Localizer metadata ids for picker titles and messages; 3636 matches the id the designer
        /// gives assetCountLabel, so the count text and the label share one localized entry.
        /// </summary>
        private int AvailableComputersMetadataId = 3632;
        private int SelectedComputersMetdataId = 3635;
        private int ClickStartToAuditMetadataId = 3636;
        private int AuditsWhereScheduledForSelectedComputer = 3638;
        private int AuditsWhereScheduledForSelectedComputerTitle = 3637;

        private int _panelHelpContextID = 1163;
        
        public AuditSelectedComputersConfigurationPanel() : base()
        {
            InitializeComponent();

            HelpContextId = _panelHelpContextID;
            Name = "AuditSelectedComputersConfigurationPanel";

            // Stays NoAuditStarted unless StartProcess runs with at least one computer picked.
            Decision = NoAuditStarted;
        }


        #region IConfigurationPanel members

        /// <summary>
        /// Empty bodies: this panel keeps no settings of its own, and scheduling happens only in
        /// StartProcess.
        /// </summary>
        public void Cancel()
        {

        }
        public void Save()
        {

        }

        /// <summary>
        /// Returns the control's Name, which the constructor sets to the class name.
        /// </summary>
        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }
        

        #endregion

        #region .Required Bound data 

        /// <summary>
        /// This is where you should set the source for your item lists, and any title metadata Ids 
        /// </summary>
        protected override void PreBindPanelToData()
        {

            base.PreBindPanelToData();
            
            // Titles for the available and selected lists, resolved from the metadata ids above.
            computersListPickerControl.SourceListTitleMetadataId = AvailableComputersMetadataId;
            computersListPickerControl.PickedListTitleMetadataId = SelectedComputersMetdataId;
        }

        /// <summary>
        /// this is for databinding reqired for the listpicker, and the BindPanelToData in the base should
        /// be used to bind simple controls on the configureation panel
        /// </summary>
        protected override void BindPanelToData()
        {
            // The finally block closes the connection even if a service call throws partway
            // through the batches.
            DBSession connection = DBSession.OpenNew(TDE.Credentials);
            try
            {
            using (connection = connection.Connect())
            {
                #region Gather the assetinfos which are considered computer assets and set the source list to them.
                IList computerAssetIds = InventoryAddIn.Instance.InventoryModule.Service.GetAllComputerAssetIds(connection);

                // Example: 2500 ids with a grouping size of 1000 gives batches [0,1000),
                // [1000,2000) and [2000,2500). With no ids the batch size is 0, the loop never
                // runs and SourceList is left unchanged.
                int batchSize = (computerAssetIds.Count > InventoryAddIn.Instance.DeleteAssetsGroupingSize) ?
                    InventoryAddIn.Instance.DeleteAssetsGroupingSize : computerAssetIds.Count;
                int batchEnd = 0;
                int batchStart = 0;
                while (batchEnd < computerAssetIds.Count)
                {
                    batchEnd += batchSize;
                    // Clamps the last batch so the index never passes the end of the id list.
                    batchEnd = (batchEnd > computerAssetIds.Count) ? computerAssetIds.Count : batchEnd;

                    //create a collection of id's that will get returned in the asset info collection    
                    AssetInfoIdCollection assetInfoIdCollection = new AssetInfoIdCollection();
                    for (int index = batchStart; index < batchEnd; index++)
                    {
                        //Start at batchStart and stop when we hit batchEnd
                        assetInfoIdCollection.Add((int)computerAssetIds[index]);
                    }
                    // The next batch begins where this one stopped, so no id is fetched twice.
                    batchStart = batchEnd;
                    //get back asset infos
                    AssetInfoCollection computerAssetInfos = InventoryAddIn.Instance.InventoryModule.Service.GetAssetInfos(connection,assetInfoIdCollection);

                    //build up the source list
                    if (computersListPickerControl.SourceList == null)
                    {
                        // The first batch becomes the source list; each later batch is merged into
                        // it with ConcatenateLists.
                        computersListPickerControl.SourceList = computerAssetInfos;
                    }
                    else
                    {
                        ListUtility.ConcatenateLists(computersListPickerControl.SourceList, computerAssetInfos);
                    }
                }
                #endregion

                #region Set field names to hide - Identifier and Name are the only two that matter to the user
                // Reads AssetInfo's public properties by reflection, so a property added to
                // AssetInfo is hidden automatically unless it is Identifier or Name.
                AssetInfo assetInfoSample = new AssetInfo();
                Type type = assetInfoSample.GetType();
                PropertyInfo[] propertyInfos = type.GetProperties();
                //cache off the names of the fields (Names are the same as properties)
                List<string> fieldNamesToHide = new List<string>(propertyInfos.Length);
                foreach (PropertyInfo p in propertyInfos)
                {
                    if (p.Name != "Identifier" && p.Name != "Name")
                        fieldNamesToHide.Add(p.Name);
                }
                // The picked list starts empty, so the first call to
                // SetAssetCountLabelVisibleState hides the count label and fires the can-not-start
                // event.
                computersListPickerControl.PickedList = new AssetInfoCollection();
                computersListPickerControl.FieldNamesToHide = fieldNamesToHide;
                List<string> fieldNames = new List<string>();
                fieldNames.Add("Identifier");
                fieldNames.Add("Name");
                computersListPickerControl.FieldNamesToAlwaysShow = fieldNames;
                #endregion Set field names to hide - Identifier and Name are the only two that matter to the user
            }
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// This is where you should instantiate your grids, and add hookup stuff - and simple controls
        /// </summary>
        protected override void PostBindPanelToData()
        {
           
            base.PostBindPanelToData();
            // The handler is attached before LoadGrids, and the label state is set right after, so
            // the start state matches the picked list from the start.
            computersListPickerControl.SelectedItemsChanged += new EventHandler( computersListPickerControl_SelectedItemsChanged );
            computersListPickerControl.LoadGrids();

            SetAssetCountLabelVisibleState();
        }

        #endregion
        void SetAssetCountLabelVisibleState()
        {
            // With nothing picked, the label is hidden and the process is marked unable to start.
            // Example: with 3 picked, the label reads "Click the Start button to audit the 3
            // selected computers." and the can-start event fires.
            if (0 == computersListPickerControl.PickedList.Count)
            {
                assetCountLabel.Visible = false;
                //Set Btn visibility is false
                FireProcessCanNotStartEvent();
            }
            else
            {
                assetCountLabel.Visible = true;
                assetCountLabel.Text = string.Format(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(ClickStartToAuditMetadataId, "Click the Start button to audit the {0} selected computers."), computersListPickerControl.PickedList.Count);
                //Set Btn Visibility is true
                FireProcessCanStartEvent();
            }            
        }

        void computersListPickerControl_SelectedItemsChanged(object sender, EventArgs e)
        {
            SetAssetCountLabelVisibleState();
        }


        public override void StartProcess(object sender, CancelEventArgs e)
        {
            // The base runs first; with nothing picked the method then does nothing, and Decision
            // stays NoAuditStarted.
            base.StartProcess(sender, e);

            //if none are specified, go back to the inital state
            if (computersListPickerControl.PickedList.Count > 0)
            {                
                using (WaitCursor waitCursor = new WaitCursor())
                {
                    #region Build an Id Collection with all the IDs selected and pass them to the scheduling command
                    // Collects the Id of each picked AssetInfo for the scheduling command.
                    IdCollection idCollection = new IdCollection();
                    foreach (AssetInfo asset in computersListPickerControl.PickedList)
                    {
                        idCollection.Add(asset.Id);
                    }

                    ScheduleAuditsCommandEventArgs commandArgs = new ScheduleAuditsCommandEventArgs(idCollection);
                    ScheduleAuditsCommand scheduleAuditsCmd = new ScheduleAuditsCommand();
                    // The command gets a null sender; all it needs travels in commandArgs.
                    scheduleAuditsCmd.Execute(null, commandArgs);
                    #endregion Build an Id Collection with all the IDs selected and pass them to the scheduling command

                    // Both the message and its title are looked up by metadata id.
                    TDE.ShowDialog(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(AuditsWhereScheduledForSelectedComputer),
                        AdministrationAddIn.Instance.Localizer.GetLabelLocalized(AuditsWhereScheduledForSelectedComputerTitle),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    //we can only get here if there were actually computers found to audit
                    Decision = AuditStarted;
                    // Decision is set before the stopped event fires, so anything handling the
                    // event sees AuditStarted.
                    FireProcessStoppedEvent(true);
                }
                
            }
        }

    }
}
