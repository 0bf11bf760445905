/*
 * Implements IUsersClient on top of BaseClient, which receives the "users" path in its
 * constructor. Each member maps to a single HTTP call made through the inherited GetAs, PutAs or
 * DeleteAs helpers, which take a relative path and, for PUT, an input model.
 */
using System.Threading.Tasks;
using ZaldaNo.Api.Models.Customers;
using ZaldaNo.Api.Models.OTP;
using ZaldaNo.Api.Models.Users;

namespace ZaldaNo.Api.Internal
{
    internal class UsersClient : BaseClient, IUsersClient
    {
        private const string Path = "users";

        public UsersClient(ZaldaNoClient parent) : base(parent, Path)
        {
        }

        public Task<UserResult> GetMyUserAsync()
        {
            return GetAs<UserResult>("/me");
        }

        public Task<UpdatePasswordResult> UpdateMyPasswordAsync(UpdatePasswordInput input)
        {
            return PutAs<UpdatePasswordInput, UpdatePasswordResult>("/me/password", input);
        }

        public Task<CreateCodeResult> UpdateMyEmailAsync(UpdateEmailInput input)
        {
            // Requesting the email change yields a CreateCodeResult; VerifyOTPAndUpdateEmail then
            // PUTs to "/me/email/verify".
            return PutAs<UpdateEmailInput, CreateCodeResult>("/me/email", input);
        }

        public Task<UpdateEmailResult> VerifyOTPAndUpdateEmail(CreateAuthorizationInput input)
        {
            return PutAs<CreateAuthorizationInput, UpdateEmailResult>("/me/email/verify", input);
        }

        public Task<PaymentProfileResult> GetPaymentProfileAsync(string returnLink)
        {
            return GetAs<PaymentProfileResult>("/me/payprofile");
        }

        public Task<LinkCustomerResult> LinkCustomerAsync(string customeerNumber, string accessToken)
        {
            // The access token travels in the request body, not in the path.
            LinkCustomerInput input = new LinkCustomerInput(accessToken);

            // The customer number is appended unchanged, so 123 gives "/me/customer/123".
            return PutAs<LinkCustomerInput, LinkCustomerResult>("/me/customer/" + customeerNumber, input);
        }

        public Task<DeleteUserResult> DeleteUserProfileAsync()
        {
            // Uses "/delete-user" rather than a path under "/me".
            return DeleteAs<DeleteUserResult>("/delete-user");
        }
    }
}
