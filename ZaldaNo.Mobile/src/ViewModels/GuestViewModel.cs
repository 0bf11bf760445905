/*
 * Backs the guest home screen. The MenuItem attribute lists it first under Home for guests. Login
 * opens directly, while meter reading and settings are awaited calls that open on the main page.
 * The global alert is read again on each appearing, so changed content shows the next time the
 * screen appears. Button texts load in the constructor and reload on each LanguageChanged message.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.ViewModels.Navigation;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// The home of a guest: sign in, the content's global alert, and shortcuts to payments,
    /// outages, meter reading, contact and settings (the tab ones through Parent).
    /// </summary>
    [MenuItem(Category = MenuItemCategoryEnum.Home, Order = 0, Title = "Home", Visibility = MenuItemVisibilityEnum.Guest)]
    public class GuestViewModel : BaseControllerViewModel, IMenuItem
    {
        private readonly INavigationService _navigationService;
        private readonly IContentConfigService _contentConfigService;

        public string GuestviewSigninButton { get; private set; }
        public string GuestviewPaymentButton { get; private set; }
        public string GuestviewOutageButton { get; private set; }
        public string GuestviewEnterreadingButton { get; private set; }
        public string GuestviewContactusButton { get; private set; }
        public string GuestviewSettingsButton { get; private set; }

        public string GlobalAlertMessage { get; private set; }

        public Command ShowLoginCommand { get; }
        public Command ShowMeterReadCommand { get; }
        public Command ShowSettingsCommand { get; }

        public GuestViewModel(INavigationService navigationService, IContentConfigService contentConfigService)
        {
            _navigationService = navigationService;
            _contentConfigService = contentConfigService;

            // Login navigation is a synchronous call, unlike the two awaited commands below.
            ShowLoginCommand = new Command(() => _navigationService.GoToLoginPage());
            ShowMeterReadCommand = new Command(async () => await _navigationService.ShowAccountMeterReadOnMainPageAsync());
            ShowSettingsCommand = new Command(async () => await _navigationService.ShowSettingsOnMainPageAsync());

            LoadText();
            // Each LanguageChanged message sent by the language screen reloads the button texts
            // through this subscription.
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, LanguageCommonConstant.LanguageChanged, sender => LoadText());
        }

        /// <summary>
        /// Runs after the base class has set Parent and IsActive and sent the page-view event. It
        /// reads the alert synchronously and returns an already-completed task.
        /// </summary>
        protected override Task OnAppearingAsync()
        {
            // Read on each appearing, not in the constructor, so the latest content shows.
            GlobalAlertMessage = _contentConfigService.GetGlobalAlertMessage();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Unlike LanguageSelectionViewModel and ForgotPasswordViewModel, this LoadText does not
        /// set Title.
        /// </summary>
        private void LoadText()
        {
            GuestviewSigninButton = "guestviewSigninButton".Localized();
            GuestviewPaymentButton = "guestviewPaymentButton".Localized();
            GuestviewOutageButton = "guestviewOutageButton".Localized();
            GuestviewEnterreadingButton = "guestviewEnterreadingButton".Localized();
            GuestviewContactusButton = "guestviewContactusButton".Localized();
            GuestviewSettingsButton = "guestviewSettingsButton".Localized();
        }
    }
}
