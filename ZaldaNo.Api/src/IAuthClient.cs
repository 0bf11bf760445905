/*
 * Contract for sign-in and credential flows: creating and refreshing tokens, reauthenticating with
 * a refresh token, password recovery and change notices, and registering a user by one-time
 * passcode.
 */
using System.Threading.Tasks;
using ZaldaNo.Api.Models.Auth;
using ZaldaNo.Api.Models.Internal;
using ZaldaNo.Api.Models.OTP;
using ZaldaNo.Api.Models.Users;

namespace ZaldaNo.Api
{
    public interface IAuthClient
    {
        Task<CreateTokenResult> CreateTokenAsync(CreateTokenInput input);
        Task<UpdateTokenResult> UpdateTokenAsync(UpdateTokenInput input);
        /// <summary>
        /// Reports success as the tuple's bool, with a message beside it instead of a result model.
        /// </summary>
        Task<(bool, string message)> ReauthenticateAsync(string refreshToken);
        Task<CreateRecoverPasswordResult> RecoverPasswordAsync(CreateRecoverPasswordInput input);
        /// <summary>
        /// The only synchronous member.
        /// </summary>
        void ClearToken();
        Task<CreateCodeResult> SendOTPToUpdatePassword(string email);
        Task<CreatePasswordChangedEmailResult> CreatePasswordChangedEmailAsync(CreatePasswordChangeInput input);
        Task<CreateCodeResult> SendOTPToRegisterUserAsync(RegisterUserInput input);
        Task<CreateUserResult> VerifyOTPAndRegisterUserAsync(CreateAuthorizationInput input);
    }
}
