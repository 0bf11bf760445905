using Autofac;
using ZaldaNo.Device;
using ZaldaNo.Mobile;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Tests.ApiStandIn;
using ZaldaNo.Tests.Mobile;

namespace ZaldaNo.Tests.PaymentsOutagesContact
{
    /// <summary>The API stand-in and the app on the device stand-in, entered as a guest or signed in.</summary>
    sealed class AppSession : IAsyncDisposable
    {
        readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "zaldano-screens-" + Guid.NewGuid().ToString("N"));
        public StandIn Api { get; private set; }
        public Phone Phone { get; private set; }
        public List<string> Dialed { get; } = new List<string>();
        public List<Xamarin.Essentials.Location> MapsOpened { get; } = new List<Xamarin.Essentials.Location>();

        public static async Task<AppSession> StartAsync()
        {
            var session = new AppSession { Api = await StandIn.StartAsync() };
            session.Phone = new Phone(new PhoneOptions { ApiUrl = session.Api.Url, DataFolder = session._dataFolder });
            Xamarin.Essentials.PhoneDialer.Dialed += session.OnDialed;
            Xamarin.Essentials.Map.Launched += session.OnMapLaunched;
            session.Phone.Start();
            if (!session.Phone.WaitFor("Continue as guest"))
            {
                throw new InvalidOperationException(session.Phone.Screen());
            }
            return session;
        }

        void OnDialed(string number) => Dialed.Add(number);

        void OnMapLaunched(Xamarin.Essentials.Location location, Xamarin.Essentials.MapLaunchOptions options) => MapsOpened.Add(location);

        public void EnterAsGuest() => Phone.Run("tap Continue as guest");

        public void SignIn(string email = StandIn.Ana, string password = StandIn.AnaPassword)
        {
            Phone.SignIn(email, password, "Total due");
        }

        /// <summary>A guest's screen that needs an account opens the find-account prompt; this answers it.</summary>
        public string FindAccount(string email, string zip)
        {
            if (!Phone.WaitFor("Find your account"))
            {
                throw new InvalidOperationException(Phone.Screen());
            }
            Phone.Run("toggle By e-mail");
            Phone.Run("type E-mail = " + email);
            Phone.Run("type ZIP code = " + zip);
            return Phone.Run("tap Find by e-mail");
        }

        /// <summary>Runs the action on the phone's main thread with the app's navigation service, and waits.</summary>
        public void Navigate(Func<INavigationService, Task> go)
        {
            Phone.OnMain(() => { _ = go(App.Instance.Container.Resolve<INavigationService>()); });
            Phone.Settle();
        }

        /// <summary>The screen's lines without their indentation.</summary>
        public static string Flat(string screen) => string.Join("\n", screen.Split('\n').Select(l => l.Trim()));

        /// <summary>Opens a tab of the main page's bar and, when it holds several screens, the one named.</summary>
        public string Open(string tab, string item = null)
        {
            var screen = Phone.Run("tap " + tab);
            return item == null ? screen : Phone.Run("tap " + item);
        }

        public async ValueTask DisposeAsync()
        {
            Xamarin.Essentials.PhoneDialer.Dialed -= OnDialed;
            Xamarin.Essentials.Map.Launched -= OnMapLaunched;
            Phone.Dispose();
            await Api.DisposeAsync();
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }
    }
}
