using Xunit;
using ZaldaNo.Device;
using ZaldaNo.Tests.ApiStandIn;
using ZaldaNo.Tests.Mobile;

namespace ZaldaNo.Tests.Profile
{
    /// <summary>
    /// The phone of the settings and profile tests: its own data folder, started against the API
    /// stand-in, signed in or as a guest through the login page.
    /// </summary>
    sealed class ProfilePhone : IDisposable
    {
        public readonly string DataFolder = Path.Combine(Path.GetTempPath(), "zaldano-profile-" + Guid.NewGuid().ToString("N"));

        public Phone Start(StandIn api, string platform = null)
        {
            var phone = new Phone(new PhoneOptions { ApiUrl = new Uri($"http://127.0.0.1:{api.Url.Port}/"), DataFolder = DataFolder, Platform = platform ?? Xamarin.Forms.Device.Android });
            phone.Start();
            return phone;
        }

        public static void SignIn(Phone phone, string email = StandIn.Ana, string password = StandIn.AnaPassword)
        {
            phone.SignIn(email, password, "[Profile]");
        }

        public static void Open(Phone phone, string menuItem)
        {
            phone.Run("tap Profile");
            Assert.True(phone.WaitFor("- " + menuItem), phone.Screen());
            phone.Run("tap " + menuItem);
        }

        public void Dispose()
        {
            Plugin.Fingerprint.CrossFingerprint.Sensor = null;
            Directory.Delete(DataFolder, true);
        }
    }
}
