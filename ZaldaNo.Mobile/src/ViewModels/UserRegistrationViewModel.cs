/*
 * Drives a self-registration screen where a user identifies as a customer through one of five
 * categories, receives a one-time code, and is linked to that customer before going to the main
 * page. Submit checks the fields for the chosen category, looks up matching customers and loads
 * code-delivery options. Picking an option requests a code, and submitting the code links the
 * customer and loads the first account. Data passes between these steps only through _accountToken
 * and then _accountRequestToken, so the steps must run in that order. IsOTPCodeEntry and
 * IsNotOTPCodeEntry switch the view between identity entry and code entry, and every method that
 * sets one also sets the other to its opposite.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using ZaldaNo.Api;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Api.Models.Customers;
using ZaldaNo.Api.Models.OTP;
using ZaldaNo.Common;
using ZaldaNo.Mobile.Services.AccountApiService;
using ZaldaNo.Mobile.Services.AlertService;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.Services.CustomerApiService;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Mobile.Services.OTPService;
using ZaldaNo.Mobile.Services.StateService;
using ZaldaNo.Mobile.Services.UserApiService;
using ZaldaNo.Mobile.Validation;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.Views;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// View model bound to the registration view; each bindable property raises its change through
    /// NotifyPropertyChanged, and work in progress is shown through BusyStatus, both from the base
    /// class.
    /// </summary>
    internal class UserRegistrationViewModel : BaseControllerRefreshableViewModel
    {
        #region Fields

        private string _emailAddress;
        private string _phoneNumber;
        private string _zipcode;
        private string _last4SSN;
        private string _lastName;
        private string _customerNumber;
        private string _accountNumber;
        private string _selectedCategory;
        private CodeOption _selectedOTP;
        private ObservableCollection<CodeOption> _otpOptions;
        private bool _isOTPOpen;
        private bool _isOTPCodeEntry;
        private bool _isNotOTPCodeEntry;
        private string _subMitErrorMessage;
        private bool _isSubMitErrorMessageVisible;
        private string _submitOTPErrorMessage;
        private bool _isSubmitOTPErrorMessageVisible;
        /// <summary>
        /// Token of the first customer returned by ListCustomersAsync; GetCustomerOtpOptionsAsync
        /// and GetCustomerOtpCodeAsync both need it.
        /// </summary>
        private string _accountToken;
        /// <summary>
        /// RequestToken returned by the code request and sent with the entered code to
        /// CustomerAuthorizationAsync; neither BackCommandAsync, ClearFields nor a refresh clears
        /// it, so it holds until a new code is requested.
        /// </summary>
        private string _accountRequestToken;
        private string _otpCode;
        private readonly IAccountApiService _accountApiService;
        private readonly INavigationService _navigationService;
        private readonly IAlertService _alertService;
        private readonly ICustomerApiServices _customerApiService;
        private readonly IOTPApiService _optApiServices;
        private readonly IUserApiService _userApiService;
        private readonly IContentConfigService _contentCinfigService;
        private readonly IStateService _stateService;
        #endregion
        #region Properties

        public string EmailAddress
        {
            get => _emailAddress;
            set
            {
                // The ordinal comparison skips both notifications when the text is unchanged,
                // including null to null; every string setter below uses the same guard.
                if (string.Equals(_emailAddress, value, StringComparison.Ordinal))
                {
                    return;
                }

                _emailAddress = value;
                // The derived validity is notified together with the value, because IsEmailValid
                // has no field of its own and is recomputed on every read.
                NotifyPropertyChanged(nameof(IsEmailValid));
                NotifyPropertyChanged(nameof(EmailAddress));
            }

        }

        public bool IsEmailValid => EmailValidator.IsValid(EmailAddress);

        public string PhoneNumber
        {
            get => _phoneNumber;
            set
            {
                if (string.Equals(_phoneNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                _phoneNumber = value;
                NotifyPropertyChanged(nameof(IsPhoneNumberValid));
                NotifyPropertyChanged(nameof(PhoneNumber));
            }
        }

        /// <summary>
        /// Empty or whitespace counts as valid here, so an unused field shows no error;
        /// CheckFieldsAsync adds its own non-empty test when this category is chosen.
        /// </summary>
        public bool IsPhoneNumberValid =>
            string.IsNullOrWhiteSpace(PhoneNumber) || ZaldaNo.Common.PhoneNumber.TryCreatePhoneNumber(PhoneNumber, out _);

        public string Zipcode
        {
            get => _zipcode;
            set
            {
                if (string.Equals(_zipcode, value, StringComparison.Ordinal))
                {
                    return;
                }

                _zipcode = value;
                NotifyPropertyChanged(nameof(IsZipcodeValid));
                NotifyPropertyChanged(nameof(Zipcode));
            }
        }

        public bool IsZipcodeValid => ZipcodeValidator.IsValid(Zipcode);

        public string Last4SSN
        {
            get => _last4SSN;
            set
            {
                if (string.Equals(_last4SSN, value, StringComparison.Ordinal))
                {
                    return;
                }

                _last4SSN = value;
                NotifyPropertyChanged(nameof(Last4SSN));
            }
        }

        public string LastName
        {
            get => _lastName;
            set
            {
                if (string.Equals(_lastName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _lastName = value;
                NotifyPropertyChanged(nameof(LastName));
            }
        }

        public string CustomerNumber
        {
            get => _customerNumber;
            set
            {
                if (string.Equals(_customerNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                _customerNumber = value;
                NotifyPropertyChanged(nameof(CustomerNumber));
            }
        }

        public string AccountNumber
        {
            get => _accountNumber;
            set
            {
                if (string.Equals(_accountNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                _accountNumber = value;
                NotifyPropertyChanged(nameof(IsAccountNumberValid));
                NotifyPropertyChanged(nameof(AccountNumber));
            }
        }

        /// <summary>
        /// Like IsPhoneNumberValid, an empty value passes; e.g. AccountNumber "" gives true here,
        /// and CheckFieldsAsync then rejects it through its IsNullOrEmpty test.
        /// </summary>
        public bool IsAccountNumberValid =>
            string.IsNullOrWhiteSpace(AccountNumber) || ZaldaNo.Common.AccountNumber.TryCreateAccountNumber(AccountNumber, out _);

        public Command SubmitCommand { get; }
        public Command SubmitOTPCommand { get; }
        public Command BackCommand { get; }
        public Command NotACustomerCommand { get; }

        private string _getRegistrationErrorMessage;
        public string GetRegistrationErrorMessage
        {
            get => _getRegistrationErrorMessage;
            private set
            {
                if (string.Equals(_getRegistrationErrorMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _getRegistrationErrorMessage = value;
                NotifyPropertyChanged(nameof(GetRegistrationErrorMessage));
            }
        }

        /// <summary>
        /// Labels for the identification categories; each must match exactly a literal tested in
        /// CheckFieldsAsync, or choosing it never passes the check.
        /// </summary>
        public ObservableCollection<string> RegisterationCategory { get; }

        public string SelectedCategory
        {
            get => _selectedCategory;
            set
            {
                if (string.Equals(_selectedCategory, value, StringComparison.Ordinal))
                {
                    return;
                }

                _selectedCategory = value;
                // Only a non-null choice clears, so switching categories empties every input and
                // returns to identity entry, while setting null keeps what was typed.
                if (value != null)
                {
                    ClearFields();
                }

                NotifyPropertyChanged(nameof(SelectedCategory));
            }
        }

        public CodeOption SelectedOTP
        {
            get => _selectedOTP;
            set
            {
                if (Equals(_selectedOTP, value))
                {
                    return;
                }

                _selectedOTP = value;
                // A non-null choice closes the option picker and starts ProcessOTPRequest, which
                // is async void and not awaited, so the notification below is raised before the
                // code request finishes; choosing an option equal to the current one is stopped by
                // the guard above and sends nothing.
                if (value != null)
                {
                    IsOTPOpen = false;
                    ProcessOTPRequest();
                }
                NotifyPropertyChanged(nameof(SelectedOTP));
            }
        }

        public ObservableCollection<CodeOption> OtpOptions
        {
            get => _otpOptions;
            set
            {
                if (Equals(OtpOptions, value))
                {
                    return;
                }

                _otpOptions = value;
                NotifyPropertyChanged(nameof(OtpOptions));
            }
        }


        public bool IsOTPOpen
        {
            get => _isOTPOpen;
            set
            {
                if (_isOTPOpen == value)
                {
                    return;
                }

                _isOTPOpen = value;
                NotifyPropertyChanged(nameof(IsOTPOpen));
            }
        }

        public bool IsOTPCodeEntry
        {
            get => _isOTPCodeEntry;
            set
            {
                if (_isOTPCodeEntry == value)
                {
                    return;
                }

                _isOTPCodeEntry = value;
                NotifyPropertyChanged(nameof(IsOTPCodeEntry));
            }
        }


        public bool IsNotOTPCodeEntry
        {
            get => _isNotOTPCodeEntry;
            set
            {
                if (_isNotOTPCodeEntry == value)
                {
                    return;
                }

                _isNotOTPCodeEntry = value;
                NotifyPropertyChanged(nameof(IsNotOTPCodeEntry));
            }
        }

        public string SubmitErrorMessage
        {
            get => _subMitErrorMessage;
            set
            {
                if (string.Equals(_subMitErrorMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _subMitErrorMessage = value;
                NotifyPropertyChanged(nameof(SubmitErrorMessage));
            }
        }

        public bool IsSubmitErrorMessageVisible
        {
            get => _isSubMitErrorMessageVisible;
            set
            {
                if (_isSubMitErrorMessageVisible == value)
                {
                    return;
                }

                _isSubMitErrorMessageVisible = value;
                NotifyPropertyChanged(nameof(IsSubmitErrorMessageVisible));
            }
        }

        public string SubmitOTPErrorMessage
        {
            get => _submitOTPErrorMessage;
            set
            {
                if (string.Equals(_submitOTPErrorMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _submitOTPErrorMessage = value;
                NotifyPropertyChanged(nameof(SubmitOTPErrorMessage));
            }
        }

        public bool IsSubmitOTPErrorMessageVisible
        {
            get => _isSubmitOTPErrorMessageVisible;
            set
            {
                if (_isSubmitOTPErrorMessageVisible == value)
                {
                    return;
                }

                _isSubmitOTPErrorMessageVisible = value;
                NotifyPropertyChanged(nameof(IsSubmitOTPErrorMessageVisible));
            }
        }

        public string OTPCode
        {
            get => _otpCode;
            set
            {
                if (string.Equals(_otpCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                _otpCode = value;
                // IsSubmitOtpEnabled is computed from OTPCode, so it is notified from this setter.
                NotifyPropertyChanged(nameof(IsSubmitOtpEnabled));
                NotifyPropertyChanged(nameof(OTPCode));
            }
        }

        public bool IsSubmitOtpEnabled => !string.IsNullOrWhiteSpace(OTPCode);

        #endregion

        /// <summary>
        /// The base class receives the refresh-failure text from the content service; the services
        /// are kept in fields for the command handlers.
        /// </summary>
        public UserRegistrationViewModel(AccountInfoViewModel accountInfo,
            IContentConfigService contentConfig,
            IAlertService alertService,
            ICustomerApiServices customerApiService,
            IOTPApiService otpApiService,
            IUserApiService userApiService,
            IAccountApiService accountApiService,
            IStateService stateService,
            INavigationService navigationService) :
            base(contentConfig.RefreshFailedMessage())
        {
            _alertService = alertService;
            _navigationService = navigationService;
            _contentCinfigService = contentConfig;
            _userApiService = userApiService;
            _accountApiService = accountApiService;
            _customerApiService = customerApiService;
            _optApiServices = otpApiService;
            _stateService = stateService;

            Title = "User Registration";

            // Each lambda calls its handler without awaiting it, so Execute returns before the API
            // work completes and BusyStatus is the only sign that work is still running.
            SubmitCommand = new Command(async () =>
            {
                SubmitCommandAsync();
            });

            SubmitOTPCommand = new Command(async () =>
            {
                SubmitOTPCommandAsync();
            });

            NotACustomerCommand = new Command(async () =>
            {
                NotACustomerCommandAsync();
            });

            BackCommand = new Command(async () =>
            {
                BackCommandAsync();
            });

            RegisterationCategory = new ObservableCollection<string>
            {
                "Customer Number",
                "Social Security Number",
                "Account Number",
                "Phone Number",
                "Email"
            };

            // Start in identity-entry mode with both error banners hidden; RefreshViewModelAsync
            // restores this same state.
            IsNotOTPCodeEntry = true;
            IsOTPCodeEntry = false;
            IsSubmitOTPErrorMessageVisible = IsSubmitErrorMessageVisible = false;
        }

        /// <summary>
        /// Resets the view to identity entry, hides both banners and empties every input,
        /// completing synchronously; the tokens, OtpOptions and the current selections are left as
        /// they were.
        /// </summary>
        protected override Task RefreshViewModelAsync()
        {
            IsNotOTPCodeEntry = true;
            IsOTPCodeEntry = false;
            IsSubmitOTPErrorMessageVisible = IsSubmitErrorMessageVisible = false;
            ClearFields();
            return Task.CompletedTask;
        }

        private async Task NotACustomerCommandAsync()
        {
            await _navigationService.PushNonUserAccountAssociationView();
        }

        /// <summary>
        /// Leaves code entry without a server call: emptying the code also turns IsSubmitOtpEnabled
        /// false, and identity entry returns with its inputs intact.
        /// </summary>
        private void BackCommandAsync()
        {
            OTPCode = string.Empty;
            IsOTPCodeEntry = false;
            IsNotOTPCodeEntry = true;
            IsSubmitOTPErrorMessageVisible = false;
        }

        /// <summary>
        /// Final step: sends the entered code with _accountRequestToken, links the returned
        /// customer number and access token to the user, loads the first linked account, stores it
        /// in the state service and opens the main page.
        /// </summary>
        private async void SubmitOTPCommandAsync()
        {
            BusyStatus = BusyStatusEnum.Executing;
            try
            {
                // ConfigureAwait(true) resumes on the captured context, so the property setters
                // and navigation below run where the handler started.
                var customerOtpResult = await _optApiServices.CustomerAuthorizationAsync(_accountRequestToken, OTPCode).ConfigureAwait(true);
                if (customerOtpResult != null)
                {
                    var linkCustomerResult = await _userApiService.LinkCustomerAsync(
                        customerOtpResult.CustomerNumber.Number,
                        customerOtpResult.AccessToken).ConfigureAwait(true);
                    AccountResult accountResult = null;

                    // Only the first linked account is loaded; a null authorization result or an
                    // empty account list ends the method with no navigation and no message.
                    if (linkCustomerResult.AccountNumbers.Any())
                    {
                        var accountNumber = linkCustomerResult.AccountNumbers.First();
                        accountResult = await _accountApiService.GetAccountAsync(accountNumber).ConfigureAwait(true);

                        //Push account data in state service
                        _stateService.Set(accountResult);

                        // Navigation happens only when an account came back.
                        if (accountResult != null)
                        {
                            _navigationService.GoToMainPage();
                        }
                    }
                }
            }
            catch (BadResponseException ex)
            {
                // Only BadResponseException is handled, and its Reason is turned into display text
                // by the content service; these failures go to the code-entry banner.
                IsSubmitOTPErrorMessageVisible = true;
                SubmitOTPErrorMessage = _contentCinfigService.GetMessageFromReasonCode(ex.Result.Reason);
            }

            // Task.Yield makes the method resume once more asynchronously before BusyStatus
            // returns to AwaitingCommand; every handler ends this way on both success and failure.
            await Task.Yield();
            BusyStatus = BusyStatusEnum.AwaitingCommand;
        }

        /// <summary>
        /// Requests a code by the option in SelectedOTP, using the customer token from
        /// SubmitCommandAsync. On success the RequestToken is kept for SubmitOTPCommandAsync and
        /// the view switches to code entry; a null result leaves the view unchanged. Failures go to
        /// the identity-entry banner, since the view has not switched yet.
        /// </summary>
        private async void ProcessOTPRequest()
        {
            BusyStatus = BusyStatusEnum.Executing;
            try
            {
                var customerOtpResult = await _optApiServices.GetCustomerOtpCodeAsync(_accountToken, SelectedOTP.Id).ConfigureAwait(true);
                if (customerOtpResult != null)
                {
                    _accountRequestToken = customerOtpResult.RequestToken;
                    IsOTPCodeEntry = true;
                    IsNotOTPCodeEntry = false;
                }
            }
            catch (BadResponseException ex)
            {
                IsSubmitErrorMessageVisible = true;
                SubmitErrorMessage = _contentCinfigService.GetMessageFromReasonCode(ex.Result.Reason);
            }
            await Task.Yield();
            BusyStatus = BusyStatusEnum.AwaitingCommand;
        }

        /// <summary>
        /// Runs the lookup only when CheckFieldsAsync accepts the current category; when it does
        /// not, BusyStatus is set and reset with no message shown.
        /// </summary>
        private async void SubmitCommandAsync()
        {
            BusyStatus = BusyStatusEnum.Executing;

            if (await CheckFieldsAsync())
            {
                try
                {
                    // All seven inputs are sent; because ClearFields runs on each category change,
                    // the ones outside the chosen category arrive as empty strings.
                    var listCustomerResult = await _customerApiService.ListCustomersAsync(CustomerNumber, AccountNumber,
                        EmailAddress, PhoneNumber, Last4SSN, LastName, Zipcode);
                    // The null-conditional chain makes a null result, a null list and an empty
                    // list all do nothing; with several matches, e.g. three customers, only the
                    // token of the first is used.
                    if (listCustomerResult?.Customers?.Count > 0)
                    {
                        _accountToken = listCustomerResult.Customers.FirstOrDefault()?.Token;
                        var customerOtpOptionsResult = await _optApiServices.GetCustomerOtpOptionsAsync(_accountToken).ConfigureAwait(true);
                        // An empty option list still replaces OtpOptions but leaves the picker
                        // closed, so nothing further happens until the user submits again.
                        if (customerOtpOptionsResult?.Options != null)
                        {
                            OtpOptions = new ObservableCollection<CodeOption>(customerOtpOptionsResult.Options);

                            if (OtpOptions.Any())
                            {
                                IsOTPOpen = true;
                            }
                        }
                    }
                }
                catch (BadResponseException ex)
                {
                    IsSubmitErrorMessageVisible = true;
                    SubmitErrorMessage = _contentCinfigService.GetMessageFromReasonCode(ex.Result.Reason);
                }
            }
            await Task.Yield();
            BusyStatus = BusyStatusEnum.AwaitingCommand;
        }

        /// <summary>
        /// Returns true only when SelectedCategory is one of the five labels and its inputs are
        /// present and valid. Every category needs a non-empty Zipcode that passes IsZipcodeValid;
        /// besides that, Account Number needs a valid AccountNumber, Customer Number a
        /// CustomerNumber, Social Security Number a Last4SSN and a LastName, Phone Number a valid
        /// PhoneNumber, and Email a valid EmailAddress, each non-empty. A null or unknown category
        /// returns false. It contains no await and completes synchronously.
        /// </summary>
        private async Task<bool> CheckFieldsAsync()
        {
            var isChecked = false;

            if (string.Equals(SelectedCategory, "Account Number"))
            {
                if (IsAccountNumberValid && !string.IsNullOrEmpty(AccountNumber) && IsZipcodeValid && !string.IsNullOrEmpty(Zipcode))
                {
                    isChecked = true;
                }
            }

            else if (string.Equals(SelectedCategory, "Customer Number"))
            {
                if (!string.IsNullOrEmpty(CustomerNumber) && IsZipcodeValid && !string.IsNullOrEmpty(Zipcode))
                {
                    isChecked = true;
                }
            }

            else if (string.Equals(SelectedCategory, "Social Security Number"))
            {
                // This branch has no format check: any non-empty Last4SSN and LastName pass,
                // alongside the zipcode tests.
                if (!string.IsNullOrEmpty(Last4SSN) && IsZipcodeValid && !string.IsNullOrEmpty(Zipcode) &&
                    !string.IsNullOrEmpty(LastName))
                {
                    isChecked = true;
                }
            }

            else if (string.Equals(SelectedCategory, "Phone Number"))
            {
                if (IsPhoneNumberValid && !string.IsNullOrEmpty(PhoneNumber) && IsZipcodeValid && !string.IsNullOrEmpty(Zipcode))
                {
                    isChecked = true;
                }
            }
            else if (string.Equals(SelectedCategory, "Email") && IsEmailValid && !string.IsNullOrEmpty(EmailAddress)
                                                              && IsZipcodeValid && !string.IsNullOrEmpty(Zipcode))
            {
                // Email puts its tests in the else-if condition instead of a nested if; the result
                // is the same as for the other branches.
                isChecked = true;
            }

            return isChecked;
        }
        /// <summary>
        /// Empties every input with string.Empty rather than null and returns to identity entry.
        /// SelectedCategory, SelectedOTP, OtpOptions, the tokens and the error messages are left
        /// untouched, so a call from the SelectedCategory setter does not start that setter again.
        /// </summary>
        private void ClearFields()
        {
            IsNotOTPCodeEntry = true;
            IsOTPCodeEntry = false;
            CustomerNumber = string.Empty;
            AccountNumber = string.Empty;
            PhoneNumber = string.Empty;
            EmailAddress = string.Empty;
            Zipcode = string.Empty;
            Last4SSN = string.Empty;
            LastName = string.Empty;
            OTPCode = string.Empty;
        }
    }
}
