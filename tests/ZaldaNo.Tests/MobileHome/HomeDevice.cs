using Xamarin.Forms;
using ZaldaNo.Device;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.ViewModels.Pages;
using ZaldaNo.Tests.ApiStandIn;
using ZaldaNo.Tests.Mobile;
using Xunit;

namespace ZaldaNo.Tests.MobileHome
{
    /// <summary>
    /// A test of the sign-in, main page and home screens: phones against one API stand-in, each with
    /// this test's data folder (so a second phone is the same phone restarted).
    /// </summary>
    public abstract class HomeDevice : IDisposable
    {
        static readonly string ContentCache = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "content.json");
        readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "zaldano-home-" + Guid.NewGuid().ToString("N"));
        readonly List<Phone> _phones = new List<Phone>();

        protected HomeDevice()
        {
            File.Delete(ContentCache);
        }

        /// <summary>Starts the phone anew: one before it is switched off first.</summary>
        internal Phone Start(StandIn api)
        {
            _phones.ForEach(p => p.Dispose());
            _phones.Clear();
            var phone = new Phone(new PhoneOptions { ApiUrl = api.Url, DataFolder = _dataFolder });
            _phones.Add(phone);
            phone.Start();
            return phone;
        }

        internal Phone SignIn(StandIn api, string email = StandIn.Ana, string password = StandIn.AnaPassword, string home = "$184.37")
        {
            var phone = Start(api);
            phone.SignIn(email, password, home);
            return phone;
        }

        /// <summary>The screen model on top: a pushed or modal page's child, else the main page's.</summary>
        internal static BaseControllerViewModel Shown(Phone phone) => phone.OnMain(() =>
            phone.TopPage.BindingContext switch
            {
                SecondaryPageModel secondary => secondary.Child,
                ModalPageModel modal => modal.Child,
                MainPageModel main => main.CurrentViewModel,
                var other => (BaseControllerViewModel)other,
            });

        public void Dispose()
        {
            _phones.ForEach(p => p.Dispose());
            File.Delete(ContentCache);
            if (Directory.Exists(_dataFolder))
            {
                Directory.Delete(_dataFolder, true);
            }
        }
    }
}
