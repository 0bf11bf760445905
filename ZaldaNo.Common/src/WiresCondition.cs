/*
 * Lists wire conditions with None at 0; UnknownValue comes before Unknown, so they take 5 and 6.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ZaldaNo.Common
{
    /// <summary>
    /// Wires Condition Enum
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum WiresCondition
    {
        None,
        PoleToPole,
        PoleToBuilding,
        DownBurning,
        SparkingBurning,
        UnknownValue,
        Unknown
    }
}
