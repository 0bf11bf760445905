/*
 * Backs the confirmation page shown after an outage report: four localized texts and one command
 * that offers text-message alert setup. The texts are loaded in the constructor and loaded again
 * whenever a LanguageChanged message arrives from LanguageSelectionViewModel, so the page follows
 * language switches without being rebuilt. SetupTextMsgCommand runs SetupTextMsg, which branches
 * on the user's sign-in status. Signed-in users go to in-app account notifications and this page
 * is popped. Everyone else gets the alerts URL from the content configuration service, opened in
 * the system browser.
 */
using System.Threading.Tasks;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.AlertService;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Mobile.Services.UserSettingsService;
using ZaldaNo.Mobile.ViewModels.Common;
using Microsoft.AppCenter.Crashes;
using Xamarin.Essentials;
using Xamarin.Forms;


namespace ZaldaNo.Mobile.ViewModels
{
    public class AccountOutageConfirmationViewModel : BaseControllerViewModel
    {
        private readonly IContentConfigService _contentConfigService;
        private readonly IAlertService _alertService;
        private readonly IUserSettingsService _userSettingsService;
        private readonly INavigationService _navigationService;

        /// <summary>
        /// The command wraps the async method in an async lambda, so the Command itself returns as
        /// soon as the first await yields.
        /// </summary>
        public Command SetupTextMsgCommand { get; }

        private string accountOutageConfirmationViewOutageReportedMessage;
        public string AccountOutageConfirmationViewOutageReportedMessage
        {
            get { return accountOutageConfirmationViewOutageReportedMessage; }
            private set
            {
                // Ordinal comparison skips the change notification when the localized text is
                // identical. This avoids redundant UI updates on reloads that produce the same
                // language.
                if (string.Equals(accountOutageConfirmationViewOutageReportedMessage, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                accountOutageConfirmationViewOutageReportedMessage = value;
                NotifyPropertyChanged(nameof(AccountOutageConfirmationViewOutageReportedMessage));
            }
        }

        private string accountOutageConfirmationViewStatyAwayMessage;
        public string AccountOutageConfirmationViewStatyAwayMessage
        {
            get { return accountOutageConfirmationViewStatyAwayMessage; }
            private set
            {
                if (string.Equals(accountOutageConfirmationViewStatyAwayMessage, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                accountOutageConfirmationViewStatyAwayMessage = value;
                NotifyPropertyChanged(nameof(AccountOutageConfirmationViewStatyAwayMessage));
            }
        }

        private string accountOutageConfirmationViewDoYouWantUpdateText;
        public string AccountOutageConfirmationViewDoYouWantUpdateText
        {
            get { return accountOutageConfirmationViewDoYouWantUpdateText; }
            private set
            {
                if (string.Equals(accountOutageConfirmationViewDoYouWantUpdateText, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                accountOutageConfirmationViewDoYouWantUpdateText = value;
                NotifyPropertyChanged(nameof(AccountOutageConfirmationViewDoYouWantUpdateText));
            }
        }

        private string accountOutageConfirmationViewSetupBtn;
        public string AccountOutageConfirmationViewSetupBtn
        {
            get { return accountOutageConfirmationViewSetupBtn; }
            private set
            {
                if (string.Equals(accountOutageConfirmationViewSetupBtn, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                accountOutageConfirmationViewSetupBtn = value;
                NotifyPropertyChanged(nameof(AccountOutageConfirmationViewSetupBtn));
            }
        }

        public AccountOutageConfirmationViewModel(IContentConfigService contentConfigService,
                                                  IAlertService alertService,
                                                  IUserSettingsService userSettingsService,
                                                  INavigationService navigationService)
        {
            this._contentConfigService = contentConfigService;
            this._alertService = alertService;
            this._userSettingsService = userSettingsService;
            this._navigationService = navigationService;

            // The command is created before the texts are loaded, so it exists as soon as the page
            // can bind to it.
            SetupTextMsgCommand = new Command(async () => { await SetupTextMsg(); });

            Title = LocalizationExtensions.Localized("accountOutageConfirmationViewTitle");
            // This first call fills the bound texts before the view reads them; without it the
            // labels would stay null until a language change.
            LoadText();

            // Each LanguageChanged message from LanguageSelectionViewModel reapplies all four
            // texts in the newly selected language.
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, "LanguageChanged", (sender) =>
            {
                LoadText();
            });
        }

        private void LoadText()
        {
            // Every property goes through its setter, so only texts that actually changed raise
            // property-changed.
            AccountOutageConfirmationViewOutageReportedMessage = LocalizationExtensions.Localized("accountOutageConfirmationViewOutageReportedMessage");
            AccountOutageConfirmationViewStatyAwayMessage = LocalizationExtensions.Localized("accountOutageConfirmationViewStatyAwayMessage");
            AccountOutageConfirmationViewDoYouWantUpdateText = LocalizationExtensions.Localized("accountOutageConfirmationViewDoYouWantUpdateText");
            AccountOutageConfirmationViewSetupBtn = LocalizationExtensions.Localized("accountOutageConfirmationViewSetupBtn");
        }


        public async Task SetupTextMsg()
        {
            // Only the exact Authenticated status takes the in-app route; any other status opens
            // the external page instead.
            if (this._userSettingsService.UserStatus == UserStatusEnum.Authenticated)
            {
                // The notification page is shown first. The current main page's navigation stack
                // is then popped to drop this confirmation page. ConfigureAwait(true) keeps both
                // steps on the captured context.
                await _navigationService.ShowAccountNotificationOnMainPageAsync().ConfigureAwait(true);
                await Application.Current.MainPage.Navigation.PopAsync();
            }
            else
            {
                try
                {
                    // SystemPreferred lets the platform choose between an in-app browser view and
                    // the external browser.
                    await Browser.OpenAsync(_contentConfigService.GetTextMessageAlertsUrl(), BrowserLaunchMode.SystemPreferred);
                }
                catch (System.Exception ex)
                {
                    // A failure to open the URL is tracked and turned into a localized alert, so
                    // the command does not fail silently.
                    Crashes.TrackError(ex);
                    await _alertService.DisplayAlertAsync(LocalizationExtensions.Localized("accountOutageConfirmationViewErrorTitle"), LocalizationExtensions.Localized("accountOutageConfirmationViewErrorMessage"), LocalizationExtensions.Localized("accountOutageConfirmationViewErrorOK"));
                }
            }
        }

    }
}
