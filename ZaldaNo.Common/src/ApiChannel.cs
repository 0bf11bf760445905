/*
 * Lists API channels, numbered from 0 with Unknown first; StringEnumConverter makes Json.NET use
 * the member names.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ZaldaNo.Common
{
    /// <summary>
    /// Channel
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ApiChannel
    {
        Unknown,
        MobileApp,
        Website,
        MuniPortal,
        Notifi,
        Ivr,
        Chatbot,
        UnknownValue
    }
}
