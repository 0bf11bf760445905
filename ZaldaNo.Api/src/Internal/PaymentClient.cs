/*
 * Reads ACH payment data for an account identified by a token rather than an account number, using
 * a GET on "payments/account/ach" with the token in the query as given.
 */
using ZaldaNo.Api.Models.Accounts.Payments;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace ZaldaNo.Api.Internal
{
    internal class PaymentClient : BaseClient, IPaymentClient
    {
        private const string Path = "payments";

        public PaymentClient(ZaldaNoClient parent) : base(parent, Path)
        { }

        public Task<GetACHPaymentResult> GetACHPaymentAsync(string accountToken)
        {
            return GetAs<GetACHPaymentResult>($"/account/ach?token={accountToken}");
        }
    }
}
