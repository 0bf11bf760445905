using ZaldaNo.Common;

using System.Collections.Generic;
using System.Collections.Immutable;

namespace ZaldaNo.Api.Models.Accounts
{
    /// <summary>
    /// A meter on an account, with its readings, future read dates and program flags.
    /// </summary>
    public class AccountMeter
    {
        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public string Id { get; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public ServiceType Type { get; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public MeterRateTypeEnum RateType { get; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public MeterHardwareTypeEnum HardwareType { get; }

        /// <summary>
        /// Average daily demand for this month. Null if account.type == 'G'
        /// 	in: number
        /// 	out: number
        /// </summary>
        public decimal? AverageDemand { get; }

        /// <summary>
        /// 
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        public bool? IsHeating { get; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public string Supplier { get; }

        /// <summary>
        /// Indicates that meter is enrolled to Electronic Radio Transmitter program
        /// 	in: boolean
        /// 	out: bool
        /// </summary>
        public bool IsERT { get; }

        /// <summary>
        /// Indicates that the meter is enrolled to Electronic Radio Transmitter program but opted out.
        /// 	in: boolean
        /// 	out: bool
        /// </summary>
        public bool IsERTOptOut { get; }

        /// <summary>
        /// 
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        public bool? IsAccessIssue { get; }

        /// <summary>
        /// 
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        public bool? IsActive { get; }

        /// <summary>
        /// Readings: Type Array This call returns a list of all "Final" or "Actual" Meter Readings, which have been reviewed or had other changes made and released for display. 
        /// 	in: [#AccountMeterReading] 
        /// 	out: [#AccountMeterReading] 
        /// </summary>
        public ImmutableList<AccountMeterReading> Readings { get; }

        /// <summary>
        /// 
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        public bool IsEstimatedMRCreated { get; }

        /// <summary>
        /// 
        /// 	in: [#FutureMeterReading]
        /// 	out: [#FutureMeterReading]
        /// </summary>
        public IList<FutureMeterReading> FutureMeterReads { get; set; }

        /// <summary>
        /// The last three flags are optional and default to false. The nullable flags keep null to
        /// mean unknown.
        /// </summary>
        public AccountMeter(
            string id,
            ServiceType type,
            MeterRateTypeEnum rateType,
            MeterHardwareTypeEnum hardwareType,
            decimal? averageDemand,
            bool? isHeating,
            string supplier,
            bool? isAccessIssue,
            bool? isActive,
            IList<AccountMeterReading> readings,
            IList<FutureMeterReading> futureMeterReads,
            bool isEstimatedMRCreated = false,
            bool isERT = false,
            bool isERTOptOut = false)
        {
            Id = id;
            Type = type;
            RateType = rateType;
            HardwareType = hardwareType;
            AverageDemand = averageDemand;
            IsHeating = isHeating;
            Supplier = supplier;
            IsAccessIssue = isAccessIssue;
            IsActive = isActive;
            // A null list becomes an empty immutable list, so Readings is never null. Later
            // changes to the caller's list are not seen.
            Readings = readings?.ToImmutableList() ?? new List<AccountMeterReading>().ToImmutableList();
            // Unlike Readings, this list is stored by reference and may be null. Changes by the
            // caller show through, and the setter can replace it.
            FutureMeterReads = futureMeterReads;
            IsEstimatedMRCreated = isEstimatedMRCreated;
            IsERT = isERT;
            IsERTOptOut = isERTOptOut;
        }
    }
}
