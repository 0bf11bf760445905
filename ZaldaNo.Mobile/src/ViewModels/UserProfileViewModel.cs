/*
 * Backs the signed-in user's profile page, which shows the customer number and offers four
 * actions. The actions are a password change form with live validation, a two-step e-mail change,
 * profile deletion and logout. The e-mail change needs a call to SendEmailCodeAsync before
 * VerifyEmailCodeAsync, because the request token from the first step is kept in a field and sent
 * back with the code in the second step. Account refreshes and each appearance of the page blank
 * the three password fields. Every localized label is loaded once at construction and again
 * whenever a "LanguageChanged" message arrives.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using ZaldaNo.Api;
using ZaldaNo.Common;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.AlertService;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.Services.FeatureService;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Mobile.Services.SessionService;
using ZaldaNo.Mobile.Services.UserApiService;
using ZaldaNo.Mobile.Validation;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.ViewModels.Navigation;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// Registers the page as a menu entry in the Profile category at order 0, with the
    /// Authenticated visibility value. Account-driven refreshes come from the base class, which
    /// receives the content config's refresh-failed message and the shared AccountInfoViewModel.
    /// </summary>
    [MenuItem(Category = MenuItemCategoryEnum.Profile, Order = 0, Title = "My Profile", Image = "ZaldaNo.Mobile.Resources.svgs.user-cog.svg", Visibility = MenuItemVisibilityEnum.Authenticated)]
    public class UserProfileViewModel : BaseControllerRefreshableAccountViewModel, IMenuItem
    {
        /// <summary>
        /// These four flags record which expandable sections of the page are open. Each setter
        /// returns early on an unchanged value, so a binding that writes back the same state raises
        /// no PropertyChanged.
        /// </summary>
        private bool _isChangeEmailExpanded;
        public bool IsChangeEmailExpanded
        {
            get { return _isChangeEmailExpanded; }
            set
            {
                if (_isChangeEmailExpanded == value) { return; }
                _isChangeEmailExpanded = value;
                NotifyPropertyChanged(nameof(IsChangeEmailExpanded));
            }
        }

        private bool _isChangePasswordExpanded;
        public bool IsChangePasswordExpanded
        {
            get { return _isChangePasswordExpanded; }
            set
            {
                if (_isChangePasswordExpanded == value) { return; }
                _isChangePasswordExpanded = value;
                NotifyPropertyChanged(nameof(IsChangePasswordExpanded));
            }
        }

        private bool _isMannageNotificationExpanded;
        public bool IsMannageNotificationExpanded
        {
            get { return _isMannageNotificationExpanded; }
            set
            {
                if (_isMannageNotificationExpanded == value) { return; }
                _isMannageNotificationExpanded = value;
                NotifyPropertyChanged(nameof(IsMannageNotificationExpanded));
            }
        }

        private bool _isManageAccountExpanded;
        public bool IsManageAccountExpanded
        {
            get { return _isManageAccountExpanded; }
            set
            {
                if (_isManageAccountExpanded == value) { return; }
                _isManageAccountExpanded = value;
                NotifyPropertyChanged(nameof(IsManageAccountExpanded));
            }
        }

        /// <summary>
        /// Filled from the account in RefreshViewModelFromAccountAsync and left null when the
        /// account has no customer number.
        /// </summary>
        private string _customerNumber;
       
        public string CustomerNumber {
            get { return _customerNumber; }
            set
            {
                if (string.Equals(_customerNumber, value, StringComparison.Ordinal)) { return; }
                _customerNumber = value;
                NotifyPropertyChanged(nameof(CustomerNumber));
            }
        }

        private string _currentPassword;

        public string CurrentPassword
        {
            get { return _currentPassword; }
            set
            {
                if (string.Equals(_currentPassword, value, StringComparison.Ordinal)) { return; }
                _currentPassword = value;
                // IsSubmitButtonEnabled has no setter of its own, so every input it reads must
                // announce it when that input changes.
                NotifyPropertyChanged(nameof(IsSubmitButtonEnabled));
                NotifyPropertyChanged(nameof(CurrentPassword));
            }
        }


      
        /// <summary>
        /// Holds the localized new-password error text from LoadText, not a server message.
        /// SubmitErrorMessage carries server messages.
        /// </summary>
        private string _errorMessage;
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set
            {
                if (string.Equals(_errorMessage, value, StringComparison.Ordinal)) { return; }
                _errorMessage = value;
                NotifyPropertyChanged(nameof(ErrorMessage));
            }
        }

        private string _newPassword;

        public string NewPassword
        {
            get { return _newPassword; }
            set
            {
                if (string.Equals(_newPassword, value, StringComparison.Ordinal)) { return; }
                _newPassword = value;
                // NewPassword feeds three computed properties: IsPasswordValid, IsPasswordMatched
                // and IsSubmitButtonEnabled. All three are raised so their bound views re-read
                // them.
                NotifyPropertyChanged(nameof(IsPasswordValid));
                NotifyPropertyChanged(nameof(IsSubmitButtonEnabled));
                NotifyPropertyChanged(nameof(IsPasswordMatched));
                NotifyPropertyChanged(nameof(NewPassword));
            }
        }

        private string _confirmNewPassword;

        public string ConfirmNewPassword
        {
            get { return _confirmNewPassword; }
            set
            {
                if (string.Equals(_confirmNewPassword, value, StringComparison.Ordinal)) { return; }
                _confirmNewPassword = value;
                // ConfirmNewPassword takes part only in the match check and the submit check, so
                // IsPasswordValid is not raised here.
                NotifyPropertyChanged(nameof(IsPasswordMatched));
                NotifyPropertyChanged(nameof(IsSubmitButtonEnabled));
                NotifyPropertyChanged(nameof(ConfirmNewPassword));
            }
        }

        /// <summary>
        /// Receives the text mapped from the server's reason code when a password change is
        /// rejected.
        /// </summary>
        private string _submitErrorMessage;

        public string SubmitErrorMessage
        {
            get { return _submitErrorMessage; }
            set
            {
                if (string.Equals(_submitErrorMessage, value, StringComparison.Ordinal)) { return; }
                _submitErrorMessage = value;
                NotifyPropertyChanged(nameof(SubmitErrorMessage));
            }
        }

        private bool _hasError = false;
        public bool HasError {
            get { return _hasError; }
            set
            {
                if (_hasError == value) { return; }
                _hasError = value;
                NotifyPropertyChanged(nameof(HasError));
            }
        }

        /// <summary>
        /// Uses the static ordinal string.Equals. Two nulls count as matched, null against "" does
        /// not, and "abc" against "Abc" does not.
        /// </summary>
        public bool IsPasswordMatched => string.Equals(this.NewPassword, this.ConfirmNewPassword);

        /// <summary>
        /// The rules a new password must meet live in PasswordValidator. This property only
        /// forwards NewPassword to it.
        /// </summary>
        public bool IsPasswordValid => PasswordValidator.IsValid(this.NewPassword);

        /// <summary>
        /// All five conditions must hold. For example, current "old", new "Secret1!" and confirm
        /// "Secret1!" enable the button only if PasswordValidator accepts "Secret1!". Changing
        /// confirm to "Secret1" fails the match check and disables it.
        /// </summary>
        public bool IsSubmitButtonEnabled => !string.IsNullOrEmpty(this.CurrentPassword) && !string.IsNullOrEmpty(this.NewPassword) && !string.IsNullOrEmpty(this.ConfirmNewPassword) && this.IsPasswordValid && this.IsPasswordMatched;

        /// <summary>
        /// Services arrive through the constructor and are kept for the life of the view model.
        /// </summary>
        private INavigationService _navigationService;
        private readonly IFeatureService _featureService;
        private readonly IContentConfigService _contentConfigService;
        private readonly IUserApiService _userApiServices;
        private readonly IAlertService _alertService;
        private readonly AccountInfoViewModel _accountInfo;
        public Command LogoutCommand { get; }
        public Command ChangePasswordCommand { get; }

        #region Localized Text

        /// <summary>
        /// Each localized text property is written by LoadText and raises PropertyChanged, so
        /// labels already on screen update after a language switch.
        /// </summary>
        private string _userProfileViewCustomerNumberText;
        public string UserProfileViewCustomerNumberText
        {
            get { return _userProfileViewCustomerNumberText; }
            set
            {
                if (string.Equals(this._userProfileViewCustomerNumberText, value, StringComparison.Ordinal)) { return; }
                this._userProfileViewCustomerNumberText = value;
                this.NotifyPropertyChanged(nameof(UserProfileViewCustomerNumberText));
            }
        }

        private string _userProfileViewLogoutButton;
        public string UserProfileViewLogoutButton
        {
            get { return _userProfileViewLogoutButton; }
            set
            {
                if (string.Equals(this._userProfileViewLogoutButton, value, StringComparison.Ordinal)) { return; }
                this._userProfileViewLogoutButton = value;
                this.NotifyPropertyChanged(nameof(UserProfileViewLogoutButton));
            }
        }

        private string _chnagePasswordTitleText;
        public string ChnagePasswordTitleText
        {
            get { return _chnagePasswordTitleText; }
            set
            {
                if (string.Equals(this._chnagePasswordTitleText, value, StringComparison.Ordinal)) { return; }
                this._chnagePasswordTitleText = value;
                this.NotifyPropertyChanged(nameof(ChnagePasswordTitleText));
            }
        }

        

        private string _currentPasswordHintText;
        public string CurrentPasswordHintText
        {
            get { return _currentPasswordHintText; }
            set
            {
                if (string.Equals(this._currentPasswordHintText, value, StringComparison.Ordinal)) { return; }
                this._currentPasswordHintText = value;
                this.NotifyPropertyChanged(nameof(CurrentPasswordHintText));
            }
        }

        private string _newPasswordHintText;
        public string NewPasswordHintText
        {
            get { return _newPasswordHintText; }
            set
            {
                if (string.Equals(this._newPasswordHintText, value, StringComparison.Ordinal)) { return; }
                this._newPasswordHintText = value;
                this.NotifyPropertyChanged(nameof(NewPasswordHintText));
            }
        }

        private string _confirmPasswordHintText;
        public string ConfirmPasswordHintText
        {
            get { return _confirmPasswordHintText; }
            set
            {
                if (string.Equals(this._confirmPasswordHintText, value, StringComparison.Ordinal)) { return; }
                this._confirmPasswordHintText = value;
                this.NotifyPropertyChanged(nameof(ConfirmPasswordHintText));
            }
        }

        private string _confirmPasswordErrorText;
        public string ConfirmPasswordErrorText
        {
            get { return _confirmPasswordErrorText; }
            set
            {
                if (string.Equals(this._confirmPasswordErrorText, value, StringComparison.Ordinal)) { return; }
                this._confirmPasswordErrorText = value;
                this.NotifyPropertyChanged(nameof(ConfirmPasswordErrorText));
            }
        }

        private string _submitButtonText;
        public string SubmitButtonText
        {
            get { return _submitButtonText; }
            set
            {
                if (string.Equals(this._submitButtonText, value, StringComparison.Ordinal)) { return; }
                this._submitButtonText = value;
                this.NotifyPropertyChanged(nameof(SubmitButtonText));
            }
        }




        /// <summary>
        /// One title string serves the success alerts for the password change, the e-mail change
        /// and profile deletion.
        /// </summary>
        private string _successAlertTitleText;
        public string SuccessAlertTitleText
        {
            get { return _successAlertTitleText; }
            set
            {
                if (string.Equals(this._successAlertTitleText, value, StringComparison.Ordinal)) { return; }
                this._successAlertTitleText = value;
                this.NotifyPropertyChanged(nameof(SuccessAlertTitleText));
            }
        }

        private string _successAlertPasswordDescriptionText;
        public string SuccessAlertPasswordDescriptionText
        {
            get { return _successAlertPasswordDescriptionText; }
            set
            {
                if (string.Equals(this._successAlertPasswordDescriptionText, value, StringComparison.Ordinal)) { return; }
                this._successAlertPasswordDescriptionText = value;
                this.NotifyPropertyChanged(nameof(SuccessAlertPasswordDescriptionText));
            }
        }

        #endregion Localized Text

        #region Change e-mail and delete profile

        /// <summary>
        /// NewEmail and EmailCode are auto-properties. Their computed companions IsNewEmailValid
        /// and IsVerifyEmailEnabled are evaluated each time they are read.
        /// </summary>
        public string NewEmail { get; set; }
        public bool IsNewEmailValid => EmailValidator.IsValid(NewEmail);
        public string EmailCode { get; set; }
        /// <summary>
        /// Becomes true after a code is sent and false again after a successful verification.
        /// IsNotEmailCodeEntry is its negation, so the address form and the code form can each bind
        /// to a plain bool.
        /// </summary>
        public bool IsEmailCodeEntry { get; private set; }
        public bool IsNotEmailCodeEntry => !IsEmailCodeEntry;
        /// <summary>
        /// A code of only spaces counts as empty, so verification stays disabled.
        /// </summary>
        public bool IsVerifyEmailEnabled => !string.IsNullOrWhiteSpace(EmailCode);
        /// <summary>
        /// Both e-mail steps write these two properties, and a successful step clears the error
        /// flag.
        /// </summary>
        public string EmailErrorMessage { get; private set; }
        public bool HasEmailError { get; private set; }
        public Command SendEmailCodeCommand { get; }
        public Command VerifyEmailCodeCommand { get; }
        public Command DeleteProfileCommand { get; }

        /// <summary>
        /// Labels for the e-mail and deletion sections. LoadText sets them together with the
        /// password labels.
        /// </summary>
        public string UserProfileChangeEmailTitle { get; private set; }
        public string UserProfileChangeEmailHint { get; private set; }
        public string UserProfileChangeEmailError { get; private set; }
        public string UserProfileOTPTitleDescription { get; private set; }
        public string EmailCodeHintText { get; private set; }
        public string VerifyEmailCodeButtonText { get; private set; }
        public string UserProfileSuccessEmailChangeDescription { get; private set; }
        public string DeleteProfileAccordionTitleText { get; private set; }
        public string DeleteProfileFirstDescriptionText { get; private set; }
        public string DeleteProfileDeleteButtonText { get; private set; }
        public string DeleteProfilePopUpQuestionText { get; private set; }
        public string DeleteProfileCancelText { get; private set; }
        public string DeleteProfileSuccessDescriptionText { get; private set; }

        /// <summary>
        /// Written only by a successful SendEmailCodeAsync and sent back by VerifyEmailCodeAsync.
        /// It is null until the first send, and each later send replaces it.
        /// </summary>
        private string _emailRequestToken;

        #endregion Change e-mail and delete profile


        public UserProfileViewModel(
            AccountInfoViewModel accountInfo, 
            INavigationService navigationService,
            IFeatureService featureService,
            IUserApiService userApiService,
            IAlertService alertServices,
            IContentConfigService contentConfigService) : base(contentConfigService.RefreshFailedMessage(), accountInfo)
        {
            // The accountInfo argument is passed to the base constructor and also kept here.
            this._navigationService = navigationService;
            this._accountInfo = accountInfo;
            this._featureService = featureService;
            this._contentConfigService = contentConfigService;
            this._userApiServices = userApiService;
            this._alertService = alertServices;
            // Logout and ChangePassword are bound directly. The three e-mail and deletion tasks
            // are wrapped in async lambdas.
            LogoutCommand = new Command(Logout);
            ChangePasswordCommand = new Command(ChangePassword);
            // ConfigureAwait(true) resumes on the captured context, so the property changes made
            // after each await run where the bindings expect them.
            SendEmailCodeCommand = new Command(async () => await SendEmailCodeAsync().ConfigureAwait(true));
            VerifyEmailCodeCommand = new Command(async () => await VerifyEmailCodeAsync().ConfigureAwait(true));
            DeleteProfileCommand = new Command(async () => await DeleteProfileAsync().ConfigureAwait(true));
            // LoadText runs first so the labels are filled before the view binds. The subscription
            // then reloads them whenever a LanguageSelectionViewModel sends "LanguageChanged".
            LoadText();
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, "LanguageChanged", sender => { LoadText(); });
        }

        /// <summary>
        /// Sends the current and confirmed passwords. On success it alerts the user, clears the
        /// form and resets HasError. When the server rejects the change, its reason is shown
        /// instead.
        /// </summary>
        public async void ChangePassword()
        {

            try
            {
                // The confirmation field is the value sent as the new password.
                await this._userApiServices.UpdatePasswordAsync(this.CurrentPassword, this.ConfirmNewPassword).ConfigureAwait(true);
                this._alertService.DisplayAlertAsync(SuccessAlertTitleText, SuccessAlertPasswordDescriptionText, "Ok");
                // The chained assignment clears ConfirmNewPassword first, then NewPassword, then
                // CurrentPassword. Each setter raises its own notifications, so the submit button
                // turns off.
                this.CurrentPassword = this.NewPassword = this.ConfirmNewPassword = string.Empty;
                HasError = false;
            }
            catch (BadResponseException ex)
            {
                // The server's reason code is turned into display text by the content config
                // service.
                SubmitErrorMessage = _contentConfigService.GetMessageFromReasonCode(ex.Result.Reason);
                // HasError is set here and cleared by the next successful change.
                HasError = true;
            }
        }

        public void Logout()
        {
            // The app's logout clears the token and the saved status, requests the login page and
            // then ends the tracked session.
            _ = App.Instance.DoLogoutAsync();
        }

        /// <summary>
        /// First step of an e-mail change: a code goes to the new address.
        /// </summary>
        private async Task SendEmailCodeAsync()
        {
            try
            {
                // The new address goes to the server, which answers with a request token for the
                // verification step.
                var result = await this._userApiServices.SendUpdateEmailCodeAsync(this.NewEmail).ConfigureAwait(true);
                _emailRequestToken = result.RequestToken;
                HasEmailError = false;
                // Code entry is switched on only after a successful send. On failure the user
                // stays on the address form with the error shown.
                IsEmailCodeEntry = true;
            }
            catch (BadResponseException ex)
            {
                EmailErrorMessage = _contentConfigService.GetMessageFromReasonCode(ex.Result.Reason);
                HasEmailError = true;
            }
        }

        /// <summary>
        /// Second step: the code sent to the new address makes it the user's.
        /// </summary>
        private async Task VerifyEmailCodeAsync()
        {
            try
            {
                // Pairs the stored request token with the code the user typed. Both are needed to
                // finish the change.
                await this._userApiServices.VerifyUpdateEmailCodeAsync(_emailRequestToken, this.EmailCode).ConfigureAwait(true);
                HasEmailError = false;
                IsEmailCodeEntry = false;
                // The inputs are cleared and the form returns to address entry before the alert,
                // so closing the alert leaves a fresh form.
                this.NewEmail = this.EmailCode = string.Empty;
                await this._alertService.DisplayAlertAsync(SuccessAlertTitleText, UserProfileSuccessEmailChangeDescription, "Ok").ConfigureAwait(true);
            }
            catch (BadResponseException ex)
            {
                // A rejected code keeps IsEmailCodeEntry true, so the user can type the code again
                // against the same token.
                EmailErrorMessage = _contentConfigService.GetMessageFromReasonCode(ex.Result.Reason);
                HasEmailError = true;
            }
        }

        /// <summary>
        /// Deletes the user's profile once confirmed, then signs out.
        /// </summary>
        private async Task DeleteProfileAsync()
        {
            // The action sheet returns the label of the chosen button. Only a result equal to
            // DeleteProfileDeleteButtonText continues, so cancelling or dismissing returns without
            // any server call.
            var answer = await this._alertService.DisplayActionSheet(DeleteProfilePopUpQuestionText, DeleteProfileCancelText, DeleteProfileDeleteButtonText).ConfigureAwait(true);
            if (answer != DeleteProfileDeleteButtonText)
            {
                return;
            }

            try
            {
                await this._userApiServices.DeleteUserProfileAsync().ConfigureAwait(true);
            }
            catch (BadResponseException ex)
            {
                // On failure the reason is shown in an untitled alert and the method returns, so
                // the user stays signed in.
                await this._alertService.DisplayAlertAsync(null, _contentConfigService.GetMessageFromReasonCode(ex.Result.Reason), "Ok").ConfigureAwait(true);
                return;
            }

            // The success alert is awaited before Logout, so the user reads the confirmation
            // before the sign-out starts.
            await this._alertService.DisplayAlertAsync(SuccessAlertTitleText, DeleteProfileSuccessDescriptionText, "Ok").ConfigureAwait(true);
            Logout();
        }

        /// <summary>
        /// Each property is set from a resource key through Localized(). A few keys are shared with
        /// other pages: the code hint and verify button use registration-page keys, and the cancel
        /// label uses the login view's key.
        /// </summary>
        private void LoadText()
        {
            UserProfileViewCustomerNumberText = "userProfileViewCustomerNumberText".Localized();
            UserProfileViewLogoutButton = "userProfileViewLogoutButton".Localized();
            CurrentPasswordHintText = "userProfileCurrentPasswordHint".Localized();
            ChnagePasswordTitleText = "userProfileChnagePasswordTitle".Localized();
            ErrorMessage = "userProfileNewPasswordError".Localized();
            NewPasswordHintText = "userProfileNewPasswordHint".Localized();
            ConfirmPasswordErrorText = "userProfileConfirmPasswordError".Localized();
            ConfirmPasswordHintText = "userProfileConfirmPasswordHint".Localized();
            SubmitButtonText = "userProfileSubmitButton".Localized();
            SuccessAlertTitleText = "userProfileSuccessAlertTitle".Localized();
            SuccessAlertPasswordDescriptionText = "userProfileSuccessAlertPasswordDescription".Localized();
            UserProfileChangeEmailTitle = "userProfileChangeEmailTitle".Localized();
            UserProfileChangeEmailHint = "userProfileChangeEmailHint".Localized();
            UserProfileChangeEmailError = "userProfileChangeEmailError".Localized();
            UserProfileOTPTitleDescription = "userProfileOTPTitleDescription".Localized();
            EmailCodeHintText = "accountRegistrationPageOTPHintText".Localized();
            VerifyEmailCodeButtonText = "accountRegistrationPageVerifyOTPButtonText".Localized();
            UserProfileSuccessEmailChangeDescription = "userProfileSuccessEmailChangeDescription".Localized();
            DeleteProfileAccordionTitleText = "deleteProfileAccordionTitleText".Localized();
            DeleteProfileFirstDescriptionText = "deleteProfileFirstDescriptionText".Localized();
            DeleteProfileDeleteButtonText = "deleteProfileDeleteButtonText".Localized();
            DeleteProfilePopUpQuestionText = "deleteProfilePopUpQuestionText".Localized();
            DeleteProfileCancelText = "loginViewCancelText".Localized();
            DeleteProfileSuccessDescriptionText = "deleteProfileSuccessDescriptionText".Localized();
        }

        protected override Task RefreshViewModelFromAccountAsync(AccountNumber accountNumber, Api.Models.Accounts.AccountResult account)
        {
            // A null account leaves every field as it is. The method still returns a completed
            // task, so the caller's await goes on.
            if (account == null) { return Task.CompletedTask; }
            // A refresh blanks the password inputs so they never outlive a change of account data.
            this.CurrentPassword = this.NewPassword = this.ConfirmNewPassword = string.Empty;
            // The null-conditional operator yields null when the account has no customer number,
            // and the setter then raises a change only if the old value was not null.
            this.CustomerNumber = account.CustomerNumber?.Number;
            return Task.CompletedTask;
        }
        /// <summary>
        /// Runs the base appearing logic, then blanks the password fields so input typed on an
        /// earlier visit is not shown again.
        /// </summary>
        protected override Task OnAppearingAsync()
        {
            base.OnAppearingAsync();
            this.CurrentPassword = this.NewPassword = this.ConfirmNewPassword = string.Empty;
            return Task.CompletedTask;
        }
    }
}
