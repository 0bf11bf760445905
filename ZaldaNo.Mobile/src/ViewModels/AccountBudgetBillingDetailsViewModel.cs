using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Common;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.ViewModels.Common;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.ViewModels
{
	/// <seealso cref="ZaldaNo.Mobile.ViewModels.Common.BaseControllerRefreshableAccountViewModel" />
	public class AccountBudgetBillingDetailsViewModel : BaseControllerRefreshableAccountViewModel
	{
		private string _adjustmentMonth;
		private decimal _monthlyAmount;
		private decimal _totalCharges;
		private decimal _totalPayments;
		private string _totalChargesInformation;
		private string _totalPaymentsInformation;
		private string _balanceInformation;
		private bool _shouldShowTotalPaymentsInformation;
		/// <summary>
		/// The three note flags start false, so no note shows until its command runs.
		/// </summary>
		private bool _shouldShowTotalChargesInformation;
		private bool _shouldShowBalanceInformation;

		private readonly IContentConfigService _contentConfigService;
		
		/// <summary>
		/// Gets the adjustment month.
		/// </summary>
		/// <value>
		/// The adjustment month.
		/// </value>
		public string AdjustmentMonth
		{
			get => _adjustmentMonth;
			private set
			{
				// Every setter returns early when the value is unchanged, so reapplying the same
				// refresh data raises no property change and bound views are not redrawn.
				if (string.Equals(_adjustmentMonth, value, StringComparison.Ordinal))
					return;

				_adjustmentMonth = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Gets the monthly amount.
		/// </summary>
		/// <value>
		/// The monthly amount.
		/// </value>
		public decimal MonthlyAmount
		{
			get => _monthlyAmount;
			private set
			{
				if (decimal.Equals(_monthlyAmount, value))
					return;

				_monthlyAmount = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Gets the total charges.
		/// </summary>
		/// <value>
		/// The total charges.
		/// </value>
		public decimal TotalCharges
		{
			get => _totalCharges;
			private set
			{
				if (decimal.Equals(_totalCharges, value))
					return;

				_totalCharges = value;
				// Balance has no field of its own, so a change to either total must also raise a
				// notification for it; without this a bound balance label keeps its old value.
				NotifyPropertyChanged(nameof(Balance));
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Gets the total payments.
		/// </summary>
		/// <value>
		/// The total payments.
		/// </value>
		public decimal TotalPayments
		{
			get => _totalPayments;
			private set
			{
				if (decimal.Equals(_totalPayments, value))
					return;

				_totalPayments = value;
				// Same reason as in TotalCharges: Balance is derived from both totals and must be
				// re-announced whenever either one changes.
				NotifyPropertyChanged(nameof(Balance));
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Gets the balance.
		/// </summary>
		/// <value>
		/// The balance.
		/// </value>
		public decimal Balance => TotalCharges - TotalPayments;

		/// <summary>
		/// Gets the total charges information.
		/// </summary>
		/// <value>
		/// The total charges information.
		/// </value>
		public string TotalChargesInformation
		{
			get => _totalChargesInformation;
			private set
			{
				if (string.Equals(_totalChargesInformation, value, StringComparison.Ordinal))
					return;

				_totalChargesInformation = value;
				NotifyPropertyChanged();
			}
		}
		
		/// <summary>
		/// Gets the total payments information.
		/// </summary>
		/// <value>
		/// The total payments information.
		/// </value>
		public string TotalPaymentsInformation
		{
			get => _totalPaymentsInformation;
			private set
			{
				if (string.Equals(_totalPaymentsInformation, value, StringComparison.Ordinal))
					return;

				_totalPaymentsInformation = value;
				NotifyPropertyChanged();
			}
		}
		
		/// <summary>
		/// Gets the balance information.
		/// </summary>
		/// <value>
		/// The balance information.
		/// </value>
		public string BalanceInformation
		{
			get => _balanceInformation;
			private set
			{
				if (string.Equals(_balanceInformation, value, StringComparison.Ordinal))
					return;

				_balanceInformation = value;
				NotifyPropertyChanged();
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether [should show total payments information].
		/// </summary>
		/// <value>
		///   <c>true</c> if [should show total payments information]; otherwise, <c>false</c>.
		/// </value>
		public bool ShouldShowTotalPaymentsInformation
		{
			get => _shouldShowTotalPaymentsInformation;
			set
			{
				if (_shouldShowTotalPaymentsInformation == value)
					return;

				_shouldShowTotalPaymentsInformation = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Gets a value indicating whether [should show total charges information].
		/// </summary>
		/// <value>
		///   <c>true</c> if [should show total charges information]; otherwise, <c>false</c>.
		/// </value>
		public bool ShouldShowTotalChargesInformation
		{
			get => _shouldShowTotalChargesInformation;
			set
			{
				if (_shouldShowTotalChargesInformation == value)
					return;

				_shouldShowTotalChargesInformation = value;
				NotifyPropertyChanged();
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether [should show balance information].
		/// </summary>
		/// <value>
		///   <c>true</c> if [should show balance information]; otherwise, <c>false</c>.
		/// </value>
		public bool ShouldShowBalanceInformation
		{
			get => _shouldShowBalanceInformation;
			set
			{
				if (_shouldShowBalanceInformation == value)
					return;

				_shouldShowBalanceInformation = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Gets the show total payments information command.
		/// </summary>
		/// <value>
		/// The show total payments information command.
		/// </value>
		public ICommand ShowTotalPaymentsInformationCommand { get; }

		/// <summary>
		/// Gets the show total charges information command.
		/// </summary>
		/// <value>
		/// The show total charges information command.
		/// </value>
		public ICommand ShowTotalChargesInformationCommand { get; }

		/// <summary>
		/// Gets the show balance information command.
		/// </summary>
		/// <value>
		/// The show balance information command.
		/// </value>
		public ICommand ShowBalanceInformationCommand { get; }

		private string _accountBudgetBillingDetailsViewAdjustmentMonthTxt;
		/// <summary>
		/// Adjustment Month
		/// <para>Localizable string</para>
		/// </summary>
		public string AccountBudgetBillingDetailsViewAdjustmentMonthTxt
		{
			get => _accountBudgetBillingDetailsViewAdjustmentMonthTxt;
			set
			{
				if (string.Equals (_accountBudgetBillingDetailsViewAdjustmentMonthTxt, value, StringComparison.Ordinal))
					return;

				_accountBudgetBillingDetailsViewAdjustmentMonthTxt = value;
				NotifyPropertyChanged ();
			}
		}

		private string _accountBudgetBillingDetailsViewMonthlyAmountTxt;
		/// <summary>
		/// Monthly Amount
		/// <para>Localizable string</para>
		/// </summary>
		public string AccountBudgetBillingDetailsViewMonthlyAmountTxt
		{
			get => _accountBudgetBillingDetailsViewMonthlyAmountTxt;
			set
			{
				if (string.Equals (_accountBudgetBillingDetailsViewMonthlyAmountTxt, value, StringComparison.Ordinal))
					return;

				_accountBudgetBillingDetailsViewMonthlyAmountTxt = value;
				NotifyPropertyChanged ();
			}
		}

		private string _accountBudgetBillingDetailsViewTotalChargesTxt;
		/// <summary>
		/// Total Charges
		/// <para>Localizable string</para>
		/// </summary>
		public string AccountBudgetBillingDetailsViewTotalChargesTxt
		{
			get => _accountBudgetBillingDetailsViewTotalChargesTxt;
			set
			{
				if (string.Equals (_accountBudgetBillingDetailsViewTotalChargesTxt, value, StringComparison.Ordinal))
					return;

				_accountBudgetBillingDetailsViewTotalChargesTxt = value;
				NotifyPropertyChanged ();
			}
		}

		private string _accountBudgetBillingDetailsViewTotalPaymentsTxt;
		/// <summary>
		/// Total Payments
		/// <para>Localizable string</para>
		/// </summary>
		public string AccountBudgetBillingDetailsViewTotalPaymentsTxt
		{
			get => _accountBudgetBillingDetailsViewTotalPaymentsTxt;
			set
			{
				if (string.Equals (_accountBudgetBillingDetailsViewTotalPaymentsTxt, value, StringComparison.Ordinal))
					return;

				_accountBudgetBillingDetailsViewTotalPaymentsTxt = value;
				NotifyPropertyChanged ();
			}
		}

		private string _accountBudgetBillingDetailsViewBalanceTxt;
		/// <summary>
		/// Balance
		/// <para>Localizable string</para>
		/// </summary>
		public string AccountBudgetBillingDetailsViewBalanceTxt
		{
			get => _accountBudgetBillingDetailsViewBalanceTxt;
			set
			{
				if (string.Equals (_accountBudgetBillingDetailsViewBalanceTxt, value, StringComparison.Ordinal))
					return;

				_accountBudgetBillingDetailsViewBalanceTxt = value;
				NotifyPropertyChanged ();
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AccountBudgetBillingDetailsViewModel"/> class.
		/// </summary>
		/// <param name="accountInfo">The account information.</param>
		/// <param name="contentConfigService">The content configuration service.</param>
		public AccountBudgetBillingDetailsViewModel(
			AccountInfoViewModel accountInfo,
			IContentConfigService contentConfigService)
			: base(contentConfigService.RefreshFailedMessage(), accountInfo)
		{
			_contentConfigService = contentConfigService;

			// The title is localized once here and is not part of LoadText, so it does not follow
			// a language change.
			Title = "accountBudgetBillingDetailsViewTitle".Localized();
			// Each command only turns its note on; nothing in this class sets these flags back to
			// false, so hiding a note is left to whatever binds the public setters.
			ShowTotalPaymentsInformationCommand = new Command(() => ShouldShowTotalPaymentsInformation = true);
			ShowTotalChargesInformationCommand = new Command(() => ShouldShowTotalChargesInformation = true);
			ShowBalanceInformationCommand = new Command(() => ShouldShowBalanceInformation = true);
			LoadText ();
			
			// LoadText runs again when the language changes, but AdjustmentMonth was formatted in
			// the culture active at the last refresh and keeps that language until the next
			// refresh.
			MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, "LanguageChanged", (sender) =>
			{  
				LoadText ();  
			});
		}

		/// <summary>
		/// Sets the five field labels from their localization keys. It runs once at construction
		/// and again on each language change message.
		/// </summary>
		private void LoadText()
		{
			AccountBudgetBillingDetailsViewAdjustmentMonthTxt = "accountBudgetBillingDetailsViewAdjustmentMonthTxt".Localized ();
			AccountBudgetBillingDetailsViewMonthlyAmountTxt = "accountBudgetBillingDetailsViewMonthlyAmountTxt".Localized ();
			AccountBudgetBillingDetailsViewTotalChargesTxt = "accountBudgetBillingDetailsViewTotalChargesTxt".Localized ();
			AccountBudgetBillingDetailsViewTotalPaymentsTxt = "accountBudgetBillingDetailsViewTotalPaymentsTxt".Localized ();
			AccountBudgetBillingDetailsViewBalanceTxt = "accountBudgetBillingDetailsViewBalanceTxt".Localized ();
		}

		/// <summary>
		/// Does its work synchronously and returns a completed task, so all figures are set on the
		/// thread that called the refresh.
		/// </summary>
		protected override Task RefreshViewModelFromAccountAsync(AccountNumber accountNumber, AccountResult account)
		{
			// When the account or its budget billing is null the refresh ends here and every
			// figure keeps its last value, so a previously loaded plan stays on screen rather than
			// being cleared.
			if (account?.BudgetBilling == null)
				return Task.CompletedTask;

			// The plan stores only a month number, so it is placed in a fixed year to format its
			// name in the current UI culture; the year and day never show. A value outside 1 to 12
			// makes the DateTime constructor throw, and the refresh fails without setting any
			// figure.
			AdjustmentMonth = new DateTime(2000, (int)account.BudgetBilling.Plan.AdjustmentMonth, 1).ToString("MMMM", CultureInfo.CurrentUICulture);
			MonthlyAmount = account.BudgetBilling.Plan.MonthlyAmount;
			TotalCharges = account.BudgetBilling.ChargesYTD;
			TotalPayments = account.BudgetBilling.PaymentsYTD;
			
			// The explanatory notes are the app's texts: the content's BudgetBillingPlansContent
			// explains only the monthly amount and the adjustment month.
			TotalChargesInformation = "accountBudgetBillingDetailsViewTotalChargesInformation".Localized ();
			TotalPaymentsInformation = "accountBudgetBillingDetailsViewTotalPaymentsInformation".Localized ();
			BalanceInformation = "accountBudgetBillingDetailsViewBalanceInformation".Localized ();
			
			return Task.CompletedTask;
		}
	}
}
