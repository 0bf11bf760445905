using System.Net.Http;
using ZaldaNo.Api.Extensions;
using ZaldaNo.Api.Internal;
using Newtonsoft.Json;

namespace ZaldaNo.Api
{
    /// <summary>
    /// Serialized by name, so "V1" and "V2" go over the wire rather than 0 and 1.
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum ApiVersionEnum
    {
        V1,
        V2
    }

    /// <summary>
    /// Root entry point exposing one sub-client per API area; SetApiVersion selects the version for
    /// later calls.
    /// </summary>
    public interface IZaldaNoClient
    {
        IAccountsClient Accounts { get; }
        ICustomersClient Customers { get; }
        IOtpClient OTP { get; }
        IVisitorGroupClient VisitorGroup { get; }
        IAuthClient Auth { get; }
        IUsersClient Users { get; }
        IContentClient Content { get; }
        IOutagesClient Outages { get; }
        IPaymentClient Payment { get; }
        IStopServiceClient StopService { get; }
        IPremisesClient PremisesClient { get; }
        IStartServiceClient StartServiceClient { get; }
        ITransferServiceClient TransferServiceClient { get; }
        void SetApiVersion(ApiVersionEnum version);
    }
}
