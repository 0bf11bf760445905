/*
 * Lists statuses of an offered Dpa, numbered from 0 in declaration order and written to JSON by
 * member name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ZaldaNo.Common
{
    /// <summary>
    /// Offered Dpa Status Enum
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum OfferedDpaStatusEnum
    {
        Accepted,
        Created,
        Mailed,
        OutOfBalance,
        Expired,
        None,
        UnknownValue
    }
}
