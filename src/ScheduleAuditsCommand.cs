using System;
using System.Collections.Generic;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM;
using BrariVan.Core.ServiceManagement;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Command that schedules an audit from the asset audit history window.
    /// </summary>
    [CommandHandler("ScheduleAuditsCommand")]
    public class ScheduleAuditsCommand : ApplicationCommand
    {
        #region Constructors
        
        /// <summary>
        /// Initializes the command.
        /// </summary>
        public ScheduleAuditsCommand()
            : base(InventoryAddIn.Instance.InventoryModule)
        { }

        #endregion
        
        #region ApplicationCommand Overrides

        /// <summary>
        /// Clones this command
        /// </summary>
        /// <returns>returns cloned command</returns>
        public override object Clone()
        {
            // The parameterless constructor always binds to the inventory module instance,
            // whatever module the original command used.
            ScheduleAuditsCommand command = new ScheduleAuditsCommand();
            this.CloneProperties(command);
            return command;
        }

        /// <summary>
        /// Gets <c>ErrorCode</c> to handle Exceptions from the different operations of the Command.
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.ScheduleAudits; }
        }

        /// <summary>
        /// Executes the command 
        /// </summary>
        /// <param name="sender">The sender of the command.</param>
        /// <param name="args"><c>System.EventArgs</c>.</param>
        protected override void ExecuteCore(Object sender, CommandExecutionEventArgs args)
        {
            // Without ScheduleAuditsCommandEventArgs the command does nothing, since the asset ids
            // travel only in those arguments.
            if (args is ScheduleAuditsCommandEventArgs)
            {
                IdCollection assetIds = ((ScheduleAuditsCommandEventArgs)args).AssetIds;
                using (ServiceManagement sm = ServiceManagementFactory.GetInstance(TDE.Credentials))
                {
                    using (new WaitCursor())
                    {
                        // Copies the ids into a new List<Int32>; a null AssetIds makes this
                        // constructor throw.
                        sm.RequestAuditMergeAssets(new List<Int32>(assetIds), true);
                    }
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Represents the event arguments for the Schedule Audits command.
    /// </summary>
    public class ScheduleAuditsCommandEventArgs : CommandExecutionEventArgs
    {
        private IdCollection _assetIds;

        /// <summary>
        /// Initializes the new instance of this class.
        /// </summary>
        /// <param name="assetIds">The id of one or more assets to schedule.</param>
        public ScheduleAuditsCommandEventArgs(IdCollection assetIds)
            : base("ScheduleAuditsCommand")
        {
            // The collection is stored by reference, so later changes by the caller show up in
            // AssetIds.
            _assetIds = assetIds;
        }

        /// <summary>
        /// Gets the id of the assets to schedule.  This is expected to be a 4-byte
        /// integer value.
        /// </summary>
        public IdCollection AssetIds
        {
            get { return _assetIds; }
        }
    }
}
