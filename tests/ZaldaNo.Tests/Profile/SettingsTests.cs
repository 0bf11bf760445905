using Xunit;
using ZaldaNo.Tests.ApiStandIn;

namespace ZaldaNo.Tests.Profile
{
    /// <summary>
    /// Application settings from the menu: terms and privacy pages, the language (which reloads
    /// every screen's texts and is kept), biometric sign-in on the fingerprint stand-in.
    /// </summary>
    [Collection("Device")]
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own data
        /// folder, and Dispose removes it afterwards.
        /// </summary>
        readonly ProfilePhone _phones = new ProfilePhone();

        public void Dispose() => _phones.Dispose();

        [Fact]
        public async Task GuestOpensTermsAndPrivacyPagesFromSettings()
        {
            // The API is disposed after the phone declared below, because using declarations are
            // disposed in reverse order.
            await using var api = await StandIn.StartAsync();
            using var phone = _phones.Start(api);
            Assert.True(phone.WaitFor("Continue as guest"), phone.Screen());
            phone.Run("tap Continue as guest");
            ProfilePhone.Open(phone, "Application Settings");
            Assert.True(phone.WaitFor("[Terms and Conditions]"), phone.Screen());

            phone.Run("tap Terms and Conditions");
            Assert.True(phone.WaitFor("web: https://www.zaldano.example/terms"), phone.Screen());
            phone.Run("back");
            phone.Run("tap Privacy Policy");
            Assert.True(phone.WaitFor("web: https://www.zaldano.example/privacy"), phone.Screen());
        }

        [Fact]
        public async Task NewLanguageReloadsTextsOfOpenScreensAndIsKept()
        {
            await using var api = await StandIn.StartAsync();
            using (var phone = _phones.Start(api, Xamarin.Forms.Device.iOS))
            {
                Assert.True(phone.WaitFor("Continue as guest"), phone.Screen());
                phone.Run("tap Continue as guest");
                ProfilePhone.Open(phone, "Application Settings");
                Assert.True(phone.WaitFor("Application language"), phone.Screen());

                // The test waits for the marked entry before toggling Spanish, so the toggle does
                // not run before the list is shown.
                phone.Run("tap Automatic (device language)");
                Assert.True(phone.WaitFor("(x) Automatic"), phone.Screen());
                phone.Run("toggle Spanish");
                phone.Run("tap Continue");
                Assert.True(phone.WaitFor("(x) Español"), phone.Screen());

                // Going back must show the settings screen already in Spanish without reopening
                // it.
                phone.Run("back");
                var settings = phone.Screen();
                Assert.Contains("Idioma de la aplicación", settings);
                Assert.Contains("[Español]", settings);
                Assert.Contains("[Política de privacidad]", settings);
                phone.Run("tap Home");
                Assert.True(phone.WaitFor("Iniciar sesión o registrarse"), phone.Screen());
            }

            // The first phone is disposed before this one starts on the same data folder and API,
            // so the Spanish text can only come from the saved setting. No platform is passed, so
            // this phone starts as Android.
            using var restarted = _phones.Start(api);
            Assert.True(restarted.WaitFor("Iniciar sesión o registrarse"), restarted.Screen());
        }

        [Theory]
        [InlineData(true, "(x) switch")]
        [InlineData(false, "( ) switch")]
        public async Task BiometricSignInTurnsOnOnlyWhenTheFingerprintMatchesAndIsKept(bool fingerprintMatches, string shown)
        {
            Plugin.Fingerprint.CrossFingerprint.Sensor = _ => Task.FromResult(fingerprintMatches);
            await using var api = await StandIn.StartAsync();
            using (var phone = _phones.Start(api))
            {
                ProfilePhone.SignIn(phone);
                ProfilePhone.Open(phone, "Application Settings");
                // A freshly signed-in profile starts with biometric sign-in switched off.
                Assert.True(phone.WaitFor("( ) switch"), phone.Screen());

                phone.Run("tap Sign in with fingerprint or face");
                Assert.True(phone.WaitFor(shown), phone.Screen());
            }

            using var restarted = _phones.Start(api);
            // After the restart the phone must reach the profile without a new sign-in, then show
            // the saved switch state.
            Assert.True(restarted.WaitFor("[Profile]"), restarted.Screen());
            ProfilePhone.Open(restarted, "Application Settings");
            Assert.True(restarted.WaitFor(shown), restarted.Screen());
        }
    }
}
