/*
 * Builds the signed-in home screen from the account held by the base class. Each refresh
 * recomputes the alert, meter charts, recent transactions and plan flags from the account result,
 * the feature flags and the loaded content. The constructor wires the navigation commands and
 * loads the labels; a LanguageChanged message from the language screen reloads the labels and
 * reruns the refresh, so texts localized during it follow the new language too.
 * ToggleTransactionDetails keeps the expanded-row state across taps, and each refresh resets it
 * because the transaction list is rebuilt with new items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Api.Models.Accounts.Activity;
using ZaldaNo.Common;
using ZaldaNo.Common.Extensions;
using ZaldaNo.Common.Features;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.Services.FeatureService;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.ViewModels.Navigation;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// The home of a signed-in user: the account's balance, due date and standing, the usage of
    /// each meter, recent activity, and the ways on to payment, bill, usage, meter reading,
    /// details, budget billing, payment agreement, programs and all activity.
    /// </summary>
    [MenuItem(Category = MenuItemCategoryEnum.Home, Order = 0, Title = "Home", Visibility = MenuItemVisibilityEnum.Authenticated)]
    public class AccountViewModel : BaseControllerRefreshableAccountViewModel, IMenuItem
    {
        /// <summary>
        /// How many of the latest transactions the home shows.
        /// </summary>
        private const int RecentTransactionCount = 3;

        private readonly IContentConfigService _contentConfigService;
        private readonly INavigationService _navigationService;
        private readonly IFeatureService _featureService;
        /// <summary>
        /// The transaction last toggled, whether left open or folded; it is the only row
        /// ToggleTransactionDetails may need to fold.
        /// </summary>
        private TransactionViewModel _expandedTransaction;

        /// <summary>
        /// Labels for the view, filled by LoadText in the current language.
        /// </summary>
        public string AccountViewTotalDueTxt { get; private set; }
        public string AccountViewLateChargesAddeedTxt { get; private set; }
        public string AccountViewMakePaymentBtn { get; private set; }
        public string AccountViewViewBillBtn { get; private set; }
        public string AccountViewViewUsageBtn { get; private set; }
        public string AccountViewMeterReadingBtn { get; private set; }
        public string AccountViewViewAccountDeatailsTxt { get; private set; }
        public string AccountViewViewBudgetBillingDeatailsTxt { get; private set; }
        public string AccountViewViewPaymentAgreementTxt { get; private set; }
        public string AccountViewProgramEnrollmentEligliblityTxt { get; private set; }
        public string AccountViewNoRecentActivityTxt { get; private set; }
        public string AccountViewViewAllActivityTxt { get; private set; }
        public string AccountViewMeterNumberTxt { get; private set; }
        public string AccountViewEstimatedTxt { get; private set; }
        public string AccountViewActualTxt { get; private set; }
        public string AccountViewTooltipTo { get; private set; }
        public string AccountViewTypeTxt { get; private set; }
        public string AccountViewDetailsTxt { get; private set; }
        public string AccountViewStatusTxt { get; private set; }
        public string AccountViewAmountTxt { get; private set; }

        /// <summary>
        /// Set by SetAlert on each refresh; AlertType None always pairs with a null message.
        /// </summary>
        public string AlertMessage { get; private set; }
        public AlertTypeEnum AlertType { get; private set; }
        public string GlobalAlertMessage { get; private set; }
        public string ErrorMessage { get; private set; }

        public bool IsPayByCheckAvailable { get; private set; }
        public bool HasNoUsage { get; private set; }
        /// <summary>
        /// Only meters with at least one reading; after a refresh it is an empty list, not null,
        /// when there are none.
        /// </summary>
        public IList<MeterViewModel> Meters { get; private set; }
        public bool HasBudgetBillPlan { get; private set; }
        public bool HasInstallmentPlan { get; private set; }
        public bool HasEnrollmentInProgram { get; private set; }
        public bool HasNoTransactions { get; private set; }
        public IList<TransactionViewModel> Transactions { get; private set; }

        public Command ShowAccountPaymentCommand { get; }
        public Command ShowAccountLastBillCommand { get; }
        public Command ShowAccountUsageCommand { get; }
        public Command ShowAccountMeterReadCommand { get; }
        public Command ShowAccountDetailsCommand { get; }
        public Command ShowAccountBudgetBillingDetailsCommand { get; }
        public Command ShowAccountPaymentAgreementDetailsCommand { get; }
        public Command ShowProgramEligibilityCommand { get; }
        public Command ShowAccountActivityCommand { get; }

        /// <summary>
        /// The base receives the refresh-failure text from the content and the account info from
        /// which AccountInfo.Account and AccountNumber are read.
        /// </summary>
        public AccountViewModel(AccountInfoViewModel accountInfo,
                                IContentConfigService contentConfigService,
                                INavigationService navigationService,
                                IFeatureService featureService)
            : base(contentConfigService.RefreshFailedMessage(), accountInfo)
        {
            _contentConfigService = contentConfigService;
            _navigationService = navigationService;
            _featureService = featureService;

            ShowAccountPaymentCommand = new Command(async () => await _navigationService.ShowAccountPaymentsOnMainPageAsync());
            ShowAccountLastBillCommand = new Command(async () =>
            {
                // Does nothing when there is no account or no last bill, since the bill page is
                // opened by the last bill's date.
                if (AccountInfo.Account?.LastBill != null)
                {
                    await _navigationService.PushAccountBillPageAsync(AccountInfo.AccountNumber, AccountInfo.Account.LastBill.BillDate);
                }
            });
            ShowAccountUsageCommand = new Command(async () => await _navigationService.PushAccountUsagePageAsync());
            ShowAccountMeterReadCommand = new Command(async () => await _navigationService.ShowAccountMeterReadOnMainPageAsync());
            ShowAccountDetailsCommand = new Command(async () => await _navigationService.PushAccountDetailsPageAsync());
            ShowAccountBudgetBillingDetailsCommand = new Command(async () => await _navigationService.PushAccountBudgetBillingDetailsAsync());
            ShowAccountPaymentAgreementDetailsCommand = new Command(async () => await _navigationService.PushAccountPaymentAgreementDetailsAsync());
            ShowProgramEligibilityCommand = new Command(async () => await _navigationService.ShowProgramEnrolmentDetailsOnMainPageAsync());
            ShowAccountActivityCommand = new Command(async () => await _navigationService.PushAccountActivityPageAsync());

            LoadText();
            // The subscription is keyed to this model and listens only for messages sent by the
            // language screen.
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, LanguageCommonConstant.LanguageChanged, sender =>
            {
                LoadText();
                // The refresh reruns so that texts localized inside it, such as the no-usage
                // message and the meter titles, switch language as well.
                RefreshViewModelFromAccountAsync(AccountInfo.AccountNumber, AccountInfo.Account);
            });
        }

        /// <summary>
        /// At most one transaction is expanded: tapping it again folds it, tapping another folds
        /// the one before.
        /// </summary>
        public void ToggleTransactionDetails(TransactionViewModel transaction)
        {
            if (transaction == null)
            {
                return;
            }

            // Folds the previous row only when it is a different one. Tapping A, then B folds A
            // and opens B; tapping B again folds B, and a third tap on B opens it again.
            if (_expandedTransaction != null && _expandedTransaction != transaction)
            {
                _expandedTransaction.ShowDetails = false;
                _expandedTransaction.ExpandSymbol = "+";
            }

            transaction.ShowDetails = !transaction.ShowDetails;
            transaction.ExpandSymbol = transaction.ShowDetails ? "-" : "+";
            // Kept even when the row was just folded, so a later tap on another row folds it a
            // second time, which changes nothing.
            _expandedTransaction = transaction;
        }

        /// <summary>
        /// Everything comes from the account passed in; a null account gives empty meter and
        /// transaction lists, false plan flags, no alert and the no-usage message.
        /// </summary>
        protected override Task RefreshViewModelFromAccountAsync(AccountNumber accountNumber, AccountResult account)
        {
            GlobalAlertMessage = _contentConfigService.GetGlobalAlertMessage();
            // Read on each refresh, so a change to the flag shows at the next refresh.
            IsPayByCheckAvailable = _featureService.IsFeatureEnabled(FeatureKeysEnum.PayByCheck);

            SetAlert(account);

            // Meters without readings are left out, so an account whose meters have no readings
            // still counts as having no usage.
            Meters = account?.Meters.Where(m => m.Readings.Any()).Select(CreateMeter).ToList() ?? new List<MeterViewModel>();
            HasNoUsage = !Meters.Any();
            // Cleared whenever there is usage, so the message does not linger after a later
            // refresh finds readings.
            ErrorMessage = HasNoUsage ? "accountViewNoUsageForThisAccountTxt".Localized() : null;

            _expandedTransaction = null;
            // Newest first and at most three: of five transactions only the three with the latest
            // dates are kept. The two flags mark rows whose action is ViewBill or KubraPayment.
            Transactions = account?.Transactions
                .OrderByDescending(t => t.Date)
                .Take(RecentTransactionCount)
                .Select(t => new TransactionViewModel(t, t.Action == TransactionActionEnum.ViewBill, t.Action == TransactionActionEnum.KubraPayment))
                .ToList() ?? new List<TransactionViewModel>();
            HasNoTransactions = !Transactions.Any();

            HasBudgetBillPlan = account?.BudgetBilling != null;
            HasInstallmentPlan = account?.InstallmentPlan != null;
            // True when any program reports IsEnrolled; with no account it is false.
            HasEnrollmentInProgram = account?.EnrolledPrograms.Any(p => p.IsEnrolled) ?? false;

            return Task.CompletedTask;
        }

        /// <summary>
        /// A scheduled payment is told first, then a balance past its due date, then good standing
        /// when nothing is owed; an open balance not yet due shows no alert.
        /// </summary>
        private void SetAlert(AccountResult account)
        {
            // Without the account or the account content no alert is shown.
            var content = _contentConfigService.GetAccountContent();
            if (account == null || content == null)
            {
                AlertType = AlertTypeEnum.None;
                AlertMessage = null;
            }
            else if (account.Transactions.Any(t => t.Status == TransactionStatusEnum.Scheduled))
            {
                // Any scheduled transaction wins, even over an overdue balance.
                AlertType = AlertTypeEnum.Success;
                AlertMessage = content.FuturePaymentMessage;
            }
            else if ((account.Balance ?? 0) > 0 && account.LastBill?.DueDate < DateTime.Today)
            {
                // Overdue needs a positive balance and a last bill due before today. With no last
                // bill the nullable comparison is false, so a balance of 50 with no bill falls to
                // the last branch and shows nothing; a balance of 50 due yesterday gives Danger.
                AlertType = AlertTypeEnum.Danger;
                AlertMessage = content.OverduePaymentMessage;
            }
            else if ((account.Balance ?? 0) <= 0)
            {
                // A null balance counts as zero and so reads as good standing; a negative balance
                // does too.
                AlertType = AlertTypeEnum.Success;
                AlertMessage = content.GoodStandingMessage;
            }
            else
            {
                // Reached when something is owed but not yet due, or owed with no last bill.
                AlertType = AlertTypeEnum.None;
                AlertMessage = null;
            }
        }

        /// <summary>
        /// The chart of one meter, as the usage screen draws it: readings oldest first, each from
        /// the day after the one before, actual ones in the darker shade.
        /// </summary>
        private MeterViewModel CreateMeter(AccountMeter meter)
        {
            // Any type other than Electric is drawn and labelled as gas, in CCF.
            var isElectric = meter.Type == ServiceType.Electric;
            var estimatedColor = Color.FromHex(isElectric ? "#98A88B" : "#AAA6BF");
            var actualColor = Color.FromHex(isElectric ? "#43763B" : "#13206F");

            // Sorted by date here, whatever order the account returns the readings in.
            var sorted = meter.Readings.OrderBy(r => r.Date).ToList();
            // Each reading after the first starts the day after the previous one, and the first
            // has no start: with readings on days 1, 31 and 62, the second starts on day 2 and the
            // third on day 32.
            var readings = sorted.Select((r, i) => new MeterReadingViewModel(r, i > 0 ? sorted[i - 1].Date.AddDays(1) : (DateTime?)null)).ToList();
            // One colour per sorted reading, in the same order, so index i of the colours and of
            // the readings refer to the same reading.
            var colors = sorted.Select(r => r.Type.IsActual() ? actualColor : estimatedColor).ToList();

            return new MeterViewModel(meter,
                                      isElectric ? "accountViewElectricUsageTxt".Localized() : "accountViewGasUsageTxt".Localized(),
                                      isElectric ? "kWh" : "CCF",
                                      estimatedColor, actualColor, colors, readings);
        }

        /// <summary>
        /// Called in the constructor and again on each language change.
        /// </summary>
        private void LoadText()
        {
            AccountViewTotalDueTxt = "accountViewTotalDueTxt".Localized();
            AccountViewLateChargesAddeedTxt = "accountViewLateChargesAddeedTxt".Localized();
            AccountViewMakePaymentBtn = "accountViewMakePaymentBtn".Localized();
            AccountViewViewBillBtn = "accountViewViewBillBtn".Localized();
            AccountViewViewUsageBtn = "accountViewViewUsageBtn".Localized();
            AccountViewMeterReadingBtn = "accountViewMeterReadingBtn".Localized();
            AccountViewViewAccountDeatailsTxt = "accountViewViewAccountDeatailsTxt".Localized();
            AccountViewViewBudgetBillingDeatailsTxt = "accountViewViewBudgetBillingDeatailsTxt".Localized();
            AccountViewViewPaymentAgreementTxt = "accountViewViewPaymentAgreementTxt".Localized();
            AccountViewProgramEnrollmentEligliblityTxt = "accountViewProgramEnrollmentEligliblityTxt".Localized();
            AccountViewNoRecentActivityTxt = "accountViewNoRecentActivityTxt".Localized();
            AccountViewViewAllActivityTxt = "accountViewViewAllActivityTxt".Localized();
            AccountViewMeterNumberTxt = "accountViewMeterNumberTxt".Localized();
            AccountViewEstimatedTxt = "accountViewEstimatedTxt".Localized();
            AccountViewActualTxt = "accountViewActualTxt".Localized();
            AccountViewTooltipTo = "accountViewTooltipTo".Localized();
            AccountViewTypeTxt = "accountViewTypeTxt".Localized();
            AccountViewDetailsTxt = "accountViewDetailsTxt".Localized();
            AccountViewStatusTxt = "accountViewStatusTxt".Localized();
            AccountViewAmountTxt = "accountViewAmountTxt".Localized();
        }
    }
}
