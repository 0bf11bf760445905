using Xunit;
using ZaldaNo.Tests.ApiStandIn;
using ZaldaNo.Tests.Mobile;

namespace ZaldaNo.Tests.Profile
{
    /// <summary>
    /// My Profile from the menu: the customer number, change password, change e-mail with the
    /// code sent to the new address, delete profile, sign out.
    /// </summary>
    [Collection("Device")]
    public class UserProfileTests : IDisposable
    {
        readonly ProfilePhone _phones = new ProfilePhone();

        public void Dispose() => _phones.Dispose();

        [Fact]
        public async Task ChangedPasswordSignsInAfterSignOut()
        {
            await using var api = await StandIn.StartAsync();
            using var phone = _phones.Start(api);
            ProfilePhone.SignIn(phone);
            ProfilePhone.Open(phone, "My Profile");
            // The customer number on screen shows the profile page loaded for the signed-in user.
            Assert.True(phone.WaitFor("100000001"), phone.Screen());

            phone.Run("tap Change password");
            phone.Run("type Current password = " + StandIn.AnaPassword);
            phone.Run("type New password = Rainy-Day-3");
            phone.Run("type Confirm new password = Rainy-Day-3");
            phone.Run("tap Submit");
            Assert.True(phone.WaitFor("ALERT Done: Your password was changed."), phone.Screen());
            phone.Run("tap Ok");

            phone.Run("tap Sign out");
            // ProfilePhone.SignIn passes the profile marker as the screen to expect, so this line
            // is the check that the new password is accepted.
            ProfilePhone.SignIn(phone, StandIn.Ana, "Rainy-Day-3");
        }

        [Fact]
        public async Task WrongCurrentPasswordShowsTheServersMessageUntilAChangeSucceeds()
        {
            await using var api = await StandIn.StartAsync();
            using var phone = _phones.Start(api);
            ProfilePhone.SignIn(phone);
            ProfilePhone.Open(phone, "My Profile");

            phone.Run("tap Change password");
            phone.Run("type Current password = Not-Mine-9");
            phone.Run("type New password = Rainy-Day-3");
            phone.Run("type Confirm new password = Rainy-Day-3");
            phone.Run("tap Submit");
            // The server's error appears inline, not as an alert, and the new password fields keep
            // their text, so only the current password is retyped before submitting again.
            Assert.True(phone.WaitFor("The current password is not correct."), phone.Screen());
            Assert.DoesNotContain("ALERT", phone.Screen());

            phone.Run("type Current password = " + StandIn.AnaPassword);
            phone.Run("tap Submit");
            Assert.True(phone.WaitFor("ALERT Done: Your password was changed."), phone.Screen());
            // The text Run returns after the alert is dismissed must no longer contain the earlier
            // error.
            Assert.DoesNotContain("The current password is not correct.", phone.Run("tap Ok"));
        }

        [Fact]
        public async Task EmailChangesWithTheCodeSentToTheNewAddress()
        {
            const string newEmail = "ana.new@example.com";
            await using var api = await StandIn.StartAsync();
            using var phone = _phones.Start(api);
            ProfilePhone.SignIn(phone);
            ProfilePhone.Open(phone, "My Profile");

            phone.Run("tap Change e-mail");
            phone.Run("type New e-mail = " + newEmail);
            phone.Run("tap Submit");
            Assert.True(phone.WaitFor("We sent a code"), phone.Screen());
            Assert.Contains("[to " + newEmail + "] Your ZaldaNo code", api.Printed);
            var code = api.LastCode();

            // Any six digits other than the sent code will do as a wrong code, and the fallback
            // avoids a clash when the real code is 000000.
            phone.Run("type Code = " + (code == "000000" ? "111111" : "000000"));
            phone.Run("tap Verify code");
            Assert.True(phone.WaitFor("The code is not correct."), phone.Screen());
            phone.Run("type Code = " + code);
            phone.Run("tap Verify code");
            Assert.True(phone.WaitFor("ALERT Done: Your e-mail address was changed."), phone.Screen());
            phone.Run("tap Ok");

            phone.Run("tap Sign out");
            // Signing in with the new e-mail and the unchanged password shows the server stored
            // the new address.
            ProfilePhone.SignIn(phone, newEmail, StandIn.AnaPassword);
        }

        [Fact]
        public async Task DeletedProfileSignsOutAndCannotSignInAgain()
        {
            await using var api = await StandIn.StartAsync();
            using var phone = _phones.Start(api);
            ProfilePhone.SignIn(phone);
            ProfilePhone.Open(phone, "My Profile");

            phone.Run("tap Delete profile");
            // This Delete tap only opens the confirmation; the Cancel that follows is checked
            // before the profile is deleted for real.
            phone.Run("tap Delete");
            Assert.True(phone.WaitFor("CHOOSE Do you want to delete your profile?"), phone.Screen());
            phone.Run("tap Cancel");
            phone.Run("tap Delete");
            // The second Delete here picks the option in the confirmation prompt.
            phone.Run("tap Delete");
            Assert.True(phone.WaitFor("ALERT Done: Your profile was deleted."), phone.Screen());
            phone.Run("tap Ok");

            // The rejection text is passed as the screen to expect, and the profile marker must
            // not appear.
            phone.SignIn(StandIn.Ana, StandIn.AnaPassword, "The e-mail or password is not correct.");
            Assert.DoesNotContain("[Profile]", phone.Screen());
        }
    }
}
