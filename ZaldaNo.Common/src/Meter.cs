/*
 * Immutable snapshot of one meter: identifiers, rate data, service and hardware types, reading
 * history, forecasts, demand figures and status flags, set in the constructor. Readings is copied
 * into an ImmutableList, while RegistersToRead and FutureMeterReads keep the caller's list
 * references. FutureMeterReads is the one property with a public setter.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using Newtonsoft.Json;

namespace ZaldaNo.Common
{
    public class Meter
    {
        public string Id { get; }
        public string DeviceId { get; }
        public string Rate { get; }
        public ServiceType ServiceType { get; }
        public IList<RegisterToRead> RegistersToRead { get; }
        public MeterRateTypeEnum RateType { get; }
        public MeterHardwareTypeEnum HardwareType { get; }
        /// <summary>
        /// Never null: the constructor substitutes an empty list for null readings.
        /// </summary>
        public ImmutableList<MeterReading> Readings { get; }
        public bool IsHeating { get; }
        public bool IsERT { get; }
        public bool IsERTOptOut { get; }
        public string RateCode { get; }
        public bool IsAccessIssue { get; }
        public bool IsActive { get; }
        public DcqForecast DCQForecast { get; }
        public DemandDeterminants DemandDeterminants { get; }
        public string LoadZone { get; }
        public string LoadProfile { get; }
        public decimal ICAPTag { get; }
        public decimal UsageFactor { get; }
        public bool IsNetMeteringCustomer { get; }
        public bool IsAMICustomer { get; }
        public bool IsDisconnectionStarted { get; }
        public IList<FutureMeterReading> FutureMeterReads { get; set; }

        /// <summary>
        /// rateCategory is stored in Rate and rateCode in RateCode, so these two same-typed strings
        /// must not be swapped. The three trailing flags default to false.
        /// </summary>
        public Meter(string id, string deviceId, string rateCode, string rateCategory, ServiceType serviceType, IList<RegisterToRead> registersToRead, IList<MeterReading> readings, bool isHeating, MeterRateTypeEnum rateType, MeterHardwareTypeEnum hardwareType, bool isAccessIssue, bool isActive, DcqForecast dcqForecast, DemandDeterminants demandDeterminants, string loadZone, string loadProfile, decimal icapTag, decimal usageFactor, bool isNetMeteringCustomer, bool isAMICustomer, IList<FutureMeterReading> futureMeterReads, bool isERT = false, bool isERTOptOut = false, bool isDisconnectionStarted = false)
        {
            this.Id = id;
            this.DeviceId = deviceId;
            this.Rate = rateCategory;
            this.ServiceType = serviceType;
            this.RegistersToRead = registersToRead;
            // ToImmutableList copies the sequence, so later changes to the caller's list do not
            // show up in Readings.
            this.Readings = readings?.ToImmutableList() ?? new List<MeterReading>().ToImmutableList();
            this.IsHeating = isHeating;
            this.IsERT = isERT;
            this.IsERTOptOut = isERTOptOut;
            this.RateType = rateType;
            this.HardwareType = hardwareType;
            this.RateCode = rateCode;
            this.IsAccessIssue = isAccessIssue;
            this.IsActive = isActive;
            this.DCQForecast = dcqForecast;
            this.DemandDeterminants = demandDeterminants;
            this.LoadZone = loadZone;
            this.LoadProfile = loadProfile;
            this.ICAPTag = icapTag;
            this.UsageFactor = usageFactor;
            this.IsNetMeteringCustomer = isNetMeteringCustomer;
            this.IsAMICustomer = isAMICustomer;
            // Stored by reference, so the caller and this Meter share the same list, which may be
            // null.
            this.FutureMeterReads = futureMeterReads;
            this.IsDisconnectionStarted = isDisconnectionStarted; ;
        }
    }
}
