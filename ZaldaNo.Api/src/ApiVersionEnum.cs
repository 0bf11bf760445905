/*
 * API versions, written to and read from JSON by name.
 */
using Newtonsoft.Json;

namespace ZaldaNo.Api
{
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum ApiVersionEnum
    {
        V1,
        V2
    }
}
