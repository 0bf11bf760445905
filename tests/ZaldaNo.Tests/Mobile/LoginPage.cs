using Xunit;
using ZaldaNo.Device;

namespace ZaldaNo.Tests.Mobile
{
    /// <summary>The app's login page, as the device tests drive it after the start.</summary>
    static class LoginPage
    {
        /// <summary>Signs in with the e-mail and password and waits for the text of what follows.</summary>
        public static void SignIn(this Phone phone, string email, string password, string then)
        {
            Assert.True(phone.WaitFor("Continue as guest"), phone.Screen());
            phone.Run("type E-mail = " + email);
            phone.Run("type Password = " + password);
            phone.Run("tap Sign in");
            Assert.True(phone.WaitFor(then), phone.Screen());
        }
    }
}
