/*
 * Lets a user look up an account by phone number, account number or email, each paired with a zip
 * code, and returns the chosen account number through a TaskCompletionSource supplied from
 * outside. Each of the three sections has an expander flag, two input properties with computed
 * validity flags, and a command. Every command checks its inputs and then hands off to
 * SearchForAccountsAsync, which calls the account API inside a timed tracking event. One match
 * completes the task directly, several matches push a selection page that receives the same
 * completion source, and no match shows an alert. LoadText fills every display string at
 * construction and again when a language-change message arrives, and CancelAsync completes a
 * still-pending task with null.
 */
namespace ZaldaNo.Mobile.ViewModels;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Common;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.AccountApiService;
using ZaldaNo.Mobile.Services.AlertService;
using ZaldaNo.Mobile.Services.EventTrackingService;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Mobile.Validation;
using ZaldaNo.Mobile.ViewModels.Common;
using Xamarin.Forms;

/// <summary>
/// The result contract comes from the two interfaces: the account number travels through
/// TaskCompletionSource, and CancelAsync supplies the null result when the user backs out.
/// </summary>
public class FindAccountViewModel : BaseControllerViewModel, ICompletableViewModel<AccountNumber>, ICancellableViewModel
{
    /// <summary>
    /// Injected services: the API service performs the lookup, the alert service shows the no-match
    /// and failure messages, event tracking times each lookup, and navigation opens either the
    /// login page or the account selection page.
    /// </summary>
    private readonly IAccountApiService _accountApiService;
    private readonly IAlertService _alertService;
    private readonly IEventTrackingService _eventTrackingService;
    private readonly INavigationService _navigationService;

    /// <summary>
    /// Backing store for the completion source. It is completed with an account number on a single
    /// match or with null by CancelAsync; on several matches it is handed to the selection view
    /// model instead.
    /// </summary>
    private TaskCompletionSource<AccountNumber> taskCompletionSource;
    /// <summary>
    /// Expander state for the phone section. Each section has its own flag, and no code in this
    /// class closes one section when another opens.
    /// </summary>
    private bool isPhoneNumberExpanded;
    /// <summary>
    /// Raw text as typed by the user. The validity flags are computed from these values on every
    /// read and are never stored.
    /// </summary>
    private string phoneNumber;
    private string phoneNumberZipcode;
    private bool isAccountNumberExpanded;
    private string accountNumber;
    private string accountNumberZipcode;
    private bool isEmailExpanded;
    private string email;
    private string emailZipcode;
    /// <summary>
    /// Localized display strings for the labels, hints, help texts, error messages and buttons of
    /// the three sections. Each one has a change-notifying property and is filled by LoadText.
    /// </summary>
    private string findAccountViewTitle;
    private string findAccountViewNoAccountAlertTitle;
    private string findAccountViewNoAccountAlertDescription;
    private string findAccountViewNoAccountAlertButton;
    private string findAccountViewNoAccountExceptionTitle;
    private string findAccountViewNoAccountExceptionDescription;
    private string findAccountViewNoAccountExceptionButton;
    private string findAccountViewLoginForFullAccessText;
    private string findAccountViewSignInCreateButton;
    private string findAccountViewAccordionPhoneTitle;
    private string findAccountViewPhoneHint;
    private string findAccountViewPhoneHelpText;
    private string findAccountViewPhoneErrorMessage;
    private string findAccountViewZipHint;
    private string findAccountViewZipHelpText;
    private string findAccountViewZipErrorMessage;
    private string findAccountViewPhoneSearchButton;
    private string findAccountViewAccordionAccountNumberTitle;
    private string findAccountViewAccountNumberHint;
    private string findAccountViewAccountNumberHelpText;
    private string findAccountViewAccountNumberErrorMessage;
    private string findAccountViewAccountZipHint;
    private string findAccountViewAccountZipHelpText;
    private string findAccountViewAccountZipErrorMessage;
    private string findAccountViewAccountNumberButton;
    private string findAccountViewAccordionEmailTitle;
    private string findAccountViewEmailHint;
    private string findAccountViewEmailHelpText;
    private string findAccountViewEmailErrorMessage;
    private string findAccountViewEmailZipHint;
    private string findAccountViewEmailZipHelpText;
    private string findAccountViewEmailZipErrorMessage;
    private string findAccountViewEmailButton;

    public FindAccountViewModel(
        IAccountApiService accountApiService,
        INavigationService navigationService,
        IAlertService alertService,
        IEventTrackingService eventTrackingService)
    {
        this._accountApiService = accountApiService;
        this._navigationService = navigationService;
        this._alertService = alertService;
        this._eventTrackingService = eventTrackingService;

        // The commands are created without a canExecute delegate, so the Command objects never
        // report a search as unavailable; each search method checks its own inputs instead.
        this.LoginCommand = new Command(this.Login);
        // Command takes an Action here, so the async lambda runs fire-and-forget. Failures from
        // the API call are caught inside SearchForAccountsAsync, and invalid input makes the
        // search methods return a completed task without throwing.
        this.SearchByPhoneNumberCommand = new Command(async () => await this.SearchByPhoneAsync());
        this.SearchByAccountNumberCommand = new Command(async () => await this.SearchByAccountNumberAsync());
        this.SearchByEmailCommand = new Command(async () => await this.SearchByEmailAsync());
        // LoadText runs before the subscription so every text property holds a value before the
        // view first reads it.
        this.LoadText();

        // The subscription is registered with this instance as the subscriber, and the sender is
        // ignored. On each LanguageChanged message every localized string is reloaded, so an open
        // page switches language in place.
        MessagingCenter.Subscribe<LanguageSelectionViewModel>(
            this,
            nameof(LanguageSelectionViewModel.LanguageChanged),
            (sender) =>
            {
                this.LoadText();
            });
    }

    public Command LoginCommand { get; }

    /// <summary>
    /// The setter returns early when the value is unchanged, so repeated expand or collapse events
    /// raise no redundant PropertyChanged.
    /// </summary>
    public bool IsPhoneNumberExpanded
    {
        get => isPhoneNumberExpanded;
        set
        {
            if (this.isPhoneNumberExpanded == value)
            {
                return;
            }

            this.isPhoneNumberExpanded = value;
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// The entered phone number. Changing it must refresh the validity flag and the search
    /// availability that are derived from it.
    /// </summary>
    public string PhoneNumber
    {
        get => phoneNumber;
        set
        {
            // Ordinal equality treats null and "" as different, so a field going from null to
            // empty still raises notifications.
            if (string.Equals(phoneNumber, value, StringComparison.Ordinal))
            {
                return;
            }

            phoneNumber = value;
            // IsPhoneNumberValid and CanSearchByPhoneNumber have no backing field. They must be
            // announced by name whenever an input changes, or the view would keep showing a stale
            // validity or availability state.
            this.NotifyPropertyChanged(nameof(this.IsPhoneNumberValid));
            this.NotifyPropertyChanged(nameof(this.CanSearchByPhoneNumber));
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Blank text counts as valid so that an untouched field is not flagged. Starting a search is
    /// governed separately by CanSearchByPhoneNumber, which also requires non-blank text. For
    /// example, "" gives true here but false for CanSearchByPhoneNumber.
    /// </summary>
    public bool IsPhoneNumberValid =>
        string.IsNullOrWhiteSpace(this.PhoneNumber) || ZaldaNo.Common.PhoneNumber.TryCreatePhoneNumber(this.PhoneNumber, out _);

    /// <summary>
    /// The zip code entered in the phone section. It is stored separately from the zip fields of
    /// the other two sections, so each section keeps its own value.
    /// </summary>
    public string PhoneNumberZipcode
    {
        get => phoneNumberZipcode;
        set
        {
            if (string.Equals(phoneNumberZipcode, value, StringComparison.Ordinal))
            {
                return;
            }

            phoneNumberZipcode = value;
            this.NotifyPropertyChanged(nameof(this.IsPhoneNumberZipcodeValid));
            this.NotifyPropertyChanged(nameof(this.CanSearchByPhoneNumber));
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// This flag has no blank exemption in this class; ZipcodeValidator alone decides how an empty
    /// zip is treated.
    /// </summary>
    public bool IsPhoneNumberZipcodeValid => ZipcodeValidator.IsValid(this.PhoneNumberZipcode);

    public Command SearchByPhoneNumberCommand { get; }

    /// <summary>
    /// Expander state for the account-number section, with the same early-return rule as the phone
    /// flag.
    /// </summary>
    public bool IsAccountNumberExpanded
    {
        get => isAccountNumberExpanded;
        set
        {
            if (this.isAccountNumberExpanded == value)
            {
                return;
            }

            this.isAccountNumberExpanded = value;
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// The entered account number. Its setter announces the validity flag and
    /// CanSearchByAccountNumber before its own name, following the same pattern as PhoneNumber.
    /// </summary>
    public string AccountNumber
    {
        get => accountNumber;
        set
        {
            if (string.Equals(accountNumber, value, StringComparison.Ordinal))
            {
                return;
            }

            accountNumber = value;
            this.NotifyPropertyChanged(nameof(this.IsAccountNumberValid));
            this.NotifyPropertyChanged(nameof(this.CanSearchByAccountNumber));
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// The same blank-is-valid rule as the phone number applies here: whitespace-only text passes,
    /// and only non-blank text is judged by TryCreateAccountNumber.
    /// </summary>
    public bool IsAccountNumberValid =>
        string.IsNullOrWhiteSpace(this.AccountNumber) ||
        ZaldaNo.Common.AccountNumber.TryCreateAccountNumber(this.AccountNumber, out _);

    /// <summary>
    /// The zip code entered in the account-number section. It feeds IsAccountNumberZipcodeValid and
    /// CanSearchByAccountNumber.
    /// </summary>
    public string AccountNumberZipcode
    {
        get => accountNumberZipcode;
        set
        {
            if (string.Equals(accountNumberZipcode, value, StringComparison.Ordinal))
            {
                return;
            }

            accountNumberZipcode = value;
            this.NotifyPropertyChanged(nameof(this.IsAccountNumberZipcodeValid));
            this.NotifyPropertyChanged(nameof(this.CanSearchByAccountNumber));
            this.NotifyPropertyChanged();
        }
    }

    public bool IsAccountNumberZipcodeValid => ZipcodeValidator.IsValid(this.AccountNumberZipcode);

    public Command SearchByAccountNumberCommand { get; }

    /// <summary>
    /// Expander state for the email section.
    /// </summary>
    public bool IsEmailExpanded
    {
        get => isEmailExpanded;
        set
        {
            if (this.isEmailExpanded == value)
            {
                return;
            }

            this.isEmailExpanded = value;
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// The entered email. It is sent to the API exactly as typed, because SearchByEmailAsync does
    /// no conversion.
    /// </summary>
    public string Email
    {
        get => email;
        set
        {
            if (string.Equals(email, value, StringComparison.Ordinal))
            {
                return;
            }

            email = value;
            this.NotifyPropertyChanged(nameof(this.IsEmailValid));
            this.NotifyPropertyChanged(nameof(this.CanSearchByEmail));
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Unlike phone and account number, email has no blank exemption here. Whether an empty email
    /// shows as valid depends only on EmailValidator.
    /// </summary>
    public bool IsEmailValid => EmailValidator.IsValid(this.Email);

    /// <summary>
    /// The zip code entered in the email section, announced with its validity flag and
    /// CanSearchByEmail.
    /// </summary>
    public string EmailZipcode
    {
        get => emailZipcode;
        set
        {
            if (string.Equals(emailZipcode, value, StringComparison.Ordinal))
            {
                return;
            }

            emailZipcode = value;
            this.NotifyPropertyChanged(nameof(this.IsEmailZipcodeValid));
            this.NotifyPropertyChanged(nameof(this.CanSearchByEmail));
            this.NotifyPropertyChanged();
        }
    }

    public bool IsEmailZipcodeValid => ZipcodeValidator.IsValid(this.EmailZipcode);

    public Command SearchByEmailCommand { get; }

    /// <summary>
    /// The getter is private, so only this class reads the source, while the setter is public so
    /// the code that opens the page can supply it. TaskCompletionSource does not override Equals,
    /// so reassigning the same instance is skipped and raises no notification.
    /// </summary>
    public TaskCompletionSource<AccountNumber> TaskCompletionSource
    {
        private get => taskCompletionSource;
        set
        {
            if (Equals(this.TaskCompletionSource, value))
            {
                return;
            }

            this.taskCompletionSource = value;
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Cancel is always offered. CancelAsync itself skips completion when a result has already been
    /// delivered.
    /// </summary>
    public bool CanCancel => true;

    /// <summary>
    /// All four conditions must hold. A well-formed phone number with an empty zip gives false from
    /// the second check, even if ZipcodeValidator would accept empty text.
    /// </summary>
    public bool CanSearchByPhoneNumber =>
        !string.IsNullOrWhiteSpace(this.PhoneNumber) &&
        !string.IsNullOrWhiteSpace(this.PhoneNumberZipcode) &&
        this.IsPhoneNumberValid &&
        this.IsPhoneNumberZipcodeValid;

    /// <summary>
    /// Same rule for the account-number section: both fields must be non-blank and both must pass
    /// their validity checks.
    /// </summary>
    public bool CanSearchByAccountNumber =>
        !string.IsNullOrWhiteSpace(this.AccountNumber) &&
        !string.IsNullOrWhiteSpace(this.AccountNumberZipcode) &&
        this.IsAccountNumberValid &&
        this.IsAccountNumberZipcodeValid;

    /// <summary>
    /// For email, the non-blank check is the only thing that rejects an empty address if
    /// EmailValidator happens to accept one.
    /// </summary>
    public bool CanSearchByEmail =>
        !string.IsNullOrWhiteSpace(this.Email) &&
        !string.IsNullOrWhiteSpace(this.EmailZipcode) &&
        this.IsEmailValid &&
        this.IsEmailZipcodeValid;

    /// <summary>
    /// Each text property below uses the same setter pattern: ordinal comparison, early return when
    /// unchanged, then one notification for its own name. None of them affects search state.
    /// </summary>
    public string FindAccountViewTitle
    {
        get => findAccountViewTitle;
        set
        {
            if (string.Equals(findAccountViewTitle, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewTitle = value;
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// The no-match alert title. SearchForAccountsAsync looks up its alert strings when the alert
    /// is shown rather than reading these properties.
    /// </summary>
    public string FindAccountViewNoAccountAlertTitle
    {
        get => findAccountViewNoAccountAlertTitle;
        set
        {
            if (string.Equals(findAccountViewNoAccountAlertTitle, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewNoAccountAlertTitle = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewNoAccountAlertDescription
    {
        get => findAccountViewNoAccountAlertDescription;
        set
        {
            if (string.Equals(findAccountViewNoAccountAlertDescription, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewNoAccountAlertDescription = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewNoAccountAlertButton
    {
        get => findAccountViewNoAccountAlertButton;
        set
        {
            if (string.Equals(findAccountViewNoAccountAlertButton, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewNoAccountAlertButton = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewNoAccountExceptionTitle
    {
        get => findAccountViewNoAccountExceptionTitle;
        set
        {
            if (string.Equals(findAccountViewNoAccountExceptionTitle, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewNoAccountExceptionTitle = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewNoAccountExceptionDescription
    {
        get => findAccountViewNoAccountExceptionDescription;
        set
        {
            if (string.Equals(findAccountViewNoAccountExceptionDescription, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewNoAccountExceptionDescription = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewNoAccountExceptionButton
    {
        get => findAccountViewNoAccountExceptionButton;
        set
        {
            if (string.Equals(findAccountViewNoAccountExceptionButton, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewNoAccountExceptionButton = value;
            this.NotifyPropertyChanged();
        }
    }
    /// <summary>
    /// Text shown beside the sign-in button, which is wired to LoginCommand.
    /// </summary>
    public string FindAccountViewLoginForFullAccessText
    {
        get => findAccountViewLoginForFullAccessText;
        set
        {
            if (string.Equals(findAccountViewLoginForFullAccessText, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewLoginForFullAccessText = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewSignInCreateButton
    {
        get => findAccountViewSignInCreateButton;
        set
        {
            if (string.Equals(findAccountViewSignInCreateButton, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewSignInCreateButton = value;
            this.NotifyPropertyChanged();
        }
    }

    /// Phone Findder starts here.
    public string FindAccountViewAccordionPhoneTitle
    {
        get => findAccountViewAccordionPhoneTitle;
        set
        {
            if (string.Equals(findAccountViewAccordionPhoneTitle, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewAccordionPhoneTitle = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewPhoneHint
    {
        get => findAccountViewPhoneHint;
        set
        {
            if (string.Equals(findAccountViewPhoneHint, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewPhoneHint = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewPhoneHelpText
    {
        get => findAccountViewPhoneHelpText;
        set
        {
            if (string.Equals(findAccountViewPhoneHelpText, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewPhoneHelpText = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewPhoneErrorMessage
    {
        get => findAccountViewPhoneErrorMessage;
        set
        {
            if (string.Equals(findAccountViewPhoneErrorMessage, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewPhoneErrorMessage = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewZipHint
    {
        get => findAccountViewZipHint;
        set
        {
            if (string.Equals(findAccountViewZipHint, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewZipHint = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewZipHelpText
    {
        get => findAccountViewZipHelpText;
        set
        {
            if (string.Equals(findAccountViewZipHelpText, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewZipHelpText = value;
            this.NotifyPropertyChanged();
        }
    }
    public string FindAccountViewZipErrorMessage
    {
        get => findAccountViewZipErrorMessage;
        set
        {
            if (string.Equals(findAccountViewZipErrorMessage, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewZipErrorMessage = value;
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Caption for the phone search button. The button's command is SearchByPhoneNumberCommand.
    /// </summary>
    public string FindAccountViewPhoneSearchButton
    {
        get => findAccountViewPhoneSearchButton;
        set
        {
            if (string.Equals(findAccountViewPhoneSearchButton, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewPhoneSearchButton = value;
            this.NotifyPropertyChanged();
        }
    }

    /// Account finder

    public string FindAccountViewAccordionAccountNumberTitle
    {
        get => findAccountViewAccordionAccountNumberTitle;
        set
        {
            if (string.Equals(findAccountViewAccordionAccountNumberTitle, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewAccordionAccountNumberTitle = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewAccountNumberHint
    {
        get => findAccountViewAccountNumberHint;
        set
        {
            if (string.Equals(findAccountViewAccountNumberHint, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewAccountNumberHint = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewAccountNumberHelpText
    {
        get => findAccountViewAccountNumberHelpText;
        set
        {
            if (string.Equals(findAccountViewAccountNumberHelpText, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewAccountNumberHelpText = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewAccountNumberErrorMessage
    {
        get => findAccountViewAccountNumberErrorMessage;
        set
        {
            if (string.Equals(findAccountViewAccountNumberErrorMessage, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewAccountNumberErrorMessage = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewAccountZipHint
    {
        get => findAccountViewAccountZipHint;
        set
        {
            if (string.Equals(findAccountViewAccountZipHint, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewAccountZipHint = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewAccountZipHelpText
    {
        get => findAccountViewAccountZipHelpText;
        set
        {
            if (string.Equals(findAccountViewAccountZipHelpText, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewAccountZipHelpText = value;
            this.NotifyPropertyChanged();
        }
    }
    public string FindAccountViewAccountZipErrorMessage
    {
        get => findAccountViewAccountZipErrorMessage;
        set
        {
            if (string.Equals(findAccountViewAccountZipErrorMessage, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewAccountZipErrorMessage = value;
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Caption for the account-number search button.
    /// </summary>
    public string FindAccountViewAccountNumberButton
    {
        get => findAccountViewAccountNumberButton;
        set
        {
            if (string.Equals(findAccountViewAccountNumberButton, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewAccountNumberButton = value;
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Title of the email section of the accordion.
    /// </summary>
    public string FindAccountViewAccordionEmailTitle
    {
        get => findAccountViewAccordionEmailTitle;
        set
        {
            if (string.Equals(findAccountViewAccordionEmailTitle, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewAccordionEmailTitle = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewEmailHint
    {
        get => findAccountViewEmailHint;
        set
        {
            if (string.Equals(findAccountViewEmailHint, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewEmailHint = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewEmailHelpText
    {
        get => findAccountViewEmailHelpText;
        set
        {
            if (string.Equals(findAccountViewEmailHelpText, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewEmailHelpText = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewEmailErrorMessage
    {
        get => findAccountViewEmailErrorMessage;
        set
        {
            if (string.Equals(findAccountViewEmailErrorMessage, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewEmailErrorMessage = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewEmailZipHint
    {
        get => findAccountViewEmailZipHint;
        set
        {
            if (string.Equals(findAccountViewEmailZipHint, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewEmailZipHint = value;
            this.NotifyPropertyChanged();
        }
    }

    public string FindAccountViewEmailZipHelpText
    {
        get => findAccountViewEmailZipHelpText;
        set
        {
            if (string.Equals(findAccountViewEmailZipHelpText, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewEmailZipHelpText = value;
            this.NotifyPropertyChanged();
        }
    }
    public string FindAccountViewEmailZipErrorMessage
    {
        get => findAccountViewEmailZipErrorMessage;
        set
        {
            if (string.Equals(findAccountViewEmailZipErrorMessage, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewEmailZipErrorMessage = value;
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Caption for the email search button.
    /// </summary>
    public string FindAccountViewEmailButton
    {
        get => findAccountViewEmailButton;
        set
        {
            if (string.Equals(findAccountViewEmailButton, value, StringComparison.Ordinal))
            {
                return;
            }

            findAccountViewEmailButton = value;
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// BusyStatus is set before GoToLoginPage runs so the view can reflect the pending navigation.
    /// This method never sets it back.
    /// </summary>
    public void Login()
    {
        this.BusyStatus = BusyStatusEnum.Executing;

        this._navigationService.GoToLoginPage();
    }

    /// <summary>
    /// When the input fails validation, the method returns a completed task with no alert, so the
    /// tap has no visible effect here.
    /// </summary>
    public Task SearchByPhoneAsync()
    {
        if (!this.IsPhoneNumberValid || !this.IsPhoneNumberZipcodeValid)
        {
            return Task.CompletedTask;
        }

        // A null result also ends the search silently. The API call and the tracking event receive
        // the resulting PhoneNumber object, whose Compressed form is the value logged, rather than
        // the raw text.
        var phoneNumber = ZaldaNo.Common.PhoneNumber.SafeCreatePhoneNumber(this.PhoneNumber);
        if (phoneNumber == null)
        {
            return Task.CompletedTask;
        }

        // Only one of account number, phone number and email is passed non-null, and it travels
        // with the zip code from the same section.
        return this.SearchForAccountsAsync(null, phoneNumber, null, this.PhoneNumberZipcode);
    }

    public Task SearchByAccountNumberAsync()
    {
        if (!this.IsAccountNumberValid || !this.IsAccountNumberZipcodeValid)
        {
            return Task.CompletedTask;
        }

        // Parsed into an AccountNumber object for the API call; a null result stops the search
        // without any message.
        var accountNumber = ZaldaNo.Common.AccountNumber.SafeCreateAccountNumber(this.AccountNumber);
        if (accountNumber == null)
        {
            return Task.CompletedTask;
        }

        // The account number goes in the first slot, with phone and email left null.
        return this.SearchForAccountsAsync(accountNumber, null, null, this.AccountNumberZipcode);
    }
    public Task SearchByEmailAsync()
    {
        if (!this.IsEmailValid || !this.IsEmailZipcodeValid)
        {
            return Task.CompletedTask;
        }

        // The email goes to the API as raw text, without the object conversion done for the other
        // two keys.
        return this.SearchForAccountsAsync(null, null, this.Email, this.EmailZipcode);
    }

    /// <summary>
    /// The completion source must already be assigned. The Task.IsCompleted guard makes a cancel
    /// after a delivered result a no-op instead of an exception from SetResult.
    /// </summary>
    public Task CancelAsync()
    {
        // Canceling just returns null
        if (!TaskCompletionSource.Task.IsCompleted)
        {
            TaskCompletionSource.SetResult(null);
        }

        return Task.CompletedTask;
    }

    private async Task SearchForAccountsAsync(AccountNumber accountNumber, PhoneNumber phoneNumber, string email, string zipCode)
    {
        // Busy is set before the API call. Only the no-match and failure paths return it to
        // AwaitingCommand; the one-match and several-match paths leave it at Executing.
        this.BusyStatus = BusyStatusEnum.Executing;
        // The using declaration disposes the timed event when the method exits, after any catch
        // block has run, so the failure result set there is recorded on the event. Its properties
        // hold whichever identifier was used, with the other two null.
        using var timedEvent = this._eventTrackingService.StartTimedEvent(
            "Find Account",
            new Dictionary<string, string>
            {
                { "account", accountNumber?.Number },
                { "phone", phoneNumber?.Compressed },
                { "email", email },
                { "zipcode", zipCode },
            });

        try
        {
            // Only the API call is timed under this key. If the call throws, Stop is never
            // reached, and the catch tags the event with an exception result instead.
            timedEvent.Start("listaccounts-api-duration");
            // ConfigureAwait(true) resumes on the captured context, so the alert, navigation and
            // property updates that follow run on the thread that started the search.
            var accounts = (await this._accountApiService.ListAccountsAsync(zipCode, accountNumber, email, phoneNumber).ConfigureAwait(true)).Accounts;
            timedEvent.Stop("listaccounts-api-duration");
            // The "N" format adds group separators and the culture's default decimal digits. With
            // invariant or en-US formatting, 3 accounts are recorded as "3.00" and 1200 as
            // "1,200.00".
            timedEvent.SetProperty("number-accounts-found", accounts.Count.ToString("N"));

            // The match count picks one of three outcomes: zero shows an alert, more than one
            // opens a selection page, and exactly one completes the task here.
            if (accounts.Count == 0)
            {
                // The alert strings are looked up at display time, so the alert appears in
                // whatever language is current at that moment.
                await this._alertService.DisplayAlertAsync(
                    LocalizationExtensions.Localized("findAccountViewNoAccountAlertTitle"),
                    LocalizationExtensions.Localized("findAccountViewNoAccountAlertDescription"),
                    LocalizationExtensions.Localized("findAccountViewNoAccountAlertButton")).ConfigureAwait(true);

                // This reset happens only after the awaited alert completes.
                this.BusyStatus = BusyStatusEnum.AwaitingCommand;
            }
            else if (accounts.Count > 1)
            {
                // The selection view model receives this page's completion source, so the choice
                // made there can reach the caller through the same task. This method returns once
                // the push completes, without waiting for a selection.
                var selectAccountVm = new FindAccountSelectAccountViewModel(accounts, this.TaskCompletionSource);
                await this._navigationService.PushSecondaryPageAsync(selectAccountVm).ConfigureAwait(true);
            }
            else
            {
                // The task completes at once with the single account's number. The source must
                // still be pending, because SetResult throws if it was already completed, and that
                // exception would land in the catch below.
                this.TaskCompletionSource.SetResult(accounts.First().Number);
            }
        }
        catch (Exception exception)
        {
            // Any exception, whether from the API call, the no-match alert, the navigation push or
            // SetResult, reaches this block. The event is tagged, the error is reported through
            // App Center Crashes, and a generic failure alert is shown.
            timedEvent.SetResult("unknown-exception");
            Microsoft.AppCenter.Crashes.Crashes.TrackError(exception);
            await this._alertService.DisplayAlertAsync(
                LocalizationExtensions.Localized("findAccountViewNoAccountExceptionTitle"),
                LocalizationExtensions.Localized("findAccountViewNoAccountExceptionDescription"),
                LocalizationExtensions.Localized("findAccountViewNoAccountExceptionButton"));

            // After the failure alert finishes, BusyStatus is restored to the same waiting state
            // the no-match path uses.
            this.BusyStatus = BusyStatusEnum.AwaitingCommand;
        }
    }

    /// <summary>
    /// All text setters are run again with fresh lookups. Because each setter ignores an unchanged
    /// value, a language switch notifies only the properties whose text actually differs.
    /// </summary>
    private void LoadText()
    {
        // The heading is written to the inherited Title property rather than to a property
        // declared in this class.
        this.Title = LocalizationExtensions.Localized("findAccountViewTitle");
        this.FindAccountViewLoginForFullAccessText = LocalizationExtensions.Localized("findAccountViewLoginForFullAccessText");
        this.FindAccountViewSignInCreateButton = LocalizationExtensions.Localized("findAccountViewSignInCreateButton");
        /// Phone Finder
        this.FindAccountViewAccordionPhoneTitle = LocalizationExtensions.Localized("findAccountViewAccordionPhoneTitle");
        // Phone section strings: hint, help text and error message for the number field, then the
        // same three for its zip field.
        this.FindAccountViewPhoneHint = LocalizationExtensions.Localized("findAccountViewPhoneHint");
        this.FindAccountViewPhoneHelpText = LocalizationExtensions.Localized("findAccountViewPhoneHelpText");
        this.FindAccountViewPhoneErrorMessage = LocalizationExtensions.Localized("findAccountViewPhoneErrorMessage");
        this.FindAccountViewZipHint = LocalizationExtensions.Localized("findAccountViewZipHint");
        this.FindAccountViewZipHelpText = LocalizationExtensions.Localized("findAccountViewZipHelpText");
        this.FindAccountViewZipErrorMessage = LocalizationExtensions.Localized("findAccountViewZipErrorMessage");
        this.FindAccountViewPhoneSearchButton = LocalizationExtensions.Localized("findAccountViewPhoneSearchButton");

        /// Account Finder
        this.FindAccountViewAccordionAccountNumberTitle = LocalizationExtensions.Localized("findAccountViewAccordionAccountNumberTitle");
        // Account-number section strings, in the same order as the phone section.
        this.FindAccountViewAccountNumberHint = LocalizationExtensions.Localized("findAccountViewAccountNumberHint");
        this.FindAccountViewAccountNumberHelpText = LocalizationExtensions.Localized("findAccountViewAccountNumberHelpText");
        this.FindAccountViewAccountNumberErrorMessage = LocalizationExtensions.Localized("findAccountViewAccountNumberErrorMessage");
        this.FindAccountViewAccountZipHint = LocalizationExtensions.Localized("findAccountViewAccountZipHint");
        this.FindAccountViewAccountZipHelpText = LocalizationExtensions.Localized("findAccountViewAccountZipHelpText");
        this.FindAccountViewAccountZipErrorMessage = LocalizationExtensions.Localized("findAccountViewAccountZipErrorMessage");

        this.FindAccountViewAccountNumberButton = LocalizationExtensions.Localized("findAccountViewAccountNumberButton");

        /// Email finder
        this.FindAccountViewAccordionEmailTitle = LocalizationExtensions.Localized("findAccountViewAccordionEmailTitle");
        // Email section strings, in the same order again, followed by the email button caption.
        this.FindAccountViewEmailHint = LocalizationExtensions.Localized("findAccountViewEmailHint");
        this.FindAccountViewEmailHelpText = LocalizationExtensions.Localized("findAccountViewEmailHelpText");
        this.FindAccountViewEmailErrorMessage = LocalizationExtensions.Localized("findAccountViewEmailErrorMessage");
        this.FindAccountViewEmailZipHint = LocalizationExtensions.Localized("findAccountViewEmailZipHint");
        this.FindAccountViewEmailZipHelpText = LocalizationExtensions.Localized("findAccountViewEmailZipHelpText");
        this.FindAccountViewEmailZipErrorMessage = LocalizationExtensions.Localized("findAccountViewEmailZipErrorMessage");

        this.FindAccountViewEmailButton = LocalizationExtensions.Localized("findAccountViewEmailButton");
    }
}
