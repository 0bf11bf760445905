/*
 * Wraps the user endpoints of the shared client. Each method forwards its arguments, packed into
 * the API's input types where needed, and returns the client's task without awaiting it, so
 * results and errors reach the caller as they are. Changing an e-mail takes two calls in order:
 * SendUpdateEmailCodeAsync, then VerifyUpdateEmailCodeAsync with a request token and the code.
 */
using System;
using System.Threading.Tasks;
using ZaldaNo.Api.Models.Customers;
using ZaldaNo.Api.Models.OTP;
using ZaldaNo.Api.Models.Users;
using ZaldaNo.Mobile.Services.ZaldaNoClientService;

namespace ZaldaNo.Mobile.Services.UserApiService
{
    /// <summary>
    /// Calls for the signed-in user's own profile, through the shared client.
    /// </summary>
    public class DefaultUserApiService : IUserApiService
    {
        /// <summary>
        /// Client is read afresh on every call rather than kept here.
        /// </summary>
        private readonly IZaldaNoClientService _backendService;

        public DefaultUserApiService(IZaldaNoClientService backendService)
        {
            _backendService = backendService;
        }

        public Task<UserResult> GetUserAsync()
        {
            return _backendService.Client.Users.GetMyUserAsync();
        }

        /// <summary>
        /// The API changes an e-mail in two steps now (a code sent, then verified), which this
        /// one-step call cannot do.
        /// </summary>
        public Task<UpdateEmailResult> UpdateEmailAsync(string email)
        {
            throw new NotSupportedException("The e-mail is changed by code: UpdateMyEmailAsync, then VerifyOTPAndUpdateEmail.");
        }

        /// <summary>
        /// First step of the e-mail change: the result describes the created code, and the e-mail
        /// itself is not yet changed.
        /// </summary>
        public Task<CreateCodeResult> SendUpdateEmailCodeAsync(string email)
        {
            return _backendService.Client.Users.UpdateMyEmailAsync(new UpdateEmailInput(email));
        }

        /// <summary>
        /// Second step: the request token and the code the user entered travel together as one
        /// authorization input.
        /// </summary>
        public Task<UpdateEmailResult> VerifyUpdateEmailCodeAsync(string requestToken, string code)
        {
            return _backendService.Client.Users.VerifyOTPAndUpdateEmail(new CreateAuthorizationInput(requestToken, code));
        }

        public Task<DeleteUserResult> DeleteUserProfileAsync()
        {
            return _backendService.Client.Users.DeleteUserProfileAsync();
        }

        public Task<UpdatePasswordResult> UpdatePasswordAsync(string oldPassword, string password)
        {
            return _backendService.Client.Users.UpdateMyPasswordAsync(new UpdatePasswordInput(oldPassword, password));
        }

        /// <summary>
        /// returnLink is passed through to the API unchanged.
        /// </summary>
        public Task<PaymentProfileResult> GetPaymentProfileAsync(string returnLink)
        {
            return _backendService.Client.Users.GetPaymentProfileAsync(returnLink);
        }

        public Task<LinkCustomerResult> LinkCustomerAsync(string customerNumber, string accessToken)
        {
            return _backendService.Client.Users.LinkCustomerAsync(customerNumber, accessToken);
        }
    }
}
