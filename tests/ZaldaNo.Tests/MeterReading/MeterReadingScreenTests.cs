using Autofac;
using Xunit;
using Xunit.Abstractions;
using ZaldaNo.Device;
using ZaldaNo.Mobile;
using ZaldaNo.Api.Models.Auth;
using ZaldaNo.Common;
using ZaldaNo.Mobile.Services.AccountApiService;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Mobile.Services.StateService;
using ZaldaNo.Mobile.Services.TokenApiService;
using ZaldaNo.Mobile.Services.UserApiService;
using ZaldaNo.Mobile.Services.UserSettingsService;
using ZaldaNo.Tests.ApiStandIn;

namespace ZaldaNo.Tests.MeterReading
{
    [Collection("Device")]
    public class MeterReadingScreenTests : IDisposable
    {
        readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "zaldano-meter-" + Guid.NewGuid().ToString("N"));
        readonly ITestOutputHelper _out;

        public MeterReadingScreenTests(ITestOutputHelper output) { _out = output; }

        public void Dispose()
        {
            Plugin.Media.CrossMedia.PhotoFilePath = null;
            Directory.Delete(_dataFolder, true);
        }

        Phone SignedIn(StandIn api, string account)
        {
            var phone = new Phone(new PhoneOptions { ApiUrl = api.Url, DataFolder = _dataFolder });
            phone.Start();
            Assert.True(phone.WaitFor("Continue as guest"), phone.Screen());
            var signIn = phone.OnMain(() => SignInAsync(account));
            phone.Settle();
            Assert.True(signIn.IsCompletedSuccessfully, signIn.Exception?.ToString());
            return phone;
        }

        static async Task SignInAsync(string account)
        {
            var c = App.Instance.Container;
            var token = await c.Resolve<IAuthApiService>().CreateTokenAsync(new CreateTokenInput(StandIn.Ana, StandIn.AnaPassword));
            await c.Resolve<IUserSettingsService>().UpdateUserAsAuthenticatedAsync(StandIn.Ana, token.AccessToken);
            var user = await c.Resolve<IUserApiService>().GetUserAsync();
            var accounts = new List<ZaldaNo.Api.Models.Accounts.ListAccountItem>();
            var result = await c.Resolve<IAccountApiService>().GetAccountAsync(new AccountNumber(account));
            c.Resolve<IStateService>().Set(user, accounts, result);
            c.Resolve<INavigationService>().GoToMainPage();
        }

        static void OpenMeterReading(Phone phone)
        {
            phone.OnMain(() => { _ = App.Instance.Container.Resolve<INavigationService>().ShowAccountMeterReadOnMainPageAsync(); });
            Assert.True(phone.WaitFor("[Submit]"), phone.Screen());
        }

        [Fact]
        public async Task Explore()
        {
            await using var api = await StandIn.StartAsync();
            using var phone = SignedIn(api, "2345678901");
            OpenMeterReading(phone);
            var photo = Path.Combine(_dataFolder, "dial.jpg");
            File.WriteAllBytes(photo, new byte[] { 0xFF, 0xD8, 1, 2, 3, 0xFF, 0xD9 });
            Plugin.Media.CrossMedia.PhotoFilePath = photo;
            foreach (var c in new[] { "pick Meter = E500700", "toggle Enter meter reading", "type kWh reading = 100", "tap Next", "type kW reading = 5", "tap Next", "type Cumulative reading = 7", "tap Next", "toggle Upload a photo", "tap Submit", "tap OK", "tap Add Photo of kWh", "tap Photo Gallery", "tap image", "show", "tap Add Photo of kWh", "tap Photo Gallery", "tap Add Photo of kW Reading", "tap Photo Gallery", "tap Add Photo of Cum", "tap Photo Gallery", "tap Submit", "tap No" })
            {
                _out.WriteLine("> " + c);
                _out.WriteLine(phone.Run(c));
            }
            _out.WriteLine(api.Data["Accounts"][1]["SubmittedReadings"]?.ToString());
        }
    }
}
