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

        [Fact]
        public async Task Explore()
        {
            await using var api = await StandIn.StartAsync();
            using var phone = SignedIn(api, "1234567890");
            _out.WriteLine(phone.Screen());
            phone.OnMain(() => { _ = App.Instance.Container.Resolve<INavigationService>().ShowAccountMeterReadOnMainPageAsync(); });
            phone.Settle();
            _out.WriteLine(phone.Screen());
        }
    }
}
