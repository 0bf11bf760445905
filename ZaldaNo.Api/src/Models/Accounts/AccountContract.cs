using System;

namespace ZaldaNo.Api.Models.Accounts
{
    /// <summary>
    /// One contract period tying a meter to a delivery point.
    /// </summary>
    public class AccountContract
    {
        /// <summary>
        /// Contract start date
        /// 	in: string ($date)
        /// 	out: string ($date)
        /// </summary>
        public DateTime StartDate { get; }

        /// <summary>
        /// Contract end date
        /// 	in: string ($date)
        /// 	out: string ($date)
        /// </summary>
        public DateTime EndDate { get; }

        /// <summary>
        /// True when now falls within StartDate to EndDate, inclusive at both ends. The value is
        /// recomputed on each read, so it can change over time for the same instance.
        /// </summary>
        public bool IsActiveContract
        {
            get
            {
                // Compares against local DateTime.Now. Dates with a different Kind are still
                // compared by ticks only, ignoring the Kind.
                if (DateTime.Compare(StartDate, DateTime.Now) <= 0 && DateTime.Compare(EndDate, DateTime.Now) >= 0)
                    return true;
                return false;
            }
        }

        public AccountMeter Meter { get; }

        /// <summary>
        /// Power of Delivery ID
        /// 	in: string
        /// 	out: string
        /// </summary>
        public string PODID { get; set; }

        /// <summary>
        /// The contract is always built with a meter; PODID is the only settable property.
        /// </summary>
        public AccountContract(
            DateTime startDate,
            DateTime endDate,
            AccountMeter meter,
            string podID)
        {
            StartDate = startDate;
            EndDate = endDate;
            Meter = meter;
            PODID = podID;
        }
    }
}
