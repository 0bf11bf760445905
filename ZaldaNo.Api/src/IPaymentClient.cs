using System.Threading.Tasks;
using ZaldaNo.Api.Models.Accounts.Payments;

namespace ZaldaNo.Api
{
    /// <summary>
    /// Payment checks that work by account token.
    /// </summary>
    public interface IPaymentClient
    {
        /// <summary>
        /// Check whether account is eligible to enroll for no-fee ACH transfer
        /// </summary>
        /// <param name="accountToken">account token</param>
        /// <returns>eligibility results</returns>
        Task<GetACHPaymentResult> GetACHPaymentAsync(string accountToken);
    }
}
