using System;
using System.Collections.ObjectModel;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// The time frames offered on the missing-assets panel, shortest first. The panel's
    /// ActiveMissingTimeIntervalIndex selects one of them by position, so the order is part of
    /// the contract with callers such as ManageBarcodeDevicesCommand.
    /// </summary>
    public class MissingTimeFrameCollection : Collection<MissingTimeFrame>
    {
        public MissingTimeFrameCollection()
        {
            Add(new MissingTimeFrame("Not scanned in the last day", TimeSpan.FromDays(1)));
            Add(new MissingTimeFrame("Not scanned in the last week", TimeSpan.FromDays(7)));
            Add(new MissingTimeFrame("Not scanned in the last two weeks", TimeSpan.FromDays(14)));
            Add(new MissingTimeFrame("Not scanned in the last month", TimeSpan.FromDays(30)));
            Add(new MissingTimeFrame("Not scanned in the last three months", TimeSpan.FromDays(91)));
            Add(new MissingTimeFrame("Not scanned in the last six months", TimeSpan.FromDays(182)));
            Add(new MissingTimeFrame("Not scanned in the last year", TimeSpan.FromDays(365)));
        }
    }
}
