using ZaldaNo.Api.Models.Auth;
using System.Threading.Tasks;

namespace ZaldaNo.Mobile.Services.TokenApiService
{
    /// <summary>
    /// Handles the JWT bearer token: sign in, password change, recovery and sign-out.
    /// </summary>
    public interface IAuthApiService
    {
        /// <summary>
        /// Generate a new JWT bearer token by logging in/authenticating with Email (Username) / Password.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        Task<CreateTokenResult> CreateTokenAsync(CreateTokenInput input);

        /// <summary>
        /// Change a customer's password and refresh the JWT bearer token.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        Task<UpdateTokenResult> UpdateTokenAsync(UpdateTokenInput input);

        /// <summary>
        /// Request that a user's password be sent to the user's e-mail account.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        Task<CreateRecoverPasswordResult> RecoverPasswordAsync(CreateRecoverPasswordInput input);

        /// <summary>
        /// Logs out a user, clearing access token and updating user settings.
        /// </summary>
        void ClearToken();
    }
}
