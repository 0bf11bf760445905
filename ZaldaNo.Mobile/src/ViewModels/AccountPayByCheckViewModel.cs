/*
 * View model for a pay-by-check screen, where the user pays an account balance by entering a bank
 * routing and account number. When the screen appears, `OnAppearingAsync` clears the form. A user
 * without an authorized account is sent to `AccountInfo.FindAccountAsync`; otherwise the base
 * refresh path runs `RefreshViewModelFromAccountAsync`, which loads the last payment, the amount
 * due, the due date, the service address and a server timestamp, and builds a two-entry amount
 * dropdown. Setters for user-editable inputs raise notifications for `CanMakePayment`, so the
 * submit state is recomputed as fields change. `MakePaymentAsync` submits the payment with the
 * stored timestamp, pushes a confirmation page, resets the form and refetches for authorized
 * accounts. Label text is loaded from localization at construction and again on each
 * "LanguageChanged" message.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using ZaldaNo.Api;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Api.Models.Accounts.Payments;
using ZaldaNo.Common;
using ZaldaNo.Mobile.Controls;
using ZaldaNo.Mobile.Services.AccountApiService;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.Services.EventTrackingService;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Mobile.Validation;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.ViewModels.Navigation;
using Microsoft.AppCenter.Crashes;
using Xamarin.Essentials;
using Xamarin.Forms;
using ZaldaNo.Mobile.Localization;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// Registers the screen as a menu entry in the Payments category at order 0, with the given
    /// title, SVG resource and visibility.
    /// </summary>
    [MenuItem(
        Category = MenuItemCategoryEnum.Payments,
        Order = 0,
        Title = "Pay By Check",
        Image = "ZaldaNo.Mobile.Resources.svgs.money-check-alt.svg",
        Visibility = MenuItemVisibilityEnum.Both)]
    public class AccountPayByCheckViewModel : BaseControllerRefreshableAccountViewModel, IMenuItem
    {
        private Address _serviceAddress;
        private decimal _amountDue;
        private DateTime _dueDate;
        private bool _showLastPaymentInfo;
        private DateTime _lastPaymentDate;
        private decimal _lastPaymentAmount;
        /// <summary>
        /// Starts true; within this class it is only set to false, in `OnAppearingAsync` when no
        /// authorized account exists.
        /// </summary>
        private bool _isAuthenticatedUser = true;
        private string _bankRouting;
        private string _bankAccount;
        private decimal _amount;
        /// <summary>
        /// Starts true to match the first dropdown entry (full amount due); `ResetForm` and
        /// `OnSelectedPaymentAmountChanged` restore it to true.
        /// </summary>
        private bool _isPayFullAmount = true;
        /// <summary>
        /// Sent with the payment only when paying the full amount; `MakePaymentAsync` sends 0
        /// otherwise.
        /// </summary>
        private int _goodNeighborFundContribution;
        /// <summary>
        /// Initialized to today's date when the view model is built; `ResetForm` does not touch it,
        /// so a date the user picked survives a reset.
        /// </summary>
        private DateTime _paymentDate = DateTime.Today;
        private string _email;
        /// <summary>
        /// Replaced with a new collection on every successful fetch of payment details, rather than
        /// cleared and refilled.
        /// </summary>
        private ObservableCollection<string> _paymentAmounts;
        private string _selectedPaymentAmount;
        /// <summary>
        /// Error from loading payment details; shown separately from `_submitPaymentErrorMessage`,
        /// which holds errors from submitting.
        /// </summary>
        private string _getPaymentErrorMessage;
        private string _submitPaymentErrorMessage;
        private readonly IAccountApiService _accountApiService;
        private readonly IContentConfigService _contentConfigService;
        private readonly INavigationService _navigationService;
        private readonly IEventTrackingService _eventTrackingService;
        //Localization
        private string _accountPayByCheckViewPleaseFindAccountTxt;
            private string _accountPayByCheckViewTotalDueTxt;
            private string _accountPayByCheckViewLateChargeFeeTxt;
            private string _accountPayByCheckViewLastPaymentOfTxt;
            private string _accountPayByCheckViewMadeOnTxt;
            private string _accountPayByCheckViewBankRoutingNumberHint;
            private string _accountPayByCheckViewBankRoutingNumberErrorMsg;
            private string _accountPayByCheckViewBankAccountHint;
            private string _accountPayByCheckViewPaymentAmountTxt;
            private string _accountPayByCheckViewAmountToPayHint;
            private string _accountPayByCheckViewAmountToPayHelperText;
            private string _accountPayByCheckViewContributeTxt;
            private string _accountPayByCheckViewToNeighborTxt;
            private string _accountPayByCheckViewPaymentDateTxt;
            private string _accountPayByCheckViewEmailHint;
            private string _accountPayByCheckViewEmailHelperTxt;
            private string _accountPayByCheckViewEmailErrorTxt;
            private string _accountPayByCheckViewSubmitButton;
            private string _accountPayByCheckViewFindAccountToPay;        

        /// <summary>
        /// Server timestamp from the last successful `GetACHPaymentAsync` call, passed back in
        /// `CreateACHPaymentInput`; null until such a call succeeds, and not cleared by
        /// `ResetForm`.
        /// </summary>
        private string _timestamp;

        /// <summary>
        /// Set first from the account result and then overwritten by the payment-details result
        /// when that fetch succeeds.
        /// </summary>
        public Address ServiceAddress
        {
            get => _serviceAddress;
            private set
            {
                // Each setter returns early on an unchanged value, so assigning the same value
                // raises no `PropertyChanged` event.
                if (Equals(_serviceAddress, value))
                {
                    return;
                }

                _serviceAddress = value;
                NotifyPropertyChanged(nameof(ServiceAddress));
            }
        }

        public decimal AmountDue
        {
            get => _amountDue;
            private set
            {
                // Decimal equality compares numeric value, so changing from 1.0m to 1.00m counts
                // as equal and raises no notification.
                if (Equals(_amountDue, value))
                {
                    return;
                }

                _amountDue = value;
                NotifyPropertyChanged(nameof(AmountDue));
            }
        }

        public DateTime DueDate
        {
            get => _dueDate;
            private set
            {
                if (Equals(_dueDate, value))
                {
                    return;
                }

                _dueDate = value;
                NotifyPropertyChanged(nameof(DueDate));
            }
        }

        /// <summary>
        /// True only when an account was supplied and it carries a `LastPaymentAmount`; bound to
        /// show or hide the last-payment line.
        /// </summary>
        public bool ShowLastPaymentInfo
        {
            get => _showLastPaymentInfo;
            private set
            {
                if (_showLastPaymentInfo == value)
                {
                    return;
                }

                _showLastPaymentInfo = value;
                NotifyPropertyChanged(nameof(ShowLastPaymentInfo));
            }
        }

        public DateTime LastPaymentDate
        {
            get => _lastPaymentDate;
            private set
            {
                if (Equals(_lastPaymentDate, value))
                {
                    return;
                }

                _lastPaymentDate = value;
                NotifyPropertyChanged(nameof(LastPaymentDate));
            }
        }

        public decimal LastPaymentAmount
        {
            get => _lastPaymentAmount;
            private set
            {
                if (Equals(_lastPaymentAmount, value))
                {
                    return;
                }

                _lastPaymentAmount = value;
                NotifyPropertyChanged(nameof(LastPaymentAmount));
            }
        }

        /// <summary>
        /// Public setter, unlike the read-only account fields above, so other code can flip the
        /// authenticated layout.
        /// </summary>
        public bool IsAuthenticatedUser
        {
            get => _isAuthenticatedUser;
            set
            {
                if (_isAuthenticatedUser == value)
                {
                    return;
                }

                _isAuthenticatedUser = value;
                NotifyPropertyChanged(nameof(IsAuthenticatedUser));
            }
        }

        /// <summary>
        /// Notifies `IsBankRoutingValid` and `CanMakePayment` too, because both are computed from
        /// this value and bindings would otherwise keep stale results.
        /// </summary>
        public string BankRouting
        {
            get => _bankRouting;
            set
            {
                if (string.Equals(_bankRouting, value, StringComparison.Ordinal))
                {
                    return;
                }

                _bankRouting = value;
                NotifyPropertyChanged(nameof(IsBankRoutingValid));
                NotifyPropertyChanged(nameof(CanMakePayment));
                NotifyPropertyChanged(nameof(BankRouting));
            }
        }

        /// <summary>
        /// Evaluated on every read rather than cached, so it always reflects the current
        /// `BankRouting`.
        /// </summary>
        public bool IsBankRoutingValid => BankValidator.IsRoutingValid(BankRouting);

        /// <summary>
        /// The only check `CanMakePayment` applies to this value is that it is not null or
        /// whitespace.
        /// </summary>
        public string BankAccount
        {
            get => _bankAccount;
            set
            {
                if (string.Equals(_bankAccount, value, StringComparison.Ordinal))
                {
                    return;
                }

                _bankAccount = value;
                NotifyPropertyChanged(nameof(CanMakePayment));
                NotifyPropertyChanged(nameof(BankAccount));
            }
        }

        /// <summary>
        /// Used as the payment amount only when `IsPayFullAmount` is false; a successful fetch and
        /// a "full amount" selection both set it to `AmountDue`.
        /// </summary>
        public decimal Amount
        {
            get => _amount;
            set
            {
                if (Equals(_amount, value))
                {
                    return;
                }

                _amount = value;
                NotifyPropertyChanged(nameof(CanMakePayment));
                NotifyPropertyChanged(nameof(Amount));
            }
        }

        /// <summary>
        /// Changes `CanMakePayment`, because a non-positive `Amount` blocks payment only when this
        /// is false.
        /// </summary>
        public bool IsPayFullAmount
        {
            get => _isPayFullAmount;
            set
            {
                if (_isPayFullAmount == value)
                {
                    return;
                }

                _isPayFullAmount = value;
                NotifyPropertyChanged(nameof(CanMakePayment));
                NotifyPropertyChanged(nameof(IsPayFullAmount));
            }
        }

        /// <summary>
        /// Does not notify `CanMakePayment`, because the contribution plays no part in that check.
        /// </summary>
        public int GoodNeighborFundContribution
        {
            get => _goodNeighborFundContribution;
            set
            {
                if (_goodNeighborFundContribution == value)
                {
                    return;
                }

                _goodNeighborFundContribution = value;
                NotifyPropertyChanged(nameof(GoodNeighborFundContribution));
            }
        }

        /// <summary>
        /// Notifies `CanMakePayment`, because the date must lie within the
        /// `MinimumPaymentDate`..`MaximumPaymentDate` window.
        /// </summary>
        public DateTime PaymentDate
        {
            get => _paymentDate;
            set
            {
                if (Equals(_paymentDate, value))
                {
                    return;
                }

                _paymentDate = value;
                NotifyPropertyChanged(nameof(CanMakePayment));
                NotifyPropertyChanged(nameof(PaymentDate));
            }
        }

        /// <summary>
        /// Recomputed on each read, so the allowed window moves with the device clock.
        /// </summary>
        public DateTime MinimumPaymentDate => DateTime.Today;

        /// <summary>
        /// Inclusive upper bound: if today is day D, a date of D+30 passes `CanMakePayment` and
        /// D+31 fails.
        /// </summary>
        public DateTime MaximumPaymentDate => DateTime.Today.AddDays(30);

        /// <summary>
        /// Notifies `IsEmailValid` and `CanMakePayment`, both derived from this value.
        /// </summary>
        public string Email
        {
            get => _email;
            set
            {
                if (string.Equals(_email, value, StringComparison.Ordinal))
                {
                    return;
                }

                _email = value;
                NotifyPropertyChanged(nameof(IsEmailValid));
                NotifyPropertyChanged(nameof(CanMakePayment));
                NotifyPropertyChanged(nameof(Email));
            }
        }

        /// <summary>
        /// Re-evaluated on each read; `CanMakePayment` requires it to be true.
        /// </summary>
        public bool IsEmailValid => EmailValidator.IsValid(Email);

        /// <summary>
        /// Built in the constructor with no canExecute delegate, so the command itself does not
        /// consult `CanMakePayment`.
        /// </summary>
        public ICommand MakePaymentCommand { get; }

        /// <summary>
        /// `Equals` here compares collection references, so every new collection assigned after a
        /// fetch raises a notification.
        /// </summary>
        public ObservableCollection<string> PaymentAmounts
        {
            get => _paymentAmounts;
            private set
            {
                if (Equals(PaymentAmounts, value))
                {
                    return;
                }

                _paymentAmounts = value;
                NotifyPropertyChanged(nameof(PaymentAmounts));
            }
        }

        /// <summary>
        /// The handler runs before this property's own notification, so `IsPayFullAmount` and
        /// `Amount` are already updated when the view sees the new selection.
        /// </summary>
        public string SelectedPaymentAmount
        {
            get => _selectedPaymentAmount;
            set
            {
                if (string.Equals(_selectedPaymentAmount, value, StringComparison.Ordinal))
                {
                    return;
                }

                _selectedPaymentAmount = value;
                OnSelectedPaymentAmountChanged();
                NotifyPropertyChanged(nameof(SelectedPaymentAmount));
            }
        }

        /// <summary>
        /// Cleared at the start of each refresh and by `ResetForm`; set when fetching payment
        /// details fails.
        /// </summary>
        public string GetPaymentErrorMessage
        {
            get => _getPaymentErrorMessage;
            private set
            {
                if (string.Equals(_getPaymentErrorMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _getPaymentErrorMessage = value;
                NotifyPropertyChanged(nameof(GetPaymentErrorMessage));
            }
        }

        /// <summary>
        /// Set by `MakePaymentAsync` on failure; cleared on success, at each refresh and by
        /// `ResetForm`.
        /// </summary>
        public string SubmitPaymentErrorMessage
        {
            get => _submitPaymentErrorMessage;
            private set
            {
                if (string.Equals(_submitPaymentErrorMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _submitPaymentErrorMessage = value;
                NotifyPropertyChanged(nameof(SubmitPaymentErrorMessage));
            }
        }

        /// <summary>
        /// The localized label properties below share one pattern: `LoadText` fills them, and the
        /// equality guard means reloading the same language raises no notifications.
        /// </summary>
        public string AccountPayByCheckViewPleaseFindAccountTxt
        {
            get => _accountPayByCheckViewPleaseFindAccountTxt;
            set
            {
                if (string.Equals(_accountPayByCheckViewPleaseFindAccountTxt, value, StringComparison.Ordinal))
                {
                    return;
                }

                _accountPayByCheckViewPleaseFindAccountTxt = value;
                NotifyPropertyChanged(nameof(AccountPayByCheckViewPleaseFindAccountTxt));
            }
        }

        public string AccountPayByCheckViewTotalDueTxt
        {
            get => _accountPayByCheckViewTotalDueTxt;
            set
            {
                if (string.Equals(_accountPayByCheckViewTotalDueTxt, value, StringComparison.Ordinal))
                {
                    return;
                }

                _accountPayByCheckViewTotalDueTxt = value;
                NotifyPropertyChanged(nameof(AccountPayByCheckViewTotalDueTxt));
            }
        }

        public string AccountPayByCheckViewLateChargeFeeTxt
        {
            get => _accountPayByCheckViewLateChargeFeeTxt;
            set
            {
                if (string.Equals(_accountPayByCheckViewLateChargeFeeTxt, value, StringComparison.Ordinal))
                {
                    return;
                }

                _accountPayByCheckViewLateChargeFeeTxt = value;
                NotifyPropertyChanged(nameof(AccountPayByCheckViewLateChargeFeeTxt));
            }
        }

        public string AccountPayByCheckViewLastPaymentOfTxt
        {
            get => _accountPayByCheckViewLastPaymentOfTxt;
            set
            {
                if (string.Equals(_accountPayByCheckViewLastPaymentOfTxt, value, StringComparison.Ordinal))
                {
                    return;
                }

                _accountPayByCheckViewLastPaymentOfTxt = value;
                NotifyPropertyChanged(nameof(AccountPayByCheckViewLastPaymentOfTxt));
            }
        }

        public string AccountPayByCheckViewMadeOnTxt
        {
            get => _accountPayByCheckViewMadeOnTxt;
            set
            {
                if (string.Equals(_accountPayByCheckViewMadeOnTxt, value, StringComparison.Ordinal))
                {
                    return;
                }

                _accountPayByCheckViewMadeOnTxt = value;
                NotifyPropertyChanged(nameof(AccountPayByCheckViewMadeOnTxt));
            }
        }

        public string AccountPayByCheckViewBankRoutingNumberHint
        {
            get => _accountPayByCheckViewBankRoutingNumberHint;
            set
            {
                if (string.Equals(_accountPayByCheckViewBankRoutingNumberHint, value, StringComparison.Ordinal))
                {
                    return;
                }

                _accountPayByCheckViewBankRoutingNumberHint = value;
                NotifyPropertyChanged(nameof(AccountPayByCheckViewBankRoutingNumberHint));
            }
        }

        /// <summary>
        /// Message the view can show while `IsBankRoutingValid` is false.
        /// </summary>
        public string AccountPayByCheckViewBankRoutingNumberErrorMsg
        {
            get => _accountPayByCheckViewBankRoutingNumberErrorMsg;
            set
            {
                if (string.Equals(_accountPayByCheckViewBankRoutingNumberErrorMsg, value, StringComparison.Ordinal))
                {
                    return;
                }

                _accountPayByCheckViewBankRoutingNumberErrorMsg = value;
                NotifyPropertyChanged(nameof(AccountPayByCheckViewBankRoutingNumberErrorMsg));
            }
        }

        public string AccountPayByCheckViewBankAccountHint
        {
            get => _accountPayByCheckViewBankAccountHint;
            set
            {
                if (string.Equals(_accountPayByCheckViewBankAccountHint, value, StringComparison.Ordinal))
                {
                    return;
                }

                _accountPayByCheckViewBankAccountHint = value;
                NotifyPropertyChanged(nameof(AccountPayByCheckViewBankAccountHint));
            }
        }

        public string AccountPayByCheckViewPaymentAmountTxt
        {
            get => _accountPayByCheckViewPaymentAmountTxt;
            set
            {
                if (string.Equals(_accountPayByCheckViewPaymentAmountTxt, value, StringComparison.Ordinal))
                {
                    return;
                }

                _accountPayByCheckViewPaymentAmountTxt = value;
                NotifyPropertyChanged(nameof(AccountPayByCheckViewPaymentAmountTxt));
            }
        }

        public string AccountPayByCheckViewAmountToPayHint
        {
            get => _accountPayByCheckViewAmountToPayHint;
            set
            {
                if (string.Equals(_accountPayByCheckViewAmountToPayHint, value, StringComparison.Ordinal))
                {
                    return;
                }

                _accountPayByCheckViewAmountToPayHint = value;
                NotifyPropertyChanged(nameof(AccountPayByCheckViewAmountToPayHint));
            }
        }

        public string AccountPayByCheckViewAmountToPayHelperText
        {
            get => _accountPayByCheckViewAmountToPayHelperText;
            set
            {
                if (string.Equals(_accountPayByCheckViewAmountToPayHelperText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _accountPayByCheckViewAmountToPayHelperText = value;
                NotifyPropertyChanged(nameof(AccountPayByCheckViewAmountToPayHelperText));
            }
        }

        public string AccountPayByCheckViewContributeTxt
        {
            get => _accountPayByCheckViewContributeTxt;
            set
            {
                if (string.Equals(_accountPayByCheckViewContributeTxt, value, StringComparison.Ordinal))
                {
                    return;
                }

                _accountPayByCheckViewContributeTxt = value;
                NotifyPropertyChanged(nameof(AccountPayByCheckViewContributeTxt));
            }
        }

        public string AccountPayByCheckViewToNeighborTxt
        {
            get => _accountPayByCheckViewToNeighborTxt;
            set
            {
                if (string.Equals(_accountPayByCheckViewToNeighborTxt, value, StringComparison.Ordinal))
                {
                    return;
                }

                _accountPayByCheckViewToNeighborTxt = value;
                NotifyPropertyChanged(nameof(AccountPayByCheckViewToNeighborTxt));
            }
        }

        public string AccountPayByCheckViewPaymentDateTxt
        {
            get => _accountPayByCheckViewPaymentDateTxt;
            set
            {
                if (string.Equals(_accountPayByCheckViewPaymentDateTxt, value, StringComparison.Ordinal))
                {
                    return;
                }

                _accountPayByCheckViewPaymentDateTxt = value;
                NotifyPropertyChanged(nameof(AccountPayByCheckViewPaymentDateTxt));
            }
        }

        public string AccountPayByCheckViewEmailHint
        {
            get => _accountPayByCheckViewEmailHint;
            set
            {
                if (string.Equals(_accountPayByCheckViewEmailHint, value, StringComparison.Ordinal))
                {
                    return;
                }

                _accountPayByCheckViewEmailHint = value;
                NotifyPropertyChanged(nameof(AccountPayByCheckViewEmailHint));
            }
        }

        public string AccountPayByCheckViewEmailHelperTxt
        {
            get => _accountPayByCheckViewEmailHelperTxt;
            set
            {
                if (string.Equals(_accountPayByCheckViewEmailHelperTxt, value, StringComparison.Ordinal))
                {
                    return;
                }

                _accountPayByCheckViewEmailHelperTxt = value;
                NotifyPropertyChanged(nameof(AccountPayByCheckViewEmailHelperTxt));
            }
        }

        /// <summary>
        /// Message the view can show while `IsEmailValid` is false.
        /// </summary>
        public string AccountPayByCheckViewEmailErrorTxt
        {
            get => _accountPayByCheckViewEmailErrorTxt;
            set
            {
                if (string.Equals(_accountPayByCheckViewEmailErrorTxt, value, StringComparison.Ordinal))
                {
                    return;
                }

                _accountPayByCheckViewEmailErrorTxt = value;
                NotifyPropertyChanged(nameof(AccountPayByCheckViewEmailErrorTxt));
            }
        }

        public string AccountPayByCheckViewSubmitButton
        {
            get => _accountPayByCheckViewSubmitButton;
            set
            {
                if (string.Equals(_accountPayByCheckViewSubmitButton, value, StringComparison.Ordinal))
                {
                    return;
                }

                _accountPayByCheckViewSubmitButton = value;
                NotifyPropertyChanged(nameof(AccountPayByCheckViewSubmitButton));
            }
        }

        /// <summary>
        /// Last of the labels that `LoadText` refreshes on a language change.
        /// </summary>
        public string AccountPayByCheckViewFindAccountToPay
        {
            get => _accountPayByCheckViewFindAccountToPay;
            set
            {
                if (string.Equals(_accountPayByCheckViewFindAccountToPay, value, StringComparison.Ordinal))
                {
                    return;
                }

                _accountPayByCheckViewFindAccountToPay = value;
                NotifyPropertyChanged(nameof(AccountPayByCheckViewFindAccountToPay));
            }
        }

        /// <summary>
        /// Checks are applied in order, and the first failure returns false. Example: with "Other"
        /// chosen and `Amount` 0, it is false; with the full amount chosen and `Amount` 0, that
        /// check is skipped because `AmountDue` is what gets paid.
        /// </summary>
        public bool CanMakePayment
        {
            get
            {
                // The whitespace test runs first, so `IsBankRoutingValid` is only consulted for a
                // non-blank routing number.
                if (string.IsNullOrWhiteSpace(BankRouting) || !IsBankRoutingValid)
                {
                    return false;
                }

                if (string.IsNullOrWhiteSpace(BankAccount))
                {
                    return false;
                }

                if (!IsPayFullAmount && Amount <= decimal.Zero)
                {
                    return false;
                }

                // Both bounds are inclusive; see `MaximumPaymentDate`.
                if (PaymentDate < MinimumPaymentDate || PaymentDate > MaximumPaymentDate)
                {
                    return false;
                }

                if (!IsEmailValid)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// The base class receives the refresh-failure message from the content configuration
        /// before any of the fields here are assigned.
        /// </summary>
        public AccountPayByCheckViewModel(
            AccountInfoViewModel accountInfo,
            INavigationService navigationService,
            IAccountApiService accountApiService,
            IContentConfigService contentConfigService,
            IEventTrackingService eventTrackingService)
            : base(contentConfigService.RefreshFailedMessage(), accountInfo)
        {
            _accountApiService = accountApiService;
            _contentConfigService = contentConfigService;
            _navigationService = navigationService;
            _eventTrackingService = eventTrackingService;

            // The async lambda awaits `MakePaymentAsync`, which catches its own API errors and
            // sets `SubmitPaymentErrorMessage` rather than throwing.
            MakePaymentCommand = new Command(async () => await MakePaymentAsync());
            // Fills the labels once, so they have text before the first language-change message
            // arrives.
            LoadText();
            // The subscription is keyed to this instance, and each "LanguageChanged" message from
            // a `LanguageSelectionViewModel` reloads every label in place.
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(
                this,
                "LanguageChanged",
                sender =>
                {
                    LoadText();
                });
        }

        /// <summary>
        /// Covers the static labels only; the dropdown entries are localized when payment details
        /// are fetched, so they keep their old language until the next fetch.
        /// </summary>
        private void LoadText()
        {
            AccountPayByCheckViewPleaseFindAccountTxt =
            LocalizationExtensions.Localized("accountPayByCheckViewPleaseFindAccountTxt");
            AccountPayByCheckViewTotalDueTxt =
            LocalizationExtensions.Localized("accountPayByCheckViewTotalDueTxt");
            AccountPayByCheckViewLateChargeFeeTxt =
            LocalizationExtensions.Localized("accountPayByCheckViewLateChargeFeeTxt");
            AccountPayByCheckViewLastPaymentOfTxt =
            LocalizationExtensions.Localized("accountPayByCheckViewLastPaymentOfTxt");
            AccountPayByCheckViewMadeOnTxt =
            LocalizationExtensions.Localized("accountPayByCheckViewMadeOnTxt");
            AccountPayByCheckViewBankRoutingNumberHint =
            LocalizationExtensions.Localized("accountPayByCheckViewBankRoutingNumberHint");
            AccountPayByCheckViewBankRoutingNumberErrorMsg =
            LocalizationExtensions.Localized("accountPayByCheckViewBankRoutingNumberErrorMsg");
            AccountPayByCheckViewBankAccountHint =
            LocalizationExtensions.Localized("accountPayByCheckViewBankAccountHint");
            AccountPayByCheckViewPaymentAmountTxt =
            LocalizationExtensions.Localized("accountPayByCheckViewPaymentAmountTxt");
            AccountPayByCheckViewAmountToPayHint =
            LocalizationExtensions.Localized("accountPayByCheckViewAmountToPayHint");
            AccountPayByCheckViewAmountToPayHelperText =
            LocalizationExtensions.Localized("accountPayByCheckViewAmountToPayHelperText");
            AccountPayByCheckViewContributeTxt =
            LocalizationExtensions.Localized("accountPayByCheckViewContributeTxt");
            AccountPayByCheckViewToNeighborTxt =
            LocalizationExtensions.Localized("accountPayByCheckViewToNeighborTxt");
            AccountPayByCheckViewPaymentDateTxt =
            LocalizationExtensions.Localized("accountPayByCheckViewPaymentDateTxt");
            AccountPayByCheckViewEmailHint =
            LocalizationExtensions.Localized("accountPayByCheckViewEmailHint");
            AccountPayByCheckViewEmailHelperTxt =
            LocalizationExtensions.Localized("accountPayByCheckViewEmailHelperTxt");
            AccountPayByCheckViewEmailErrorTxt =
            LocalizationExtensions.Localized("accountPayByCheckViewEmailErrorTxt");
            AccountPayByCheckViewSubmitButton =
            LocalizationExtensions.Localized("accountPayByCheckViewSubmitButton");
            AccountPayByCheckViewFindAccountToPay =
            LocalizationExtensions.Localized("accountPayByCheckViewFindAccountToPay");
        }

        /// <summary>
        /// Resets first, so the form starts empty on every appearance and, for users without an
        /// authorized account, any found account is forgotten before lookup.
        /// </summary>
        protected override async Task OnAppearingAsync()
        {
            ResetForm();

            if (!AccountInfo.HasAuthorizedAccount)
            {
                // unauthorized user; prompt them to find their account
                IsAuthenticatedUser = false;
                // Awaits the account lookup owned by `AccountInfo`; this branch does not call the
                // base appearing logic.
                await AccountInfo.FindAccountAsync();
            }
            else
            {
                // logged in user; get payment details automatically
                await base.OnAppearingAsync();
            }
        }

        /// <summary>
        /// Clears both error messages first, so a message from an earlier attempt is not left on
        /// screen after a retry.
        /// </summary>
        protected override async Task RefreshViewModelFromAccountAsync(
            AccountNumber accountNumber,
            AccountResult account)
        {
            GetPaymentErrorMessage = null;
            SubmitPaymentErrorMessage = null;

            // The timed event tags the account number, which is null when `accountNumber` is null;
            // disposal at the end of the using block ends the event.
            using (ITimedEvent eventLog = _eventTrackingService.StartTimedEvent(
                "Refresh Account Payment Information",
                new Dictionary<string, string> { ["account"] = accountNumber?.Number }))
            {
                // The last-payment line is shown only when an account exists and has a
                // `LastPaymentAmount`; otherwise it is hidden.
                if (account == null)
                {
                    ShowLastPaymentInfo = false;
                }
                else if (account.LastPaymentAmount != null)
                {
                    ShowLastPaymentInfo = true;
                    // The stored amount is negated for display; for example, a stored -50.00 is
                    // shown as 50.00.
                    LastPaymentAmount = Convert.ToDecimal(-account.LastPaymentAmount);
                    LastPaymentDate = Convert.ToDateTime(account.LastPaymentDate);
                }
                else
                {
                    ShowLastPaymentInfo = false;
                }

                if (account != null)
                {
                    // With no account, the previous `ServiceAddress` is kept.
                    ServiceAddress = account.ServiceAddress;
                }

                // Without an account number no fetch is made, so the amount due, the dropdown and
                // `_timestamp` keep their earlier values.
                if (accountNumber != null)
                {
                    try
                    {
                        // Times only the API call; if the call throws, `Stop` is not reached.
                        eventLog.Start("getachpayment-api-duration");
                        GetACHPaymentResult result = await _accountApiService.GetACHPaymentAsync(accountNumber).ConfigureAwait(true);
                        eventLog.Stop("getachpayment-api-duration");

                        // Kept so the later submission can send it back with
                        // `CreateACHPaymentInput`.
                        _timestamp = result.Timestamp;
                        // `Amount` is pre-filled with the full amount, so choosing "Other" starts
                        // the user from the amount due.
                        Amount = result.AmountDue;
                        AmountDue = result.AmountDue;
                        // A missing due date becomes `DateTime.MinValue` rather than null.
                        DueDate = result.DueDate ?? DateTime.MinValue;
                        ServiceAddress = result.ServiceAddress;

                        // Label is the localized prefix plus a currency string in the current
                        // culture plus ")"; for example, `AmountDue` 125.5 under en-US yields the
                        // prefix followed by "$125.50)".
                        string amountTotalDue =
                        LocalizationExtensions.Localized("accountPayByCheckViewAmountDueDropdownTxt") + AmountDue.ToString("C") + ")";

                        // update payment amounts
                        PaymentAmounts = new ObservableCollection<string>();
                        // Entry order matters: index 0 is the full amount and index 1 is "Other",
                        // the text `OnSelectedPaymentAmountChanged` compares against.
                        PaymentAmounts.Add(amountTotalDue);                            
                        PaymentAmounts.Add(LocalizationExtensions.Localized("accountPayByCheckViewOtherDropdownTxt"));                       
                        // Selecting the full-amount entry sets `IsPayFullAmount` and copies
                        // `AmountDue` into `Amount`. If the label equals the previous selection,
                        // the setter exits early, but the lines above and `ResetForm` have already
                        // left the same state.
                        SelectedPaymentAmount = amountTotalDue;
                    }
                    catch (BadResponseException ex)
                    {
                        // Maps the server's reason code to a configured message and tags the timed
                        // event with that reason.
                        GetPaymentErrorMessage = _contentConfigService.GetMessageFromReasonCode(ex.Result.Reason);
                        eventLog.SetResult("bad-server-response")
                            .SetProperty("bad-server-response-reason", ex.Result.Reason.ToString());
                    }
                    catch (Exception ex)
                    {
                        // Any other failure is reported to App Center and replaced with the
                        // generic configured message.
                        Crashes.TrackError(ex);
                        GetPaymentErrorMessage = _contentConfigService.GetGenericErrorMessage();
                        eventLog.SetResult("unknown-exception");
                    }
                }
            }
        }

        /// <summary>
        /// Called when the screen appears and after a successful payment; it leaves `PaymentDate`,
        /// `PaymentAmounts`, `SelectedPaymentAmount`, `ServiceAddress` and `_timestamp` unchanged.
        /// </summary>
        private void ResetForm()
        {
            // For users without an authorized account, the amount and due date are cleared and the
            // found account is dropped, so the next appearance starts the lookup again.
            if (!AccountInfo.HasAuthorizedAccount)
            {
                AmountDue = 0;
                DueDate = default;

                // nuke the entire app's record of the found account.
                AccountInfo.ForgetFoundAccount();
            }

            // Clearing these fields makes `CanMakePayment` false until the user enters them again.
            BankAccount = null;
            BankRouting = null;
            Email = null;
            GoodNeighborFundContribution = 0;
            Amount = 0;
            IsPayFullAmount = true;
            SubmitPaymentErrorMessage = null;
            GetPaymentErrorMessage = null;
            // Runs only if the view has assigned `ScrollToCommand`; it asks for a scroll back to
            // the start position.
            ScrollToCommand?.Execute(new ScrollToParameter(0, 0, false));
        }

        /// <summary>
        /// Compares against the current localized "Other" text; any other value, including null, is
        /// treated as paying the full amount.
        /// </summary>
        private void OnSelectedPaymentAmountChanged()
        {
            if (SelectedPaymentAmount == LocalizationExtensions.Localized("accountPayByCheckViewOtherDropdownTxt"))
            {                
                // `Amount` is left as it was, normally the amount due from the fetch, for the user
                // to edit.
                IsPayFullAmount = false;
            }
            else
            {               
                IsPayFullAmount = true;
                // Keeps `Amount` equal to `AmountDue`, so the full-amount path and the stored
                // amount agree.
                Amount = AmountDue;
            }
        }

        /// <summary>
        /// Sets busy state, sends the payment, and on success shows the confirmation, resets, and
        /// refetches for authorized users; on failure it sets `SubmitPaymentErrorMessage`.
        /// </summary>
        public async Task MakePaymentAsync()
        {
            // Set before the API call; it is set back to `AwaitingCommand` after the using block
            // on both success and handled failure.
            BusyStatus = BusyStatusEnum.Executing;

            // Captured once, so the logged flag, the amount and the contribution all use the same
            // choice.
            bool isPayFullAmount = IsPayFullAmount;

            // In the "MM/dd/yyyy" format, "/" is the current culture's date separator, so the
            // logged date string can differ by culture.
            using (ITimedEvent eventLog = _eventTrackingService.StartTimedEvent(
                "Pay Account By Check",
                new Dictionary<string, string>
                {
                    ["account"] = AccountInfo.AccountNumber?.Number,
                    ["is-pay-full"] = isPayFullAmount.ToString(),
                    ["payment-date"] = PaymentDate.ToString("MM/dd/yyyy")
                }))
            {
                // Example: with `AmountDue` 80 and `Amount` 50, the full-amount choice sends 80
                // plus any contribution, while "Other" sends 50 and a contribution of 0.
                decimal paymentAmount = isPayFullAmount ? AmountDue : Amount;
                int neighborContribution = isPayFullAmount ? GoodNeighborFundContribution : 0;

                try
                {
                    eventLog.Start("createachpayment-api-duration");
                    // Sends the stored `_timestamp` from the last fetch along with the entered
                    // bank details, date, amount and email.
                    CreateACHPaymentResult createPaymentResult =
                        await _accountApiService.CreateACHPaymentAsync(
                            AccountInfo.AccountNumber,
                            new CreateACHPaymentInput(
                                null,
                                PaymentDate,
                                BankRouting,
                                BankAccount,
                                paymentAmount,
                                neighborContribution,
                                Email,
                                _timestamp)).ConfigureAwait(true);
                    // Records the email the server returned, not necessarily the value typed into
                    // `Email`.
                    eventLog.SetProperty("email", createPaymentResult.Email);

                    // Built from the submitted values before `ResetForm` runs, so the confirmation
                    // shows what was paid.
                    AccountPayByCheckConfirmationViewModel confirmationViewModel =
                        new AccountPayByCheckConfirmationViewModel(createPaymentResult.Confirmation, PaymentDate, createPaymentResult.Email);
                    await _navigationService.PushSecondaryPageAsync(confirmationViewModel).ConfigureAwait(true);

                    SubmitPaymentErrorMessage = null;
                    // For users without an authorized account, this also forgets the found
                    // account.
                    ResetForm();

                    // no need to refetch amount due for unauthenticated users
                    if (AccountInfo.HasAuthorizedAccount)
                    {
                        // Reloads the new amount due and builds a fresh dropdown through the base
                        // refresh path.
                        await RefreshAsync().ConfigureAwait(true);
                    }
                }
                catch (BadResponseException ex)
                {
                    // Server rejections are mapped to the configured message for their reason
                    // code.
                    SubmitPaymentErrorMessage = _contentConfigService.GetMessageFromReasonCode(ex.Result.Reason);
                    eventLog.SetResult("bad-server-response")
                        .SetProperty("bad-server-response-reason", ex.Result.Reason.ToString());
                }
                catch (Exception ex)
                {
                    // Every unexpected failure is reported first, and then the user message is
                    // chosen by connectivity.
                    Crashes.TrackError(ex);

                    // Without internet access the user gets a no-network message; otherwise the
                    // generic one. Both cases record "unknown-exception".
                    if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                    {
                        SubmitPaymentErrorMessage = LocalizationExtensions.Localized("accountPayByCheckViewNoNetworkErrorMsg");
                        eventLog.SetResult("unknown-exception");
                    }
                    else
                    {
                        SubmitPaymentErrorMessage = _contentConfigService.GetGenericErrorMessage();
                        eventLog.SetResult("unknown-exception");
                    }
                }
            }

            // Reached after success and after either catch block, because both catch blocks handle
            // the error and fall through to here.
            BusyStatus = BusyStatusEnum.AwaitingCommand;
        }
    }
}
