using Autofac;
using Xunit;
using ZaldaNo.Common;
using ZaldaNo.Device;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Tests.ApiStandIn;
using ZaldaNo.Tests.Mobile;

namespace ZaldaNo.Tests.AccountScreens
{
    /// <summary>
    /// The app on the device stand-in against the API stand-in, signed in as Ana with the account
    /// asked for, on the home dashboard, whose buttons open the screens.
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

        /// <summary>
        /// Signs in through the login page and waits for the home dashboard; another of Ana's
        /// accounts is chosen through the app's account switch.
        /// </summary>
        public static async Task<SignedInPhone> StartAsync(string account = First)
        {
            var app = new SignedInPhone(await StandIn.StartAsync());
            var phone = app.Phone;
            phone.Start();
            phone.SignIn(StandIn.Ana, StandIn.AnaPassword, "View all activity");
            if (account != First)
            {
                app.OnApp(container => container.Resolve<AccountInfoViewModel>().SwitchAccountAsync(new AccountNumber(account)));
                Assert.True(phone.WaitFor(new AccountNumber(account).ToString()), phone.Screen());
            }
            return app;
        }

        /// <summary>Runs the app's code on its main thread and waits for it (at most 10 s).</summary>
        public void OnApp(Func<IContainer, Task> action)
        {
            Task task = null;
            Phone.OnMain(() => task = action(Phone.App.Container));
            Assert.True(task.Wait(TimeSpan.FromSeconds(10)), "timed out");
            Phone.Settle();
        }

        /// <summary>Taps a button of the screen shown and waits for the text of what it opens.</summary>
        public string Open(string button, string text)
        {
            Phone.Run("tap " + button);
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
