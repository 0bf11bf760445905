/*
 * Drives the login screen. LoadText fills the display strings at construction and again on each
 * language-change message, OnAppearingAsync pre-fills the saved e-mail, and the three commands
 * start sign-in, guest mode or the forgot-password page. LoginAsync runs the token, user and
 * account requests in sequence, timing each inside one tracked event, and on success writes the
 * state service and user settings before navigating. IsSigningIn and BusyStatus bracket the run,
 * so CanSignIn blocks a second attempt. Invalid credentials only raise IsInvalidLogin; any other
 * failure goes to crash tracking and an alert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;
using ZaldaNo.Api;
using ZaldaNo.Api.Models;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Api.Models.Auth;
using ZaldaNo.Common.Analytics;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.AccountApiService;
using ZaldaNo.Mobile.Services.AlertService;
using ZaldaNo.Mobile.Services.EventTrackingService;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Mobile.Services.StateService;
using ZaldaNo.Mobile.Services.TokenApiService;
using ZaldaNo.Mobile.Services.UserApiService;
using ZaldaNo.Mobile.Services.UserSettingsService;
using ZaldaNo.Mobile.Validation;
using ZaldaNo.Mobile.ViewModels.Common;

namespace ZaldaNo.Mobile.ViewModels.Pages
{
    /// <summary>
    /// The login page's model: its texts, from the content (notified by Fody), sign-in with e-mail
    /// and password, the remembered e-mail, continue as guest and password recovery.
    /// </summary>
    public partial class LoginPageModel : BasePageViewModel
    {
        private readonly IAuthApiService _authApiService;
        private readonly IUserApiService _userApiService;
        private readonly IAccountApiService _accountApiService;
        private readonly IUserSettingsService _userSettingsService;
        private readonly IStateService _stateService;
        private readonly INavigationService _navigationService;
        private readonly IAlertService _alertService;
        private readonly IEventTrackingService _eventTrackingService;

        /// <summary>
        /// Set only by LoadText, so they follow the current language.
        /// </summary>
        public string LoginviewEmailHint { get; private set; }
        public string LoginviewEmailError { get; private set; }
        public string LoginviewPasswordHint { get; private set; }
        public string LoginviewRemembermeRadioText { get; private set; }
        public string LoginviewInvalidLoginMessage { get; private set; }
        public string LoginviewSigninbuttonText { get; private set; }
        public string LoginviewContinueAsGuestText { get; private set; }
        public string LoginviewForgotpasswordButton { get; private set; }

        /// <summary>
        /// Kept as typed; LoginAsync trims it, but CanSignIn and IsEmailValid check the untrimmed
        /// value.
        /// </summary>
        public string Email { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// Chooses whether the e-mail or null goes to UpdateUserAsAuthenticatedAsync;
        /// OnAppearingAsync turns it on when it fills in a saved e-mail.
        /// </summary>
        public bool ShouldRememberEmail { get; set; }

        /// <summary>
        /// Set when the server refused the e-mail and password; cleared on the next attempt.
        /// </summary>
        public bool IsInvalidLogin { get; private set; }

        /// <summary>
        /// An empty field is not flagged; only a typed address that is not one.
        /// </summary>
        public bool IsEmailValid => string.IsNullOrEmpty(Email) || EmailValidator.IsValid(Email);

        /// <summary>
        /// LoginAsync checks this itself and returns when it is false, so a tap while a sign-in is
        /// running sends no request.
        /// </summary>
        public bool CanSignIn => EmailValidator.IsValid(Email) && PasswordValidator.IsValid(Password) && !IsSigningIn;

        private bool IsSigningIn { get; set; }

        public Command LoginCommand { get; }
        public Command ContinueAsGuestCommand { get; }
        public Command RecoverPasswordCommand { get; }

        protected override bool EnableAnalytics => false;

        public LoginPageModel(IAuthApiService authApiService,
                              IUserApiService userApiService,
                              IAccountApiService accountApiService,
                              IUserSettingsService userSettingsService,
                              IStateService stateService,
                              INavigationService navigationService,
                              IAlertService alertService,
                              IEventTrackingService eventTrackingService)
        {
            _authApiService = authApiService;
            _userApiService = userApiService;
            _accountApiService = accountApiService;
            _userSettingsService = userSettingsService;
            _stateService = stateService;
            _navigationService = navigationService;
            _alertService = alertService;
            _eventTrackingService = eventTrackingService;

            // LoginAsync catches its failures inside itself; the commands only start the async
            // methods.
            LoginCommand = new Command(async () => await LoginAsync());
            ContinueAsGuestCommand = new Command(async () => await ContinueAsGuestAsync());
            RecoverPasswordCommand = new Command(async () => await _navigationService.PushForgotPasswordPageAsync());

            LoadText();
            // Any LanguageSelectionViewModel broadcast of the language-changed message reloads all
            // the texts on this instance.
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, LanguageCommonConstant.LanguageChanged, sender => LoadText());
        }

        /// <summary>
        /// The remembered e-mail fills an empty field each time the page shows.
        /// </summary>
        protected override Task OnAppearingAsync()
        {
            // Only an empty field is filled, so whatever the user typed survives the page
            // reappearing; with no saved e-mail nothing changes.
            if (string.IsNullOrEmpty(Email) && !string.IsNullOrEmpty(_userSettingsService.SavedEmail))
            {
                Email = _userSettingsService.SavedEmail;
                ShouldRememberEmail = true;
            }

            BusyStatus = BusyStatusEnum.AwaitingCommand;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Signs in, loads the user and the first account into the state as the start does, saves
        /// the token and status (and the e-mail when it is to be remembered), then shows the main
        /// page.
        /// </summary>
        public async Task LoginAsync()
        {
            // Invalid input, or a sign-in already in progress, returns without any request or busy
            // state.
            if (!CanSignIn)
            {
                return;
            }

            // Cleared before the requests so the invalid-login message hides during the new
            // attempt.
            IsInvalidLogin = false;
            IsSigningIn = true;
            BusyStatus = BusyStatusEnum.Executing;

            // The trimmed address is what the token request, the tracked event and the remembered
            // setting all receive; the password is sent as typed.
            var email = Email.Trim();
            // Each API call below is timed as its own segment of this event; a throwing call skips
            // its Stop, and the using block disposes the event on every path.
            using (var timedEvent = _eventTrackingService.StartTimedEvent(EventTypes.Login, new Dictionary<string, string> { { EventPropertyTypes.User, email } }))
            {
                try
                {
                    timedEvent.Start(EventPropertyTypes.CreateTokenApiDuration);
                    // ConfigureAwait(true) resumes on the captured context, so when started from
                    // the UI the later property changes and navigation run there too.
                    var token = await _authApiService.CreateTokenAsync(new CreateTokenInput(email, Password)).ConfigureAwait(true);
                    timedEvent.Stop(EventPropertyTypes.CreateTokenApiDuration);

                    timedEvent.Start(EventPropertyTypes.GetUserApiDuration);
                    var user = await _userApiService.GetUserAsync().ConfigureAwait(true);
                    timedEvent.Stop(EventPropertyTypes.GetUserApiDuration);

                    // Both stay null for a user without account numbers, and the state service
                    // then receives nulls for them.
                    var accounts = default(IList<ListAccountItem>);
                    var account = default(AccountResult);
                    if (user.AccountNumbers.Any())
                    {
                        timedEvent.Start(EventPropertyTypes.ListAccountsApiDuration);
                        accounts = (await _accountApiService.ListAccountsAsync().ConfigureAwait(true)).Accounts.ToList();
                        timedEvent.Stop(EventPropertyTypes.ListAccountsApiDuration);

                        timedEvent.Start(EventPropertyTypes.GetAccountApiDuration);
                        // Only the first number is loaded in detail: with account numbers [A, B],
                        // both appear in the list but only A becomes the current account.
                        account = await _accountApiService.GetAccountAsync(user.AccountNumbers.First()).ConfigureAwait(true);
                        timedEvent.Stop(EventPropertyTypes.GetAccountApiDuration);
                    }

                    // State and settings are written before GoToMainPage, so both are in place
                    // when navigation starts.
                    _stateService.Set(user, accounts, account);
                    await _userSettingsService.UpdateUserAsAuthenticatedAsync(ShouldRememberEmail ? email : null, token.AccessToken).ConfigureAwait(true);
                    timedEvent.SetResult(EventPropertyTypes.ResultOfSuccess);

                    // Cleared only after success; on a failure the typed password stays for a
                    // retry.
                    Password = null;
                    _navigationService.GoToMainPage();
                    // A user with no customer or account yet registers one: customer search, code, link.
                    if (user.CustomerNumber == null && account == null)
                    {
                        await _navigationService.PushUserRegistrationPageAsync().ConfigureAwait(true);
                    }
                }
                catch (BadResponseException ex) when (ex.Result?.Reason == (uint)ReasonCodeEnum.CreateTokenInvalidLogin)
                {
                    // Only the invalid-login reason lands here; a null Result or any other reason
                    // falls through to the general catch below.
                    timedEvent.SetResult(EventPropertyTypes.ResultOfInvalidLogin);
                    IsInvalidLogin = true;
                }
                catch (Exception ex)
                {
                    timedEvent.SetResult(EventPropertyTypes.ResultOfUnknownException);
                    Crashes.TrackError(ex);
                    // A failure may come after CreateTokenAsync has already returned a token, for
                    // instance in GetUserAsync, so the token is cleared here.
                    _authApiService.ClearToken();
                    await _alertService.DisplayAlertAsync("loginviewUnknownErrorAlertTitle".Localized(), "loginviewUnknownErrorAlertMsg".Localized(), "loginviewUnknownErrorAlertOk".Localized()).ConfigureAwait(true);
                }
            }

            // Reached after success and after both handled failures, making CanSignIn true again
            // when the fields are valid.
            IsSigningIn = false;
            BusyStatus = BusyStatusEnum.AwaitingCommand;
        }

        /// <summary>
        /// Clears the token, sets the state to nulls and marks the settings as guest before showing
        /// the main page, whatever was signed in before.
        /// </summary>
        public async Task ContinueAsGuestAsync()
        {
            _eventTrackingService.Track(EventTypes.Guest);
            _authApiService.ClearToken();
            _stateService.Set(null, null, null);
            await _userSettingsService.UpdateUserAsGuestAsync().ConfigureAwait(true);
            _navigationService.GoToMainPage();
        }

        /// <summary>
        /// Rereads every display string through Localized().
        /// </summary>
        private void LoadText()
        {
            LoginviewEmailHint = "loginviewEmailHint".Localized();
            LoginviewEmailError = "loginviewEmailError".Localized();
            LoginviewPasswordHint = "loginviewPasswordHint".Localized();
            LoginviewRemembermeRadioText = "loginviewRemembermeRadioText".Localized();
            LoginviewInvalidLoginMessage = "loginviewInvalidLoginMessage".Localized();
            LoginviewSigninbuttonText = "loginviewSigninbuttonText".Localized();
            LoginviewContinueAsGuestText = "loginviewContinueAsGuestText".Localized();
            LoginviewForgotpasswordButton = "loginviewForgotpasswordButton".Localized();
        }
    }
}
