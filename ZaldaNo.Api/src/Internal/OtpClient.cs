/*
 * Sends one-time-code requests under the "otp" route, in two parallel sets for customers and
 * accounts. Each set has an options route, a code route and an auth route. Every method packs its
 * arguments into an input object and POSTs it to the matching route, for example
 * "otp/customer/code".
 */
using ZaldaNo.Api.Models.OTP;
using System.Threading.Tasks;

namespace ZaldaNo.Api.Internal
{
    internal class OtpClient : BaseClient, IOtpClient
    {
        private const string Path = "otp";

        public OtpClient(ZaldaNoClient parent) : base(parent, Path) { }

        public Task<CreateOptionsResult> GetCustomerOtpOptionsAsync(string accountToken)
        {
            var input = new CreateOptionsInput(accountToken);

            return PostAs<CreateOptionsInput, CreateOptionsResult>("/customer/options", input);
        }

        /// <summary>
        /// When no language is passed, "en" goes into the code input.
        /// </summary>
        public Task<CreateCodeResult> GetCustomerOtpCodeAsync(string accountToken, string optionId, string language = "en")
        {
            var input = new CreateCodeInput(accountToken, optionId, language);

            return PostAs<CreateCodeInput, CreateCodeResult>("/customer/code", input);
        }

        public Task<CreateAuthorizationResult> CustomerAuthorizationAsync(string requestToken, string code)
        {
            var input = new CreateAuthorizationInput(requestToken, code);

            return PostAs<CreateAuthorizationInput, CreateAuthorizationResult>("/customer/auth", input);
        }

        /// <summary>
        /// This uses the same input type as CustomerAuthorizationAsync and differs only in the
        /// route.
        /// </summary>
        public Task<CreateAuthorizationResult> AccountAuthorizationAsync(string requestToken, string code)
        {
            var input = new CreateAuthorizationInput(requestToken, code);

            return PostAs<CreateAuthorizationInput, CreateAuthorizationResult>("/account/auth", input);
        }

        /// <summary>
        /// This is the account counterpart of GetCustomerOtpCodeAsync, with the same arguments and
        /// the same "en" default.
        /// </summary>
        public Task<CreateCodeResult> GetAccountOtpCodeAsync(string accountToken, string optionId, string language = "en")
        {
            var input = new CreateCodeInput(accountToken, optionId, language);

            return PostAs<CreateCodeInput, CreateCodeResult>("/account/code", input);
        }

        public Task<CreateOptionsResult> GetAccountOtpOptionsAsync(string accountToken)
        {
            var input = new CreateOptionsInput(accountToken);

            return PostAs<CreateOptionsInput, CreateOptionsResult>("/account/options", input);
        }
    }
}
