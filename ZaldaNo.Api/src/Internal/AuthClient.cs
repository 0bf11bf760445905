/*
 * Calls the "auth" routes for tokens, reauthentication, password recovery and change, and
 * registration. CreateTokenAsync and UpdateTokenAsync store the returned access and refresh tokens
 * on the parent client through BaseClient, and ClearToken sets both to null. The other methods
 * pass their input through and return the response task.
 */
using System.Net.Http.Headers;
using System.Threading.Tasks;
using ZaldaNo.Api.Extensions;
using ZaldaNo.Api.Models.Auth;
using ZaldaNo.Api.Models.OTP;
using ZaldaNo.Api.Models.Users;
using ZaldaNo.Api.Models.Internal;

namespace ZaldaNo.Api.Internal
{
    internal class AuthClient : BaseClient, IAuthClient
    {
        private const string Path = "auth";

        public AuthClient(ZaldaNoClient parent) : base(parent, Path) { }

        public async Task<CreateTokenResult> CreateTokenAsync(CreateTokenInput input)
        {
            // The tokens are stored only after this POST completes. If it throws, the parent keeps
            // its previous tokens.
            var result = await PostAs<CreateTokenInput, CreateTokenResult>("/token", input).ConfigureAwait(false);

            SetAuthenticationToken(result.AccessToken, result.RefreshToken);

            return result;
        }

        public async Task<UpdateTokenResult> UpdateTokenAsync(UpdateTokenInput input)
        {
            // Like CreateTokenAsync, but it uses PUT on the same "/token" path.
            var result = await PutAs<UpdateTokenInput, UpdateTokenResult>("/token", input).ConfigureAwait(false);

            SetAuthenticationToken(result.AccessToken, result.RefreshToken);

            return result;
        }

        public async Task<(bool, string)> ReauthenticateAsync(string refreshToken)
        {
            // An empty access token fails the helper's non-empty check, so no header is set and
            // the current Authorization header is used as it is. The refresh token goes into the
            // query as given.
            return await GetAs<(bool, string)>($"/reauthenticate?refreshToken={ refreshToken }", accessToken: "");
        }

        public Task<CreateRecoverPasswordResult> RecoverPasswordAsync(CreateRecoverPasswordInput input)
        {
            return PostAs<CreateRecoverPasswordInput, CreateRecoverPasswordResult>("/recovery/password", input);
        }
        public void ClearToken()
        {
            // Both tokens are passed to the parent as null, and the parent decides how null is
            // handled.
            SetAuthenticationToken(null, null);
        }

        public Task<CreateCodeResult> SendOTPToUpdatePassword(string email)
        {
            // The body is null; the email goes in the query string, escaped.
            return PutAs<CreatePasswordChangedEmailInput, CreateCodeResult>($"/changePassword/OTP?email={System.Uri.EscapeDataString(email)}",null);
        }

       public Task<CreatePasswordChangedEmailResult> CreatePasswordChangedEmailAsync(CreatePasswordChangeInput input)
        {
            // The interpolated string has no placeholders, so the path is always
            // "auth/changePassword/Verify".
            return PutAs<CreatePasswordChangeInput, CreatePasswordChangedEmailResult>($"/changePassword/Verify", input);
        }

        public Task<CreateCodeResult> SendOTPToRegisterUserAsync(RegisterUserInput input)
        {
            // The two registration calls POST to sibling routes, "/register" and
            // "/register/verify".
            return PostAs<RegisterUserInput, CreateCodeResult>($"/register", input);
        }

        public Task<CreateUserResult> VerifyOTPAndRegisterUserAsync(CreateAuthorizationInput input)
        {
            return PostAs<CreateAuthorizationInput, CreateUserResult>($"/register/verify", input);
        }


    }
}
