// Stand-in for the host program's outcome rows of a batch action, written from the add-in's calls.
namespace BrariVan.Core.BOM
{
    public enum Outcome
    {
        Success,
        Failed
    }

    public enum Reason
    {
        Successful,
        Busy,
        CouldNotLock,
        TitleLocked,
        Other,
        Unknown
    }

    public class OutcomeSummary
    {
        public OutcomeSummary(string name, Outcome outcome, Reason reason, string details)
        {
            Name = name;
            Outcome = outcome;
            Reason = reason;
            Details = details;
        }

        public string Name { get; private set; }
        public Outcome Outcome { get; private set; }
        public Reason Reason { get; private set; }
        public string Details { get; private set; }
    }
}
