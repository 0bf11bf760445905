/*
 * Checks the auth client's sign-in, token renewal, registration and password flows, and the users
 * client's profile operations, each against a fresh local test server. One-time codes are read
 * back with server.LastCode and sent mail with server.Printed, so the code-based flows run without
 * a mailbox. Several tests target ZaldaNoClient itself. They cover the base address built from the
 * API URL and version, the bearer header kept across SetApiVersion, and the single renew-and-retry
 * in AuthorizationGuardAsync on a 401.
 */
using System.Net;
using ZaldaNo.Api;
using ZaldaNo.Api.Models;
using ZaldaNo.Api.Models.Auth;
using ZaldaNo.Api.Models.OTP;
using ZaldaNo.Api.Models.Users;
using Xunit;
using static ZaldaNo.Tests.ApiStandIn.StandIn;

namespace ZaldaNo.Tests.ApiStandIn
{
    public class AuthTests
    {
        [Fact]
        public async Task SignInGivesTokensThatOpenTheUser()
        {
            await using var server = await StartAsync();
            var client = await server.SignInAsync();
            var me = await client.Users.GetMyUserAsync();
            Assert.Equal(Ana, me.Email);
            Assert.Equal("100000001", me.CustomerNumber.Number);

            // A client made from a saved token, as at the app's start, keeps it when the version changes.
            var token = (await server.Client().Auth.CreateTokenAsync(new CreateTokenInput(Ana, AnaPassword))).AccessToken;
            // SetApiVersion replaces the HttpClient but copies the old Authorization header onto
            // the new one, so the saved token still opens the user under v2.
            var saved = new ZaldaNoClient(server.Url, ApiVersionEnum.V1, token);
            saved.SetApiVersion(ApiVersionEnum.V2);
            Assert.Equal(Ana, (await saved.Users.GetMyUserAsync()).Email);
        }

        [Fact]
        public async Task ApiServedUnderASubPathIsCalledUnderIt()
        {
            // A bare HttpListener records the raw request path that the client sends, with no API
            // behind it.
            var port = ServerServices.ServerServicesTests.FreePort();
            using var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            // The trailing slash on /api/ matters: new Uri(base, "v1/") resolves to /api/v1/,
            // while a base ending in /api would resolve to /v1/.
            var call = new ZaldaNoClient(new Uri($"http://127.0.0.1:{port}/api/")).Auth.CreateTokenAsync(new CreateTokenInput(Ana, AnaPassword));
            var context = await listener.GetContextAsync();
            // Closing the empty response lets the test read the recorded path; the pending call
            // itself is then expected to fail.
            context.Response.Close();
            Assert.StartsWith("/api/v1/", context.Request.Url.AbsolutePath);
            await Assert.ThrowsAnyAsync<Exception>(() => call);
        }

        [Fact]
        public async Task WrongPasswordIsRefusedAsABadLoginNotUnauthorized()
        {
            await using var server = await StartAsync();
            // A bad login must be a 400 with its own reason, because only a 401 starts the renewal
            // in AuthorizationGuardAsync.
            var e = await FailsAsync(() => server.SignInAsync(Ana, "wrong"), ReasonCodeEnum.CreateTokenInvalidLogin);
            Assert.Equal(HttpStatusCode.BadRequest, e.StatusCode);
        }

        [Fact]
        public async Task RefreshGivesANewPairAndRetiresTheOldOne()
        {
            await using var server = await StartAsync();
            var client = server.Client();
            var first = await client.Auth.CreateTokenAsync(new CreateTokenInput(Ana, AnaPassword));
            // The refreshed pair replaces the first, and the client keeps working. The old access
            // token gets 401 from a new client that has no refresh token to renew with, and the
            // old refresh token is refused.
            var second = await client.Auth.UpdateTokenAsync(new UpdateTokenInput(first.RefreshToken));
            Assert.NotEqual(first.AccessToken, second.AccessToken);
            Assert.Equal(Ana, (await client.Users.GetMyUserAsync()).Email);
            var old = new ZaldaNoClient(server.Url, ApiVersionEnum.V2, first.AccessToken);
            var e = await Assert.ThrowsAsync<BadResponseException>(() => old.Users.GetMyUserAsync());
            Assert.Equal(HttpStatusCode.Unauthorized, e.StatusCode);
            await FailsAsync(() => client.Auth.UpdateTokenAsync(new UpdateTokenInput(first.RefreshToken)), ReasonCodeEnum.RefreshTokenInvalidOrExpired);
        }

        [Fact]
        public async Task ExpiredRefreshTokenIsRefusedWithoutUnauthorized()
        {
            // A zero refresh lifetime expires the refresh token at once. The refusal is a 400
            // rather than a 401, and ReauthenticateAsync reports it as false in Item1.
            await using var server = await StartAsync(new() { ["RefreshTokenLifetime"] = "00:00:00" });
            var client = server.Client();
            var tokens = await client.Auth.CreateTokenAsync(new CreateTokenInput(Ana, AnaPassword));
            var e = await FailsAsync(() => client.Auth.UpdateTokenAsync(new UpdateTokenInput(tokens.RefreshToken)), ReasonCodeEnum.RefreshTokenInvalidOrExpired);
            Assert.Equal(HttpStatusCode.BadRequest, e.StatusCode);
            Assert.False((await client.Auth.ReauthenticateAsync(tokens.RefreshToken)).Item1);
        }

        [Fact]
        public async Task ExpiredAccessTokenIsRenewedOnUnauthorized()
        {
            // The 600 ms wait outlasts the 0.5 s access token, so the call first gets 401;
            // AuthorizationGuardAsync then renews with the refresh token and retries once.
            await using var server = await StartAsync(new() { ["AccessTokenLifetime"] = "00:00:00.5" });
            var client = await server.SignInAsync();
            await Task.Delay(600);
            Assert.Equal(Ana, (await client.Users.GetMyUserAsync()).Email);
        }

        [Fact]
        public async Task SignedOutClientIsUnauthorized()
        {
            await using var server = await StartAsync();
            var client = await server.SignInAsync();
            // After ClearToken the call is answered with 401 and the error reaches the caller.
            client.Auth.ClearToken();
            var e = await Assert.ThrowsAsync<BadResponseException>(() => client.Users.GetMyUserAsync());
            Assert.Equal(HttpStatusCode.Unauthorized, e.StatusCode);
        }

        [Fact]
        public async Task ReauthenticateAcceptsALiveRefreshToken()
        {
            await using var server = await StartAsync();
            var client = server.Client();
            var tokens = await client.Auth.CreateTokenAsync(new CreateTokenInput(Ana, AnaPassword));
            Assert.True((await client.Auth.ReauthenticateAsync(tokens.RefreshToken)).Item1);
        }

        [Fact]
        public async Task RegistrationWithTheMailedCodeCreatesAUserThatCanSignIn()
        {
            await using var server = await StartAsync();
            var client = server.Client();
            // A wrong code, here the real one with a prefix, is refused without spending the
            // request token, which then succeeds with the right code. Registering an address that
            // already has a user is refused.
            var request = await client.Auth.SendOTPToRegisterUserAsync(new RegisterUserInput("new.user@example.com", "Pass-word-9", "en"));
            await FailsAsync(() => client.Auth.VerifyOTPAndRegisterUserAsync(new CreateAuthorizationInput(request.RequestToken, "x" + server.LastCode())),
                ReasonCodeEnum.OTPCreateAccountAuthorizationInvalidCode);
            var created = await client.Auth.VerifyOTPAndRegisterUserAsync(new CreateAuthorizationInput(request.RequestToken, server.LastCode()));
            Assert.Equal(CreateUserStatus.Success, created.Status);
            Assert.Equal("new.user@example.com", created.User.Email);
            await server.SignInAsync("new.user@example.com", "Pass-word-9");
            await FailsAsync(() => client.Auth.SendOTPToRegisterUserAsync(new RegisterUserInput(Ana, "x")), ReasonCodeEnum.RegisterUserEmailAlreadyExists);
        }

        [Fact]
        public async Task PasswordRecoveryMailsALink()
        {
            await using var server = await StartAsync();
            // The reset link is the given page plus a reset query parameter, mailed to the user;
            // Printed logs each mail under a [to address] tag.
            await server.Client().Auth.RecoverPasswordAsync(new CreateRecoverPasswordInput(Ana, new Uri("https://www.zaldano.example/reset")));
            Assert.Contains($"[to {Ana}]", server.Printed);
            Assert.Contains("https://www.zaldano.example/reset?reset=", server.Printed);
        }

        [Fact]
        public async Task PasswordChangeByCodeSetsTheNewPassword()
        {
            await using var server = await StartAsync();
            var client = server.Client();
            // Changing the password by code needs no sign-in: the code goes to the user's address,
            // and the new password then signs in.
            var request = await client.Auth.SendOTPToUpdatePassword(Ana);
            await client.Auth.CreatePasswordChangedEmailAsync(new CreatePasswordChangeInput(request.RequestToken, server.LastCode(), "Brand-New-3") { Language = "en" });
            await server.SignInAsync(Ana, "Brand-New-3");
        }
    }

    /// <summary>
    /// Operations on the signed-in user's own profile, each run through a signed-in client.
    /// </summary>
    public class UsersTests
    {
        [Fact]
        public async Task EmailChangeByCodeChangesTheSignIn()
        {
            await using var server = await StartAsync();
            var client = await server.SignInAsync();
            // The change takes effect only after the mailed code is verified, and a notice goes to
            // the old address.
            var request = await client.Users.UpdateMyEmailAsync(new UpdateEmailInput("ana@example.org"));
            await client.Users.VerifyOTPAndUpdateEmail(new CreateAuthorizationInput(request.RequestToken, server.LastCode()));
            Assert.Equal("ana@example.org", (await client.Users.GetMyUserAsync()).Email);
            Assert.Contains($"[to {Ana}] Your ZaldaNo e-mail was changed", server.Printed);
        }

        [Fact]
        public async Task EmailInUseIsRefused()
        {
            await using var server = await StartAsync();
            var client = await server.SignInAsync();
            await FailsAsync(() => client.Users.UpdateMyEmailAsync(new UpdateEmailInput(Ben)), ReasonCodeEnum.UpdateEmailAddressInUse);
        }

        [Fact]
        public async Task PasswordChangeNeedsTheOldPassword()
        {
            await using var server = await StartAsync();
            var client = await server.SignInAsync();
            // The old password must match before the new one is set, and only the new one signs in
            // afterwards.
            await FailsAsync(() => client.Users.UpdateMyPasswordAsync(new UpdatePasswordInput("wrong", "Other-1")), ReasonCodeEnum.UpdatePasswordIncorrectOld);
            await client.Users.UpdateMyPasswordAsync(new UpdatePasswordInput(AnaPassword, "Other-1"));
            await server.SignInAsync(Ana, "Other-1");
        }

        [Fact]
        public async Task PaymentProfileCarriesTheUsersKubraToken()
        {
            await using var server = await StartAsync();
            // The payment profile returns this user's token from the test data together with a
            // login address.
            var profile = await (await server.SignInAsync()).Users.GetPaymentProfileAsync(null);
            Assert.Equal("kb-7d1e", profile.Token);
            Assert.NotNull(profile.LoginUri);
        }

        [Fact]
        public async Task LinkingAVerifiedCustomerGivesTheUserItsAccounts()
        {
            await using var server = await StartAsync();
            var client = await server.SignInAsync(Ben, BenPassword);
            // The second user, with no customer linked, finds a customer by last name, proves
            // control with a mailed code and gets a proof token. That token links only the
            // customer it was issued for, so the first user's customer is refused. The linked
            // account is the one refused to the first user in the account tests.
            var token = (await client.Customers.ListCustomersAsync(lastName: "Okafor")).Customers.Single().Token;
            var request = await client.OTP.GetCustomerOtpCodeAsync(token, "email");
            var proof = await client.OTP.CustomerAuthorizationAsync(request.RequestToken, server.LastCode());
            await FailsAsync(() => client.Users.LinkCustomerAsync("100000001", proof.AccessToken), ReasonCodeEnum.LinkCustomerUnauthorizedToken);
            var linked = await client.Users.LinkCustomerAsync("100000002", proof.AccessToken);
            Assert.Equal("3456789012", linked.AccountNumbers.Single().Number);
            Assert.Equal("100000002", (await client.Users.GetMyUserAsync()).CustomerNumber.Number);
        }

        [Fact]
        public async Task DeletedUserCanNoLongerSignIn()
        {
            await using var server = await StartAsync();
            // After deletion, signing in fails as an ordinary invalid login.
            await (await server.SignInAsync()).Users.DeleteUserProfileAsync();
            await FailsAsync(() => server.SignInAsync(), ReasonCodeEnum.CreateTokenInvalidLogin);
        }
    }
}
