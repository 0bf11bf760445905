using Newtonsoft.Json;

namespace ZaldaNo.Api.Models.Outages
{
    /// <summary>
    /// StringEnumConverter makes Json.NET exchange names such as "Expired" rather than the numbers
    /// 0 to 4.
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum EtrStatusEnum
    {
        NotSpecified = 0,
        Specified = 1,
        Expired = 2,
        Overwritten = 3,
        UnknownValue= 4
    }
}
