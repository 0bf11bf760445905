using Newtonsoft.Json;

namespace ZaldaNo.Api.Models.Outages
{
    /// <summary>
    /// Exchanged as names such as "County" through StringEnumConverter; IOutagesClient takes it for
    /// outage summaries.
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum OutageRequestEnum
    {
        County = 0,
        District =1,
        UnknownValue=2
    }
}
