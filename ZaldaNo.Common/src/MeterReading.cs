/*
 * Immutable record of one meter reading spanning StartDate to Date, with usage, demand usage,
 * cost, and on- and off-peak usage.
 */
using System;

namespace ZaldaNo.Common
{
    public class MeterReading
    {
        public DateTime Date { get; }
        public decimal Period { get; }
        public MeterReadingType Type { get; }
        public decimal Usage { get; }
        public decimal DemandUsage { get; }
        public decimal Cost { get; }
        public DateTime StartDate { get; }
        /// <summary>
        /// An alias of Date, not a separate stored value.
        /// </summary>
        public DateTime EndDate { get { return this.Date; } }
        public decimal? OnPeakUsage { get; }
        public decimal? OffPeakUsage { get; }

        /// <summary>
        /// The peak usages are taken as plain decimals, so readings built here always have both
        /// values. startDate comes before date in the parameter order.
        /// </summary>
        public MeterReading(DateTime startDate, DateTime date, decimal period, MeterReadingType type, decimal usage, decimal demandUsage, decimal cost, decimal onPeakUsage, decimal offPeakUsage)
        {
            this.Date = date;
            this.Period = period;
            this.Type = type;
            this.Usage = usage;
            this.DemandUsage = demandUsage;
            this.Cost = cost;
            this.OnPeakUsage = onPeakUsage;
            this.OffPeakUsage = offPeakUsage;
            this.StartDate = startDate;
        }
    }
}
