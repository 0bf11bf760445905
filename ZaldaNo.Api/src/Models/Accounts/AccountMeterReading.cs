using ZaldaNo.Common;

using System;

namespace ZaldaNo.Api.Models.Accounts
{
    /// <summary>
    /// One meter reading with its billing period, usage and cost.
    /// </summary>
    public class AccountMeterReading
    {
        /// <summary>
        /// The date of this meter reading.
        /// 	in: string ($date)
        /// 	out: string ($date)
        /// </summary>
        public DateTime Date { get; }

        /// <summary>
        /// Days in period
        /// 	in: number
        /// 	out: number
        /// </summary>
        public decimal Period { get; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public MeterReadingType Type { get; }

        /// <summary>
        /// Usage based on the meter type. Example: KWH or Therms
        /// 	in: number
        /// 	out: number
        /// </summary>
        public decimal Usage { get; }

        /// <summary>
        /// Usage cost based on the meter's service type.
        /// 	in: number
        /// 	out: number
        /// </summary>
        public decimal Cost { get; }

        /// <summary>
        /// Period is a decimal count of days. Usage units depend on the meter's service type, such
        /// as KWH or Therms.
        /// </summary>
        public AccountMeterReading(DateTime date, decimal period, MeterReadingType type, decimal usage, decimal cost)
        {
            Date = date;
            Period = period;
            Type = type;
            Usage = usage;
            Cost = cost;
        }
    }
}
