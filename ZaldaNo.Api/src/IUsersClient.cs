/*
 * Contract for the signed-in user's own profile: read it, change the email by passcode, change the
 * password, fetch a payment profile, link a customer and delete the profile.
 */
using System.Threading.Tasks;
using ZaldaNo.Api.Models.Customers;
using ZaldaNo.Api.Models.OTP;
using ZaldaNo.Api.Models.Users;

namespace ZaldaNo.Api
{
    public interface IUsersClient
    {
        Task<UserResult> GetMyUserAsync();
        /// <summary>
        /// Returns a CreateCodeResult rather than an update result; VerifyOTPAndUpdateEmail returns
        /// the UpdateEmailResult.
        /// </summary>
        Task<CreateCodeResult> UpdateMyEmailAsync(UpdateEmailInput input);
        Task<UpdateEmailResult> VerifyOTPAndUpdateEmail(CreateAuthorizationInput input);
        Task<UpdatePasswordResult> UpdateMyPasswordAsync(UpdatePasswordInput input);
        Task<PaymentProfileResult> GetPaymentProfileAsync(string returnLink);
        Task<LinkCustomerResult> LinkCustomerAsync(string customerNumber, string accessToken);
        Task<DeleteUserResult> DeleteUserProfileAsync();
    }
}
