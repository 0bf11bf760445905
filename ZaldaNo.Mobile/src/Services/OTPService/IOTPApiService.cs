using ZaldaNo.Api.Models.OTP;
using System.Threading.Tasks;

namespace ZaldaNo.Mobile.Services.OTPService
{
    /// <summary>
    /// Runs the one-time password sign-in. The steps go: get the options, ask for a code, then
    /// authorize with it.
    /// </summary>
    public interface IOTPApiService
    {
        /// <summary>
        /// Request to get for a customer's One-Time password.
        /// </summary>
        /// <param name="requestToken"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        Task<CreateAuthorizationResult> CustomerAuthorizationAsync(string requestToken, string code);

        /// <summary>
        /// Request to generate and send a One-Time password to the user to complete the OTP authorization process.
        /// </summary>
        /// <param name="accountToken"></param>
        /// <param name="optionId"></param>
        /// <returns></returns>
        Task<CreateCodeResult> GetCustomerOtpCodeAsync(string accountToken, string optionId);

        /// <summary>
        /// Request a list of available choices to receive a One-Time password.
        /// </summary>
        /// <param name="accountToken"></param>
        /// <returns></returns>
        Task<CreateOptionsResult> GetCustomerOtpOptionsAsync(string accountToken);
    }
}
