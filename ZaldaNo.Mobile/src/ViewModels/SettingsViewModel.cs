/*
 * Runs the application settings screen. It reports whether biometric login is available and
 * enabled, lets the user switch it on or off, shows the current language, and opens the terms,
 * privacy and language selection pages. The constructor wires each command to the navigation
 * service or to ToggleAsync, then starts the biometric check without awaiting it. It loads every
 * localized label and reloads them on each LanguageChanged message. IsBiometricLoginEnabled is
 * written both by FaceIdCheck at start-up and by ToggleAsync. ToggleAsync needs FaceIdAccessTitle
 * and FaceIdAccessDescription already loaded, which LoadText in the constructor ensures.
 */
using System;
using System.Threading.Tasks;
using ZaldaNo.Api;
using ZaldaNo.Api.Models.Users;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.AlertService;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Mobile.Services.SessionService;
using ZaldaNo.Mobile.Services.UserApiService;
using ZaldaNo.Mobile.Services.UserSettingsService;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.ViewModels.Navigation;
using Xamarin.Forms;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using Microsoft.AppCenter.Crashes;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// ViewModel for Setting flows
    /// </summary>
    [MenuItem(Category = MenuItemCategoryEnum.Profile, Order = 2, Title = "Application Settings", Image = "ZaldaNo.Mobile.Resources.svgs.tools.svg", Visibility = MenuItemVisibilityEnum.Both)]
    public class SettingsViewModel : BaseControllerViewModel, IMenuItem
    {
        #region Private members
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Written only by FaceIdCheck. It stays false until the asynchronous availability check
        /// finishes.
        /// </summary>
        private bool _isBiometricLoginAvailable;
        /// <summary>
        /// Mirrors the stored biometric preference. ToggleAsync sets it only after a save succeeds
        /// or after a failure.
        /// </summary>
        private bool _isBiometricLoginEnabled;
        private string _errorMessage;
        private string _settingPageFaceIdLabelText;
        private string _faceIdAccessTitle;
        private string _faceIdAccessDescription;
        private string _settingsviewApppsettingsText;
        private string _settingsviewAppsettingsDeatils;
        private string _settingsviewPrivacyButton;
        private string _settingsviewApplicationLanaguage;
        private string _settingsviewApplicationLanaguageName;
        #endregion

        #region Commands
        /// <summary>
        /// Opens the terms and conditions page through the navigation service without awaiting it.
        /// </summary>
        public Command TermsAndConditionsCommand { get; }

        public Command PrivacyPolicyCommand { get; }

        /// <summary>
        /// Flips biometric login between enabled and disabled, based on the current
        /// IsBiometricLoginEnabled value.
        /// </summary>
        public Command ToggleCommand { get; }
        #endregion 

        #region Private Readonly Services
        private readonly IUserSettingsService _userSettingsService;
        private readonly IUserApiService _userApiService;
        private readonly IContentConfigService _contentConfigService;
        private readonly IAlertService _alertService;
        #endregion


        #region Public Properties
        public bool IsBiometricLoginAvailable
        {
            get => _isBiometricLoginAvailable;
            set 
            {
                if (_isBiometricLoginAvailable == value) return;
                _isBiometricLoginAvailable = value;
                NotifyPropertyChanged();
            }
        }
        public bool IsBiometricLoginEnabled
        {
            get => _isBiometricLoginEnabled;
            set
            {
                if (_isBiometricLoginEnabled == value) return;
                _isBiometricLoginEnabled = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Holds the message shown when enabling biometrics fails with a server reason code.
        /// </summary>
        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                if (!string.Equals(_errorMessage, value, StringComparison.Ordinal))
                {
                    _errorMessage = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string SettingPageFaceIdLabelText
        {
            get => _settingPageFaceIdLabelText;
            set
            {
                if (!string.Equals(_settingPageFaceIdLabelText, value, StringComparison.Ordinal))
                {
                    _settingPageFaceIdLabelText = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string FaceIdAccessTitle
        {
            get => _faceIdAccessTitle;
            set
            {
                // Ordinal comparison, so the prompt title notifies only when the localized text
                // actually changes.
                if (!string.Equals(_faceIdAccessTitle, value, StringComparison.Ordinal))
                {
                    _faceIdAccessTitle = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string FaceIdAccessDescription
        {
            get => _faceIdAccessDescription;
            set
            {
                if (!string.Equals(_faceIdAccessDescription, value, StringComparison.Ordinal))
                {
                    _faceIdAccessDescription = value;
                    NotifyPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Opens the language selection page, where a change leads to the LanguageChanged message
        /// this class listens for.
        /// </summary>
        public Command TapGestureRecognizer_Tapped { get; }
        public string SettingsviewApppsettingsText
        {
            get => _settingsviewApppsettingsText;
            private set
            {
                if (!string.Equals(_settingsviewApppsettingsText, value, StringComparison.Ordinal))
                {
                    _settingsviewApppsettingsText = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string SettingsviewAppsettingsDeatils
        {
            get => _settingsviewAppsettingsDeatils;
            private set
            {
                if (!string.Equals(_settingsviewAppsettingsDeatils, value, StringComparison.Ordinal))
                {
                    _settingsviewAppsettingsDeatils = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string SettingsviewPrivacyButton
        {
            get => _settingsviewPrivacyButton;
            private set
            {
                if (!string.Equals(_settingsviewPrivacyButton, value, StringComparison.Ordinal))
                {
                    _settingsviewPrivacyButton = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string SettingsViewTermsAndConditionButton { get; private set; }

        public string SettingsviewApplicationLanaguage
        {
            get => _settingsviewApplicationLanaguage;
            private set
            {
                if (!string.Equals(_settingsviewApplicationLanaguage, value, StringComparison.Ordinal))
                {
                    _settingsviewApplicationLanaguage = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string SettingsviewApplicationLanaguageName
        {
            get => _settingsviewApplicationLanaguageName;
            private set
            {
                if (!string.Equals(_settingsviewApplicationLanaguageName, value, StringComparison.Ordinal))
                {
                    _settingsviewApplicationLanaguageName = value;
                    NotifyPropertyChanged();
                }
            }
        }
        #endregion

        #region Constructor
        public SettingsViewModel(INavigationService navigationService, 
            IUserSettingsService userSettingsService, IUserApiService userApiService, 
            IAlertService alertService, IContentConfigService contentConfigService)
        {
            _navigationService = navigationService;
            _userSettingsService = userSettingsService;
            _userApiService = userApiService;
            _contentConfigService = contentConfigService;
            _alertService = alertService;

            // The returned task is discarded, so the command returns at once and does not observe
            // faults from the navigation call.
            TermsAndConditionsCommand = new Command(() => { _ = PushTermsAndConditionsAsync(); });
            PrivacyPolicyCommand = new Command(() => { _ = PushPrivacyPolicyAsync(); });
            TapGestureRecognizer_Tapped = new Command(() => { _ = Language_Tapped(); });
            // ToggleAsync is async void, so the command returns at its first await and the toggle
            // finishes in the background.
            ToggleCommand = new Command(() => { ToggleAsync(); });
            // Not awaited, so the constructor returns while the check is still running. The two
            // biometric flags read false until it completes and then notify bindings.
            FaceIdCheck();
            LoadText();
            // When the language changes then reload the text message.
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, "LanguageChanged", (sender) =>
            {
                LoadText();
            });
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Uses Plugin.Fingerprint to ask whether the device can authenticate. When it can, the
        /// enabled flag follows the stored security-login setting; when it cannot, the enabled flag
        /// is left at its current value.
        /// </summary>
        private async void FaceIdCheck()
        {
            if (await CrossFingerprint.Current.IsAvailableAsync())
            {
                IsBiometricLoginAvailable = true;
                // Only an exact true enables the switch; any other value leaves biometric login
                // shown as disabled.
                if (_userSettingsService.IsSecurityLoginAuthenticated == true)
                {
                    IsBiometricLoginEnabled = true;
                }
                else
                {
                    IsBiometricLoginEnabled = false;
                }           
            }
            else
            {
                IsBiometricLoginAvailable = false;
            }
        }
        /// <summary>
        /// Disabling stores an empty email with false. Enabling first loads the user, then runs the
        /// biometric prompt, and stores the user's email with true only if the prompt succeeds.
        /// </summary>
        private async void ToggleAsync()
        {
            if (IsBiometricLoginEnabled)
            {
                try
                {
                    // The flag is cleared only after the preference is saved. If the save throws,
                    // the switch stays enabled and the error goes to App Center.
                    await _userSettingsService.SaveUserBiometricPreferences(String.Empty, false);
                    IsBiometricLoginEnabled = false;
                }
                catch (Exception ex)
                {
                    Crashes.TrackError(ex);
                }
            }
            else
            {
                try
                {
                    // The user is loaded before the prompt so the email is ready for the save.
                    // ConfigureAwait(true) resumes on the captured context, so the property
                    // changes below happen there.
                    UserResult user = await _userApiService.GetUserAsync().ConfigureAwait(true);
                    // Uses the localized prompt texts loaded by LoadText, so the prompt follows
                    // the current language.
                    AuthenticationRequestConfiguration faceIdAuthConfig = new AuthenticationRequestConfiguration(FaceIdAccessTitle, FaceIdAccessDescription);
                    var authenticationResult = await CrossFingerprint.Current.AuthenticateAsync(faceIdAuthConfig);
                    // Any other status, such as a cancelled or failed scan, leaves the flag false
                    // and shows no alert.
                    if (authenticationResult.Status == FingerprintAuthenticationResultStatus.Succeeded)
                    {
                        await _userSettingsService.SaveUserBiometricPreferences(user.Email, true);
                        IsBiometricLoginEnabled = true;
                    }                   
                }
                catch (BadResponseException ex)
                {
                    // A server error is shown to the user. Its reason code is turned into a
                    // message by the content config service and displayed in an untitled alert.
                    IsBiometricLoginEnabled = false;
                    ErrorMessage = _contentConfigService.GetMessageFromReasonCode(ex.Result.Reason);
                    await _alertService.DisplayAlertAsync(null, ErrorMessage, "OK");
                }
                catch (Exception ex)
                {
                    // Any other failure resets the switch and is reported to App Center without
                    // telling the user.
                    IsBiometricLoginEnabled = false;
                    Crashes.TrackError(ex);
                }
            }
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Each of these three methods only forwards to the navigation service and returns its
        /// task.
        /// </summary>
        public Task PushTermsAndConditionsAsync()
        {
            return _navigationService.PushTermsAndConditionsPageAsync();
        }

        public Task PushPrivacyPolicyAsync()
        {
            return _navigationService.PushPrivacyPolicyPageAsync();
        }

        public Task Language_Tapped()
        {
            return _navigationService.PushLanguageSelectionPageAsync();
        }
        /// <summary>
        /// Called from the constructor and on every LanguageChanged message, so all labels,
        /// including the biometric prompt texts, follow the current language.
        /// </summary>
        private void LoadText()
        {
            SettingsviewApppsettingsText = LocalizationExtensions.Localized("settingsviewAppsettingsText");
            SettingsviewAppsettingsDeatils = LocalizationExtensions.Localized("settingsviewAppsettingsDeatils");
            SettingsviewPrivacyButton = LocalizationExtensions.Localized("settingsviewPrivacyButton");
            SettingsViewTermsAndConditionButton = LocalizationExtensions.Localized("settingsViewTermsAndConditionButton");
            SettingsviewApplicationLanaguage = LocalizationExtensions.Localized("settingsviewApplicationLanaguage");
            SettingPageFaceIdLabelText = LocalizationExtensions.Localized("settingPageFaceIdLabelText");
            FaceIdAccessTitle = LocalizationExtensions.Localized("faceIdAccessTitleText");
            FaceIdAccessDescription = LocalizationExtensions.Localized("faceIdAccessDescriptionText");
            // The language name label depends on the stored language string. The comparison is
            // exact and case-sensitive: "english" and "spanish" get their own labels, and anything
            // else, such as "English", "french" or null, gets the Automatic label.
            string applicationLanguage = LocalizationService.Instance().getApplicationLanguage();
            if (applicationLanguage == "english")
                SettingsviewApplicationLanaguageName = LocalizationExtensions.Localized("languageSelectionViewRadioEnglish");
            else if (applicationLanguage == "spanish")
                SettingsviewApplicationLanaguageName = LocalizationExtensions.Localized("languageSelectionViewRadioSpanish");
            else
                SettingsviewApplicationLanaguageName = LocalizationExtensions.Localized("languageSelectionViewRadioAutomatic");
        }
        #endregion
    }
}
