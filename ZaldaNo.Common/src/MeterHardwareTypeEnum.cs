using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ZaldaNo.Common
{
    /// <summary>
    /// Meter Hardware Type Enum
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum MeterHardwareTypeEnum
    {
        Digital,
        Dial,
        /// <summary>
        /// Distinct from UnknownValue; default(MeterHardwareTypeEnum) is Digital (0).
        /// </summary>
        Unknown,
        UnknownValue
    }
}
