/*
 * Lists kinds of meter reading, numbered from 0 in declaration order. Json.NET writes and reads
 * them by member name, so renaming a member changes the JSON text, and JSON that carries the old
 * name fails to read.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ZaldaNo.Common
{
    /// <summary>
    /// Meter Reading Type Enum
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum MeterReadingType
    {
        Initial,
        Actual,
        Verified,
        NoReading,
        Estimated,
        Final,
        PostCard,
        ZeroUsage,
        Special,
        Corrected,
        Flag,
        InitialEstimate,
        ManualEstimate,
        VerifiedEstimate,
        LockedAndRemoved,
        PstCrdRec,
        Unknown,
        UnknownValue
    }
}
