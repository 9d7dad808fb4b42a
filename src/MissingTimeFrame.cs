using System;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// One entry of the missing-assets time frame selector: an asset counts as missing when it
    /// was not scanned since MissingDate. Name is bound as the combo's DisplayMember.
    /// </summary>
    public class MissingTimeFrame
    {
        #region Fields

        private string _name;
        private TimeSpan _interval;

        #endregion

        #region Constructors

        public MissingTimeFrame(string name, TimeSpan interval)
        {
            _name = name;
            _interval = interval;
        }

        #endregion

        #region Properties

        public string Name
        {
            get { return _name; }
        }

        public TimeSpan Interval
        {
            get { return _interval; }
        }

        /// <summary>
        /// Computed on every read from the current time, so a panel left open keeps a moving
        /// cut-off date (e.g. "one week" read on 2024-03-12 10:00 gives 2024-03-05 10:00).
        /// </summary>
        public DateTime MissingDate
        {
            get { return DateTime.Now - _interval; }
        }

        #endregion

        public override string ToString()
        {
            return _name;
        }
    }
}
