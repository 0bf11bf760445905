/*
 * Lists a meter's ERT states, which Json.NET reads and writes by member name rather than number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ZaldaNo.Common
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum MeterERTTypeEnum
    {
        /// <summary>
        /// An uninitialized value of this enum is None, because None is zero.
        /// </summary>
        None = 0,
        ERTEnabled,
        ERTDisabled,
        UnknownValue
    }
}
