using Com.Peldatec.Mobile;
using ZaldaNo.Mobile.ViewModels;
using ZaldaNo.Tests.ApiStandIn;
using ZaldaNo.Tests.Mobile;
using Xunit;

namespace ZaldaNo.Tests.MobileHome
{
    /// <summary>Sign-in, session restore, logout, guest and password recovery, from the app's start.</summary>
    [Collection("Device")]
    public class SignInTests : HomeDevice
    {
        [Fact]
        public async Task SignInShowsTheAccountHomeAndTheNextStartRestoresTheSession()
        {
            await using var api = await StandIn.StartAsync();
            var phone = SignIn(api);
            var home = phone.Screen();
            Assert.Contains("12 Elm St", home);
            Assert.Contains("A payment is scheduled.", home);
            Assert.Contains("Meter E100200", home);
            Assert.DoesNotContain("Continue as guest", home);

            // A fresh start against the same API lands on the account home, not the sign-in
            // screen. The saved session is restored.
            phone = Start(api);
            Assert.True(phone.WaitFor("$184.37"), phone.Screen());
            Assert.DoesNotContain("Continue as guest", phone.Screen());
        }

        [Fact]
        public async Task TimedEventLastsNoLongerThanTheActionTook()
        {
            await using var api = await StandIn.StartAsync();
            var log = new StringWriter();
            // The analytics log writer is process-wide. Wrapping it in a synchronized writer lets
            // app threads write while the test reads it.
            Microsoft.AppCenter.AppCenter.LogWriter = TextWriter.Synchronized(log);
            try
            {
                var phone = Start(api);
                var clock = System.Diagnostics.Stopwatch.StartNew();
                phone.SignIn(StandIn.Ana, StandIn.AnaPassword, "$184.37");
                // Takes the duration from the first "Login {" line. If no such line is found, the
                // group is empty and TimeSpan.Parse throws, so the test fails.
                var duration = System.Text.RegularExpressions.Regex.Match(log.ToString(), @"Login \{.*event-duration=([\d:.]+)").Groups[1].Value;
                Assert.InRange(TimeSpan.Parse(duration), TimeSpan.Zero, clock.Elapsed);
            }
            finally
            {
                // Restored in finally, so later tests do not write into this test's buffer.
                Microsoft.AppCenter.AppCenter.LogWriter = Console.Error;
            }
        }

        [Fact]
        public async Task WrongPasswordShowsTheInvalidLoginMessage()
        {
            await using var api = await StandIn.StartAsync();
            var phone = Start(api);
            Assert.True(phone.WaitFor("Continue as guest"), phone.Screen());
            // Checked before signing in, to prove the message comes from the failed attempt.
            Assert.DoesNotContain("The e-mail or password is not correct.", phone.Screen());
            phone.Run($"type E-mail = {StandIn.Ana}");
            phone.Run("type Password = Rainy-Day-2");

            var screen = phone.Run("tap Sign in");

            Assert.Contains("The e-mail or password is not correct.", screen);
            Assert.Contains("Continue as guest", screen);
        }

        [Fact]
        public async Task UserWithoutACustomerRegistersByCodeAndReachesTheLinkedAccount()
        {
            await using var api = await StandIn.StartAsync();
            // This user has no customer, so signing in ends on the search screen instead of the
            // account home.
            var phone = SignIn(api, StandIn.Ben, StandIn.BenPassword, "Search by:");
            Assert.Contains("== Not a customer yet ==", phone.Run("tap Not a customer?"));
            phone.Run("back");
            var home = phone.Run("back");
            Assert.DoesNotContain("Total due", home);
            Assert.DoesNotContain("Account details", home);

            phone.Run("tap Profile");
            phone.Run("tap My Profile");
            phone.Run("tap Sign out");
            // Signing out and in again returns to the search screen, since the first visit linked
            // nothing.
            phone.SignIn(StandIn.Ben, StandIn.BenPassword, "Search by:");
            phone.Run("pick Search by = Customer Number");
            phone.Run("type Customer number = 100000002");
            phone.Run("type ZIP code = 12601");
            phone.Run("tap Submit");
            Assert.True(phone.WaitFor("Select OTP option"), phone.Screen());
            phone.Run("tap email");
            phone.Run("type Code = 000000");
            phone.Run("tap Submit");
            Assert.True(phone.WaitFor("The code is not correct."), phone.Screen());
            phone.Run("type Code = " + api.LastCode());
            phone.Run("tap Submit");

            Assert.True(phone.WaitFor("3456-7890-12-3"), phone.Screen());
            Assert.Contains("7 River Rd", phone.Screen());
            Assert.Contains("3456789012", (string)api.Data["Users"][1]["Accounts"][0]);
        }

        [Fact]
        public async Task LogoutForgetsTheSessionKeepsTheRememberedEmailAndEndsTheRecording()
        {
            await using var api = await StandIn.StartAsync();
            var phone = Start(api);
            Assert.True(phone.WaitFor("Continue as guest"), phone.Screen());
            phone.Run($"type E-mail = {StandIn.Ana}");
            phone.Run($"type Password = {StandIn.AnaPassword}");
            // With Remember me on, the e-mail survives the logout below.
            phone.Run("toggle Remember me");
            phone.Run("tap Sign in");
            Assert.True(phone.WaitFor("$184.37"), phone.Screen());
            Assert.True(Fennevel.IsStarted);

            phone.Run("tap Profile");
            phone.Run("tap My Profile");
            var profile = Assert.IsType<UserProfileViewModel>(Shown(phone));
            // The logout command runs on the phone's main thread, as a UI-bound command needs.
            phone.OnMain(() => profile.LogoutCommand.Execute(null));

            Assert.True(phone.WaitFor("Continue as guest"), phone.Screen());
            Assert.Contains($"E-mail: [{StandIn.Ana}]", phone.Screen());
            // Fennevel started at sign-in and stops at logout.
            Assert.False(Fennevel.IsStarted);
            // A new start shows the sign-in screen again, so the session was not kept.
            phone = Start(api);
            Assert.True(phone.WaitFor("Continue as guest"), phone.Screen());
        }

        [Fact]
        public async Task GuestHomeLeadsToTheTabsMenusAndBackToSignIn()
        {
            await using var api = await StandIn.StartAsync();
            var phone = Start(api);
            Assert.True(phone.WaitFor("Continue as guest"), phone.Screen());

            var home = phone.Run("tap Continue as guest");
            Assert.Contains("Sign in or register", home);
            Assert.Contains("Enter a meter reading", home);
            Assert.IsType<GuestViewModel>(Shown(phone));

            var menu = phone.Run("tap Contact us");
            Assert.Contains("- Email", menu);
            Assert.Contains("- Phone", menu);
            Assert.Contains("- Mail", menu);
            phone.Run("tap Phone");
            Assert.IsType<ContactPhoneViewModel>(Shown(phone));

            phone.Run("tap Home");
            Assert.Contains("Continue as guest", phone.Run("tap Sign in or register"));
        }

        [Fact]
        public async Task ForgotPasswordSendsTheResetMail()
        {
            await using var api = await StandIn.StartAsync();
            var phone = Start(api);
            Assert.True(phone.WaitFor("Forgot password?"), phone.Screen());
            // The reset button stays disabled until an e-mail is typed.
            Assert.Contains("[Reset password] (disabled)", phone.Run("tap Forgot password?"));

            phone.Run($"type E-mail = {StandIn.Ana}");
            var screen = phone.Run("tap Reset password");

            Assert.Contains("a link to reset your password is on its way", screen);
            Assert.DoesNotContain("[Reset password]", screen);
            Assert.Contains("Reset your ZaldaNo password", api.Printed);
            Assert.Contains("choose a new password: https://www.zaldano.example/password/reset?reset=", api.Printed);
        }
    }
}
