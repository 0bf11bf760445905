/*
 * Root contract that exposes one sub-client per API area as read-only properties, plus
 * SetApiVersion to pick an ApiVersionEnum at run time.
 */
using System.Net.Http;
using ZaldaNo.Api.Extensions;
using ZaldaNo.Api.Internal;

namespace ZaldaNo.Api
{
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
        /// <summary>
        /// The last three properties carry a Client suffix in their names, unlike the others.
        /// </summary>
        IPremisesClient PremisesClient { get; }
        IStartServiceClient StartServiceClient { get; }
        ITransferServiceClient TransferServiceClient { get; }
        /// <summary>
        /// The only member that changes anything; it returns nothing.
        /// </summary>
        void SetApiVersion(ApiVersionEnum version);
    }
}
