/*
 * Contract for one-time passcode flows in two parallel variants, customer and account, which share
 * the same three result types for options, codes and authorization.
 */
using System.Threading.Tasks;
using ZaldaNo.Api.Models.OTP;

namespace ZaldaNo.Api
{
    public interface IOtpClient
    {
        Task<CreateAuthorizationResult> CustomerAuthorizationAsync(string requestToken, string code);
        /// <summary>
        /// language defaults to "en" in both code-request members.
        /// </summary>
        Task<CreateCodeResult> GetCustomerOtpCodeAsync(string accountToken, string optionId, string language = "en");
        Task<CreateOptionsResult> GetCustomerOtpOptionsAsync(string accountToken);
        Task<CreateAuthorizationResult> AccountAuthorizationAsync(string requestToken, string code);
        Task<CreateCodeResult> GetAccountOtpCodeAsync(string accountToken, string optionId, string language = "en");
        Task<CreateOptionsResult> GetAccountOtpOptionsAsync(string accountToken);
    }
}
