/*
 * Read-only result pairing a service address with the meters found there. Every property is
 * get-only and set in a constructor, so instances cannot change after they are built.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using ZaldaNo.Common;

namespace ZaldaNo.Api.Models.Accounts.MeterReading
{
    public class GetMeterReadingInfoResult
    {
        public Address ServiceAddress { get; }

        public ImmutableList<MeterInfoViewModel> Meters { get; }

        public GetMeterReadingInfoResult(Address serviceAddress, IList<MeterInfoViewModel> meters)
        {
            this.ServiceAddress = serviceAddress;
            // A null list becomes an empty one, so Meters is never null; the list is copied, so
            // later changes to the caller's list do not reach Meters.
            this.Meters = meters?.ToImmutableList() ?? new List<MeterInfoViewModel>().ToImmutableList();
        }
    }

    /// <summary>
    /// Describes a single meter through its number, service type, rate type and hardware type.
    /// </summary>
    public class MeterInfoViewModel
    {
        public string MeterNumber { get; }
        public ServiceType ServiceType { get; }
        public MeterRateTypeEnum RateType { get; }
        public MeterHardwareTypeEnum HardwareType { get; }

        public MeterInfoViewModel(string meterNumber, ServiceType serviceType, MeterRateTypeEnum rateType, MeterHardwareTypeEnum hardwareType)
        {
            this.MeterNumber = meterNumber;
            this.ServiceType = serviceType;
            this.RateType = rateType;
            this.HardwareType = hardwareType;
        }
    }
}
