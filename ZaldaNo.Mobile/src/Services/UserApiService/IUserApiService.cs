using ZaldaNo.Api.Models.Customers;
using ZaldaNo.Api.Models.OTP;
using ZaldaNo.Api.Models.Users;
using System.Threading.Tasks;

namespace ZaldaNo.Mobile.Services.UserApiService
{
    /// <summary>
    /// Calls for the signed-in user's own profile.
    /// </summary>
    public interface IUserApiService
    {
        /// <summary>
        /// Request for active user details.
        /// </summary>
        /// <returns></returns>
        Task<UserResult> GetUserAsync();

        /// <summary>
        /// Request to update an Active User's primary e-mail address.
        /// </summary>
        /// <param name="email"></param>
        /// <returns></returns>
        Task<UpdateEmailResult> UpdateEmailAsync(string email);

        /// <summary>
        /// Request a code sent to the new e-mail address; the address changes once the code is
        /// verified.
        /// </summary>
        Task<CreateCodeResult> SendUpdateEmailCodeAsync(string email);

        /// <summary>
        /// Verify the code of an e-mail change, which makes the new address the user's.
        /// </summary>
        Task<UpdateEmailResult> VerifyUpdateEmailCodeAsync(string requestToken, string code);

        /// <summary>
        /// Request to delete the Active User's profile.
        /// </summary>
        Task<DeleteUserResult> DeleteUserProfileAsync();

        /// <summary>
        /// Request to update an Active User's password.
        /// </summary>
        /// <param name="oldPassword"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        Task<UpdatePasswordResult> UpdatePasswordAsync(string oldPassword, string password);

        /// <summary>
        /// Request to load the Payment Gateway's UI to enable a user to update their account(s) payment profile.
        /// </summary>
        /// <param name="returnLink"></param>
        /// <returns></returns>
        Task<PaymentProfileResult> GetPaymentProfileAsync(string returnLink);

        /// <summary>
        /// Requires password access token
        /// </summary>
        /// <param name="customerNumber"></param>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        Task<LinkCustomerResult> LinkCustomerAsync(string customerNumber, string accessToken);
    }
}
