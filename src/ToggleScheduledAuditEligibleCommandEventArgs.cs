using System;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    ///  Command Event Args for toggling an assets scheduled audit eligible flag
    /// </summary>
    public class ToggleScheduledAuditEligibleCommandEventArgs : CommandExecutionEventArgs
    {
        /// <summary>
        /// Requested value for the flag; the command applies this single value to every asset,
        /// rather than inverting each asset's current state.
        /// </summary>
        private Boolean _scheduledAuditEligibleFlagState;

        /// <summary>
        /// Parametered Constructor
        /// </summary>
        /// <param name="scheduledAuditEligibleFlagState">The requested scheduledAuditEligible flag state</param>
        public ToggleScheduledAuditEligibleCommandEventArgs(Boolean scheduledAuditEligibleFlagState)
            : base("ToggleScheduledAuditEligible")
        {
            // Fixed at construction; there is no setter, so the requested state cannot change once
            // the args are raised.
            this._scheduledAuditEligibleFlagState = scheduledAuditEligibleFlagState;
        }

        /// <summary>
        /// The requested scheduledAuditEligible flag state
        /// </summary>
        public Boolean ScheduledAuditEligibleFlagState
        {
            get { return _scheduledAuditEligibleFlagState; }
        }
    }
}
