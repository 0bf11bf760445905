/*
 * Starts the app on a Phone aimed at a loopback port and checks the first screen it reaches: the
 * login page, an update prompt or a connection error. Each phone gets the port either from a
 * running StandIn API or from FreePort, where nothing listens. The shared content.json cache in My
 * Documents is deleted before and after every test. A cache therefore exists only when a test's
 * own earlier start wrote it, which ServerDownStartsFromCachedContent relies on.
 */
using Xunit;
using ZaldaNo.Tests.ApiStandIn;
using ZaldaNo.Device;

namespace ZaldaNo.Tests.Mobile
{
    /// <summary>
    /// The app's start on the device stand-in: content from the server (or its cached copy), the
    /// update prompt, the login page. Xamarin.Forms keeps one application per process, so these
    /// run one after another.
    /// </summary>
    [Collection("Device")]
    public class StartTests : IDisposable
    {
        /// <summary>
        /// The cache sits outside _dataFolder and is shared with the app, so the constructor and
        /// Dispose must delete it explicitly.
        /// </summary>
        static readonly string ContentCache = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "content.json");
        /// <summary>
        /// A new folder name for each test instance, removed with everything in it in Dispose.
        /// </summary>
        readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "zaldano-start-" + Guid.NewGuid().ToString("N"));

        public StartTests()
        {
            File.Delete(ContentCache);
        }

        public void Dispose()
        {
            File.Delete(ContentCache);
            Directory.Delete(_dataFolder, true);
        }

        /// <summary>
        /// Every phone of one test shares _dataFolder; the port alone decides whether the app
        /// reaches a server.
        /// </summary>
        Phone StartPhone(int port, string version = "1.0")
        {
            var phone = new Phone(new PhoneOptions { ApiUrl = new Uri($"http://127.0.0.1:{port}/"), AppVersion = version, DataFolder = _dataFolder });
            phone.Start();
            return phone;
        }

        [Theory]
        [InlineData("1.0")]
        [InlineData("1.0.1")]
        public async Task StartLoadsContentAndShowsLoginPageWithItsTexts(string version)
        {
            await using var api = await StandIn.StartAsync();
            using var phone = StartPhone(api.Url.Port, version);

            // The current screen text is the failure message, so a timeout shows what the app
            // displayed instead.
            Assert.True(phone.WaitFor("Sign in"), phone.Screen());
            var screen = phone.Screen();
            Assert.Contains("E-mail: []", screen);
            Assert.Contains("[Continue as guest]", screen);
            Assert.True(File.Exists(ContentCache));
        }

        [Fact]
        public async Task MinimumVersionAboveTheAppsShowsUpdatePromptWithStoreLink()
        {
            await using var api = await StandIn.StartAsync();
            using var phone = StartPhone(api.Url.Port, version: "0.9");

            Assert.True(phone.WaitFor("Please update the app to continue."), phone.Screen());
            Assert.DoesNotContain("Continue as guest", phone.Screen());

            phone.Run("tap image");
            // The expected address is fixed and does not follow api.Url.Port, which the StandIn
            // picked.
            Assert.Equal("http://127.0.0.1:5080/store/zaldano", phone.Opened.Single().ToString());
        }

        [Fact]
        public async Task ServerDownStartsFromCachedContent()
        {
            int port;
            // The first phone starts while the StandIn runs and writes the cache; leaving this
            // block disposes the StandIn before the second phone starts on the same port.
            await using (var api = await StandIn.StartAsync())
            {
                port = api.Url.Port;
                using var first = StartPhone(port);
                Assert.True(first.WaitFor("Continue as guest"), first.Screen());
            }

            using var phone = StartPhone(port);
            Assert.True(phone.WaitFor("Continue as guest"), phone.Screen());
        }

        [Fact]
        public void ServerDownWithoutCacheShowsConnectionError()
        {
            // Nothing answers on a port just freed by FreePort, and the constructor has deleted
            // the cache, so the app has no content to start from.
            using var phone = StartPhone(ServerServices.ServerServicesTests.FreePort());

            Assert.True(phone.WaitFor("We could not connect to our service."), phone.Screen());
        }
    }
}
