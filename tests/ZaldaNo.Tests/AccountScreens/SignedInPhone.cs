using Autofac;
using Xunit;
using ZaldaNo.Api.Models.Auth;
using ZaldaNo.Common;
using ZaldaNo.Device;
using ZaldaNo.Mobile.Services.AccountApiService;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Mobile.Services.StateService;
using ZaldaNo.Mobile.Services.TokenApiService;
using ZaldaNo.Mobile.Services.UserApiService;
using ZaldaNo.Mobile.Services.UserSettingsService;
using ZaldaNo.Tests.ApiStandIn;

namespace ZaldaNo.Tests.AccountScreens
{
    /// <summary>
    /// The app on the device stand-in against the API stand-in, signed in as Ana with the account
    /// asked for, on the main page; screens open through the app's navigation service.
    /// </summary>
    sealed class SignedInPhone : IAsyncDisposable
    {
        public const string First = "1234567890", Second = "2345678901";

        readonly StandIn _api;
        readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "zaldano-account-" + Guid.NewGuid().ToString("N"));

        public Phone Phone { get; }

        public string SavedFolder => Path.Combine(_dataFolder, "saved");

        SignedInPhone(StandIn api)
        {
            _api = api;
            Phone = new Phone(new PhoneOptions { ApiUrl = api.Url, DataFolder = _dataFolder });
        }

        public static async Task<SignedInPhone> StartAsync(string account = First)
        {
            var phone = new SignedInPhone(await StandIn.StartAsync());
            phone.Phone.Start();
            Assert.True(phone.Phone.WaitFor("Continue as guest"), phone.Phone.Screen());
            phone.OnApp(async container =>
            {
                var token = await container.Resolve<IAuthApiService>().CreateTokenAsync(new CreateTokenInput(StandIn.Ana, StandIn.AnaPassword));
                var user = await container.Resolve<IUserApiService>().GetUserAsync();
                var accounts = await container.Resolve<IAccountApiService>().ListAccountsAsync(email: StandIn.Ana);
                var current = await container.Resolve<IAccountApiService>().GetAccountAsync(new AccountNumber(account));
                container.Resolve<IStateService>().Set(user, accounts.Accounts.ToList(), current);
                await container.Resolve<IUserSettingsService>().UpdateUserAsAuthenticatedAsync(StandIn.Ana, token.AccessToken);
                container.Resolve<INavigationService>().GoToMainPage();
            });
            return phone;
        }

        /// <summary>Runs the app's code on its main thread and waits for it (at most 10 s).</summary>
        public void OnApp(Func<IContainer, Task> action)
        {
            Task task = null;
            Phone.OnMain(() => task = action(Phone.App.Container));
            Assert.True(task.Wait(TimeSpan.FromSeconds(10)), "timed out");
            Phone.Settle();
        }

        /// <summary>Opens a screen through the navigation service and waits for its text.</summary>
        public string Open(Func<INavigationService, Task> open, string text)
        {
            OnApp(container => open(container.Resolve<INavigationService>()));
            Assert.True(Phone.WaitFor(text), Phone.Screen());
            return Phone.Screen();
        }

        /// <summary>Waits until the screen no longer shows the text; false after 5 s.</summary>
        public bool WaitForGone(string text)
        {
            var end = DateTime.UtcNow.AddSeconds(5);
            while (Phone.Screen().Contains(text))
            {
                if (DateTime.UtcNow > end)
                {
                    return false;
                }
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>The notification page's link of the account, as the API gives it to Ana.</summary>
        public async Task<Uri> NotificationLinkAsync(string account = First) =>
            (await (await _api.SignInAsync()).Accounts.GetAccountNotificationsAsync(new AccountNumber(account))).HashedLink;

        /// <summary>The screen model shown on the top page.</summary>
        public object TopModel() => Phone.OnMain(() => Phone.TopPage.BindingContext?.GetType().GetProperty("Child")?.GetValue(Phone.TopPage.BindingContext));

        public async ValueTask DisposeAsync()
        {
            Phone.Dispose();
            await _api.DisposeAsync();
            Directory.Delete(_dataFolder, true);
        }
    }
}
