using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ZaldaNo.Common
{
    /// <summary>
    /// Meter Rate Type Enum
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum MeterRateTypeEnum
    {
	    /// <summary>
	    /// Standard
	    /// </summary>
        Standard,
	    /// <summary>
	    /// TOU time of use
	    /// </summary>
        TOU,
	    /// <summary>
	    /// Demand
	    /// </summary>
        Demand,
	    /// <summary>
	    /// Unknown Value
	    /// </summary>
	UnknownValue
    }
}
