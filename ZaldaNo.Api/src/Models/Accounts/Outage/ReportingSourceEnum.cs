using Newtonsoft.Json;

namespace ZaldaNo.Api.Models.Accounts.Outage
{
    /// <summary>
    /// StringEnumConverter makes Json.NET write and read member names such as "Account" instead of
    /// numbers.
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum ReportingSourceEnum
    {
        Predicted = 0,
        Account = 1,
        None = 2,
        UnknownValue=3
    }
}
