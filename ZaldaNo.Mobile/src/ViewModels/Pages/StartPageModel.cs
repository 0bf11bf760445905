/*
 * Startup page that decides where the app goes first. On appearing, it loads remote content
 * config, switches the API client to V2 when that feature is enabled, and loads the language
 * strings. It stops on this page with a message if content failed to load or if the app is older
 * than the configured minimum version. Otherwise it routes by the stored user status. Unknown
 * users go to login and guests go to the main page. For authenticated users it first loads the
 * user, the account list and the first account into shared state. One "Startup" timed event times
 * each stage, and its result records which early exit, if any, was taken.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.AccountApiService;
using ZaldaNo.Mobile.Services.AppConfigService;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.Services.EventTrackingService;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Mobile.Services.StateService;
using ZaldaNo.Mobile.Services.UserApiService;
using ZaldaNo.Mobile.Services.UserSettingsService;
using Xamarin.Forms;
using ZaldaNo.Mobile.Services.AlertService;
using Xamarin.Essentials;
using System.Linq;
using System.Globalization;
using ZaldaNo.Api;
using ZaldaNo.Mobile.Services.ZaldaNoClientService;
using ZaldaNo.Mobile.Services.FeatureService;
using ZaldaNo.Common.Features;
using ZaldaNo.Mobile.ViewModels.Common;

namespace ZaldaNo.Mobile.ViewModels.Pages
{
    public class StartPageModel : BasePageViewModel
    {
        #region Instance
        private readonly IUserSettingsService _userSettings;
        private readonly IUserApiService _userApiService;
        private readonly IAccountApiService _accountApiService;
        private readonly INavigationService _navigationService;
        private readonly IStateService _stateService;
        private readonly IContentConfigService _contentConfigService;
        private readonly IAlertService _alertService;
        private readonly IAppConfigService _appConfigService;
        private readonly IEventTrackingService _eventTrackingService;
        private readonly IZaldaNoClientService _zaldanoClientService;
        private readonly IFeatureService _featureService;

        /// <summary>
        /// Backing fields for the bindable properties below. Each change goes through SetProperty
        /// so that the view is notified.
        /// </summary>
        private bool _showMinimumVersionMessage;
        private string _minimumVersionMessage;
        private string _currentVersion;
        private bool _showCouldNotLoadContentMessage;

        public bool ShowMinimumVersionMessage
        {
            get => _showMinimumVersionMessage;
            private set => SetProperty(ref _showMinimumVersionMessage, value, nameof(ShowMinimumVersionMessage));
        }

        public string MinimumVersionMessage
        {
            get => _minimumVersionMessage;
            private set => SetProperty(ref _minimumVersionMessage, value, nameof(MinimumVersionMessage));
        }

        public string CurrentVersion
        {
            get => _currentVersion;
            private set => SetProperty(ref _currentVersion, value, nameof(CurrentVersion));
        }

        public bool ShowCouldNotLoadContentMessage
        {
            get => _showCouldNotLoadContentMessage;
            private set => SetProperty(ref _showCouldNotLoadContentMessage, value, nameof(ShowCouldNotLoadContentMessage));
        }

        public Command GotoAppStoreCommand { get; }

        /// <summary>
        /// Holds localized text, set only when the content config fails to initialize.
        /// </summary>
        private string _serviceConnectionErrorMesssage;
        public string ServiceConnectionErrorMesssage
        {
            get => _serviceConnectionErrorMesssage;
            private set => SetProperty(ref _serviceConnectionErrorMesssage, value, nameof(ServiceConnectionErrorMesssage));
        }

        public StartPageModel(
            IUserSettingsService userSettings,
            IUserApiService userApiService,
            IAccountApiService accountApiService,
            INavigationService navigationService,
            IStateService stateService,
            IContentConfigService contentConfigService,
            IAlertService alertService,
            IAppConfigService appConfigService,
            IEventTrackingService eventTrackingService,
            IZaldaNoClientService zaldanoClientService,
            IFeatureService featureService)
        {
            _userApiService = userApiService;
            _accountApiService = accountApiService;
            _userSettings = userSettings;
            _navigationService = navigationService;
            _stateService = stateService;
            _contentConfigService = contentConfigService;
            _alertService = alertService;
            _appConfigService = appConfigService;
            _eventTrackingService = eventTrackingService;
            _zaldanoClientService = zaldanoClientService;
            _featureService = featureService;

            ShowMinimumVersionMessage = false;

            GotoAppStoreCommand = new Command(async () => await GotoAppStore());

            // For example, a current version of 1.4.2 is shown as v1.4.2.
            CurrentVersion = $"v{VersionTracking.CurrentVersion}";

            // Stays Initializing until OnAppearingAsync either shows a message and sets
            // AwaitingCommand, or navigates away.
            BusyStatus = BusyStatusEnum.Initializing;

            // The localization singleton receives the content service here, before
            // OnAppearingAsync loads the language dictionary from it.
            LocalizationService.Instance()._contentConfigService = contentConfigService;
        }
        #endregion

        protected override async Task OnAppearingAsync()
        {
            using(var timedEvent = _eventTrackingService.StartTimedEvent("Startup"))
            {
                timedEvent.Start("getcontent-api-duration");
                // Passes whether this is the first launch of this app version. A false result
                // means content could not be loaded.
                var contentInitialized = await _contentConfigService.InitializeAsync(VersionTracking.IsFirstLaunchForCurrentVersion).ConfigureAwait(true);
                timedEvent.Stop("getcontent-api-duration");

                if(contentInitialized)
                {
                    // The feature flag is read only after content has initialized, and the API
                    // version is switched before any user or account call below.
                    if (_featureService.IsFeatureEnabled(FeatureKeysEnum.EnableV2Api))
                    {
                        _zaldanoClientService.ChangeApiVersion(ApiVersionEnum.V2);
                    }
                }
                else
                {
                    // No navigation happens on this path, so the user stays on the start page with
                    // the error shown.
                    ServiceConnectionErrorMesssage = "startPageServiceConnectionErrorMessage".Localized();
                    ShowCouldNotLoadContentMessage = true;
                    BusyStatus = BusyStatusEnum.AwaitingCommand;
                    timedEvent.SetResult("could-not-load-content");
                    return;
                }

                // Loaded only after content succeeded, so the localized strings used below come
                // from the fresh content.
                LocalizationService.Instance().loadLanguageDictionary(_contentConfigService.GetMobileLanguageContent());

                // The message is read before the comparison so that it is ready whenever
                // ShowMinimumVersionMessage becomes true.
                MinimumVersionMessage = _contentConfigService.GetMinimumVersionMessage();

                // Versions are compared part by part, independent of the current culture, so
                // "1.2.3" parses and "1.10" is higher than "1.9".
                var appversion = ParseVersion(VersionTracking.CurrentVersion);

                // If either version cannot be parsed, ParseVersion returns null and the check is
                // skipped, so the app continues. For example, 1.9 against a minimum of 1.10 blocks
                // the app, while 1.10 against 1.9 does not.
                var minimumVersion = ParseVersion(_contentConfigService.GetMinimumVersion());
                if (appversion != null && minimumVersion != null && appversion < minimumVersion)
                {
                    _eventTrackingService.Track("Must Update");
                    ShowMinimumVersionMessage = true;
                    BusyStatus = BusyStatusEnum.AwaitingCommand;
                    timedEvent.SetResult("minimum-version-required");
                    return;
                }

                // Each case either navigates or throws. Only the authenticated case makes API
                // calls first.
                switch (_userSettings.UserStatus)
                {
                    case UserStatusEnum.Unknown:
                        _navigationService.GoToLoginPage();
                        break;
                    case UserStatusEnum.Guest:
                        _navigationService.GoToMainPage();
                        break;
                    case UserStatusEnum.Authenticated:
                        {
                            try
                            {
                                timedEvent.Start("getuser-api-duration");
                                var user = await _userApiService.GetUserAsync().ConfigureAwait(true);
                                timedEvent.Stop("getuser-api-duration");

                                var accounts = default(System.Collections.Generic.IList<Api.Models.Accounts.ListAccountItem>);
                                var account = default(Api.Models.Accounts.AccountResult);

                                // A user with no account numbers skips both account calls. Null
                                // accounts and a null account are then stored, and the user still
                                // reaches the main page.
                                if (user.AccountNumbers.Any())
                                {
                                    timedEvent.Start("listaccounts-api-duration");
                                    var response = await _accountApiService.ListAccountsAsync().ConfigureAwait(true);
                                    timedEvent.Stop("listaccounts-api-duration");

                                    // Copied into a list so that state holds a fixed snapshot
                                    // instead of a lazy sequence.
                                    accounts = response.Accounts.ToList();

                                    // The user's first account number becomes the initially
                                    // selected account, whatever order the listed accounts are in.
                                    var accountNumber = user.AccountNumbers.First();
                                    timedEvent.Start("getaccount-api-duration");
                                    account = await _accountApiService.GetAccountAsync(accountNumber).ConfigureAwait(true);
                                    timedEvent.Stop("getaccount-api-duration");
                                }

                                // State is filled in a single call before navigating, so the main
                                // page starts with the user and accounts already present.
                                _stateService.Set(user, accounts, account);
                                _navigationService.GoToMainPage();
                            }
                            catch(Exception ex)
                            {
                                // Any failure while loading the user or accounts sends the user to
                                // the login page instead of the main page.
                                timedEvent.SetResult("unknown-exception");
                                Crashes.TrackError(ex);
                                _navigationService.GoToLoginPage();
                            }

                            break;
                        }
                    default:
                        // An unexpected status escapes OnAppearingAsync. The using block still
                        // disposes the timed event.
                        throw new Exception("Unknown user status: " + _userSettings.UserStatus.ToString());
                }
            }
        }

        /// <summary>
        /// Version.TryParse needs at least a major and a minor part, so a bare integer is handled
        /// first. For example, "3" becomes version 3.0, "1.2.3" becomes 1.2.3, and "abc" or null
        /// gives null. NumberStyles.None rejects signs and surrounding spaces in the bare-integer
        /// case.
        /// </summary>
        private static Version ParseVersion(string value)
        {
            if (int.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out int major))
            {
                return new Version(major, 0);
            }

            return Version.TryParse(value, out Version version) ? version : null;
        }

        /// <summary>
        /// The event is tracked before the browser opens, so failed attempts are also counted. Any
        /// failure to open the external browser is reported and then shown to the user as an alert.
        /// </summary>
        public async Task GotoAppStore()
        {
            try
            {
                _eventTrackingService.Track("Go To App Store");
                await Browser.OpenAsync(_appConfigService.Configuration.AppStoreUrl, BrowserLaunchMode.External);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                await _alertService.DisplayAlertAsync("startPageAppstoreErrorTitle".Localized(), "startPageAppstoreErrorMessage".Localized(), "startPageAppstoreErrorOK".Localized());
            }
        }
    }
}
