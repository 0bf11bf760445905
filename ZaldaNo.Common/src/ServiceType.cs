using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ZaldaNo.Common
{
    /// <summary>
    /// Service Type Enum
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ServiceType
    {
        /// <summary>
        /// The default is Electric (0); JSON carries the names, not numbers.
        /// </summary>
        Electric, Gas, UnknownValue
    }
}
