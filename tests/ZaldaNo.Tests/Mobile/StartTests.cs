using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using Newtonsoft.Json;
using Xunit;
using ZaldaNo.Api.Models.Content;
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
        static readonly string ContentCache = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "content.json");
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

        Phone StartPhone(int port, string version = "1.0")
        {
            var phone = new Phone(new PhoneOptions { ApiUrl = new Uri($"http://127.0.0.1:{port}/"), AppVersion = version, DataFolder = _dataFolder });
            phone.Start();
            return phone;
        }

        [Fact]
        public void StartLoadsContentAndShowsLoginPageWithItsTexts()
        {
            using var api = new FakeContentApi("1.0");
            using var phone = StartPhone(api.Port);

            Assert.True(phone.WaitFor("Sign in (content)"), phone.Screen());
            var screen = phone.Screen();
            Assert.Contains("Your e-mail (content): []", screen);
            Assert.Contains("[Continue as guest (content)]", screen);
            Assert.Equal("/v1/content/mobile?language=en", api.Requests.Single());
            Assert.True(File.Exists(ContentCache));
        }

        [Fact]
        public void MinimumVersionAboveTheAppsShowsUpdatePromptWithStoreLink()
        {
            using var api = new FakeContentApi("1.5");
            using var phone = StartPhone(api.Port, version: "1.4");

            Assert.True(phone.WaitFor("Update from the store (content)"), phone.Screen());
            Assert.DoesNotContain("Sign in (content)", phone.Screen());

            phone.Run("tap image");
            Assert.Equal("http://127.0.0.1:5080/store/zaldano", phone.Opened.Single().ToString());
        }

        [Fact]
        public void ServerDownStartsFromCachedContent()
        {
            int port;
            using (var api = new FakeContentApi("1.0"))
            {
                port = api.Port;
                using var first = StartPhone(port);
                Assert.True(first.WaitFor("Sign in (content)"), first.Screen());
            }

            using var phone = StartPhone(port);
            Assert.True(phone.WaitFor("Sign in (content)"), phone.Screen());
        }

        [Fact]
        public void ServerDownWithoutCacheShowsConnectionError()
        {
            using var phone = StartPhone(FakeContentApi.FreePort());

            Assert.True(phone.WaitFor("We could not connect to our service."), phone.Screen());
        }

        // TODO(lead): switch to stubs/ZaldaNoApiServer
        sealed class FakeContentApi : IDisposable
        {
            readonly HttpListener _listener = new HttpListener();
            readonly string _json;
            public int Port { get; } = FreePort();
            public List<string> Requests { get; } = new List<string>();

            public FakeContentApi(string minimumVersion)
            {
                var texts = (MobileLanguageContent)RuntimeHelpers.GetUninitializedObject(typeof(MobileLanguageContent));
                texts.LoginviewEmailHint = "Your e-mail (content)";
                texts.LoginviewSigninbuttonText = "Sign in (content)";
                texts.LoginviewContinueAsGuestText = "Continue as guest (content)";
                var messages = new MessagesContent(null, null, "Update from the store (content)", null, null, null, false, null);
                _json = JsonConvert.SerializeObject(new GetMobileContentResult(messages, null, null, null, null, null, null, null, minimumVersion, new List<ZaldaNo.Common.Features.FeatureKeysEnum>(), texts));
                _listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
                _listener.Start();
                _ = Serve();
            }

            async Task Serve()
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = await _listener.GetContextAsync(); } catch { return; }
                    lock (Requests) { Requests.Add(context.Request.Url.PathAndQuery); }
                    var found = context.Request.Url.AbsolutePath == "/v1/content/mobile";
                    var body = Encoding.UTF8.GetBytes(found ? _json : "{}");
                    context.Response.StatusCode = found ? 200 : 404;
                    context.Response.ContentType = "application/json";
                    await context.Response.OutputStream.WriteAsync(body);
                    context.Response.Close();
                }
            }

            public static int FreePort()
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                var port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                return port;
            }

            public void Dispose() => _listener.Close();
        }
    }
}
