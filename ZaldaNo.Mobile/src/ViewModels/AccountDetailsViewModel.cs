/*
 * Shows the details of one account on a screen: service start date, next meter read date, account
 * type, electric and gas suppliers, Good Neighbor Fund contributions, CDG enrollment and
 * contracts, together with the localized captions that label them. Account values arrive only
 * through RefreshViewModelFromAccountAsync, which copies fields from an AccountResult into
 * bindable properties through SetValue. Captions are filled by LoadText, first in the constructor
 * and again each time a LanguageSelectionViewModel publishes "LanguageChanged" on MessagingCenter.
 * Three expansion flags hold the open or closed state of screen sections. A refresh does not touch
 * them, so they keep their state across refreshes.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Common;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.FeatureService;
using ZaldaNo.Mobile.ViewModels.Common;
using Xamarin.Forms;
using ZaldaNo.Mobile.Services.ContentConfigService;

namespace ZaldaNo.Mobile.ViewModels
{
  /// <summary>
  /// The base class receives the refresh-failure text from the content config service and the
  /// account info. This class supplies the per-account mapping by overriding
  /// RefreshViewModelFromAccountAsync.
  /// </summary>
  public class AccountDetailsViewModel : BaseControllerRefreshableAccountViewModel
  {
    /// <summary>
    /// Holds default(DateTime) until the first refresh with a non-null account sets it. The private
    /// setter means only that refresh can change it.
    /// </summary>
    DateTime serviceSince;
    public DateTime ServiceSince
    {
      get => serviceSince;
      private set => SetValue(ref serviceSince, value);
    }

    /// <summary>
    /// Nullable, so a view can tell "no date given" apart from a real date.
    /// </summary>
    DateTime? nextMeterReadDate;
    public DateTime? NextMeterReadDate
    {
      get => nextMeterReadDate;
      private set => SetValue(ref nextMeterReadDate, value);
    }

    /// <summary>
    /// Holds a display string, not a code. It is the localized residential or non-residential label
    /// picked during refresh.
    /// </summary>
    string accountType;
    public string AccountType
    {
      get => accountType;
      private set => SetValue(ref accountType, value);
    }

    /// <summary>
    /// Holds the localized enrolled or not-enrolled label chosen from IsCDG during refresh.
    /// </summary>
    string cdgStatus;
    public string CDGStatus
    {
      get => cdgStatus;
      private set => SetValue(ref cdgStatus, value);
    }

    /// <summary>
    /// The expansion flags start false, so every section is collapsed at first. Their setters are
    /// public so the view can toggle them, and SetValue notifies bindings of each change.
    /// </summary>
    bool isRateSupplyExpanded = false;
    public bool IsRateSupplyExpanded
    {
      get { return isRateSupplyExpanded; }
      set => SetValue(ref isRateSupplyExpanded, value);
    }

    bool isGoodNeighborExpanded = false;
    public bool IsGoodNeighborExpanded
    {
      get { return isGoodNeighborExpanded; }
      set => SetValue(ref isGoodNeighborExpanded, value);
    }

    bool isMeterInfoExpanded = false;
    public bool IsMeterInfoExpanded
    {
      get { return isMeterInfoExpanded; }
      set => SetValue(ref isMeterInfoExpanded, value);
    }

    /// <summary>
    /// Refresh fills this with the account's electric supplier name, or with the localized company
    /// name when that name is blank.
    /// </summary>
    string electricEnergySupplier;
    public string ElectricEnergySupplier
    {
      get => electricEnergySupplier;
      private set => SetValue(ref electricEnergySupplier, value);
    }

    string gasEnergySupplier;
    public string GasEnergySupplier
    {
      get => gasEnergySupplier;
      private set => SetValue(ref gasEnergySupplier, value);
    }

    /// <summary>
    /// The last-payment contribution is copied from GoodNeighborFund as a decimal, with no rounding
    /// or formatting here.
    /// </summary>
    decimal gnfContribution;
    public decimal GNFContribution
    {
      get => gnfContribution;
      private set => SetValue(ref gnfContribution, value);
    }

    /// <summary>
    /// Keeps the whole AccountResult from the latest refresh, so bindings can reach fields that
    /// have no property of their own. It is replaced only when a refresh receives a non-null
    /// account.
    /// </summary>
    AccountResult accountDetails;
    public AccountResult AccountDetails
    {
      get => accountDetails;
      private set => SetValue(ref accountDetails, value);
    }

    decimal gNFYTDContribution;
    public decimal GNFYTDContribution
    {
      get => gNFYTDContribution;
      private set => SetValue(ref gNFYTDContribution, value);
    }

    /// <summary>
    /// Refresh replaces this collection rather than changing its items.
    /// </summary>
    ObservableCollection<AccountContract> contracts;
    public ObservableCollection<AccountContract> Contracts
    {
      get => contracts;
      set => SetValue(ref contracts, value);
    }

    bool isSAPEnabled;
    public bool IsSAPEnabled
    {
      get => isSAPEnabled;
      set => SetValue(ref isSAPEnabled, value);
    }

    readonly IFeatureService _featureService;

    /// <summary>
    /// Title is set before LoadText, so every caption already has text before the subscription is
    /// made. The subscription passes this instance as the subscriber, and its handler only reruns
    /// LoadText.
    /// </summary>
    public AccountDetailsViewModel(AccountInfoViewModel accountInfo, IFeatureService featureService, IContentConfigService contentConfigService) : base(contentConfigService.RefreshFailedMessage(), accountInfo)
    {
      this._featureService = featureService;
      // Title is localized only here, because the LanguageChanged handler calls LoadText, which
      // does not set Title. After a language switch the title stays in the language that was
      // current at construction.
      Title = "accountDetailsViewTitle".Localized();
      LoadText();
      MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, "LanguageChanged", (sender) => LoadText());
    }

    string accountDetailsViewTitle;
    public string AccountDetailsViewTitle
    {
      get => accountDetailsViewTitle;
      set => SetValue(ref accountDetailsViewTitle, value);
    }

    /// <summary>
    /// Each caption property below holds the localized text for a key that matches its own name in
    /// camelCase, and LoadText assigns them. The public setters go through SetValue, so bound
    /// labels update when LoadText runs again after a language change.
    /// </summary>
    string accountDetailsViewAccountNumberTxt;
    public string AccountDetailsViewAccountNumberTxt
    {
      get => accountDetailsViewAccountNumberTxt;
      set => SetValue(ref accountDetailsViewAccountNumberTxt, value);
    }

    string accountDetailsViewServiceSinceTxt;
    public string AccountDetailsViewServiceSinceTxt
    {
      get => accountDetailsViewServiceSinceTxt;
      set => SetValue(ref accountDetailsViewServiceSinceTxt, value);
    }

    string accountDetailsViewNextMeterReadTxt;
    public string AccountDetailsViewNextMeterReadTxt
    {
      get => accountDetailsViewNextMeterReadTxt;
      set => SetValue(ref accountDetailsViewNextMeterReadTxt, value);
    }

    string accountDetailsViewMeterNumberTxt;
    public string AccountDetailsViewMeterNumberTxt
    {
      get => accountDetailsViewMeterNumberTxt;
      set => SetValue(ref accountDetailsViewMeterNumberTxt, value);
    }

    string accountDetailsViewAverageDemandTxt;
    public string AccountDetailsViewAverageDemandTxt
    {
      get => accountDetailsViewAverageDemandTxt;
      set => SetValue(ref accountDetailsViewAverageDemandTxt, value);
    }

    string accountDetailsViewElectricEnergySupplierTxt;
    public string AccountDetailsViewElectricEnergySupplierTxt
    {
      get => accountDetailsViewElectricEnergySupplierTxt;
      set => SetValue(ref accountDetailsViewElectricEnergySupplierTxt, value);
    }

    string accountDetailsViewGasEnergySupplierTxt;
    public string AccountDetailsViewGasEnergySupplierTxt
    {
      get => accountDetailsViewGasEnergySupplierTxt;
      set => SetValue(ref accountDetailsViewGasEnergySupplierTxt, value);
    }

    string accountDetailsViewGoodNeighborFundTxt;
    public string AccountDetailsViewGoodNeighborFundTxt
    {
      get => accountDetailsViewGoodNeighborFundTxt;
      set => SetValue(ref accountDetailsViewGoodNeighborFundTxt, value);
    }

    string accountDetailsViewLastPaymentContributionTxt;
    public string AccountDetailsViewLastPaymentContributionTxt
    {
      get => accountDetailsViewLastPaymentContributionTxt;
      set => SetValue(ref accountDetailsViewLastPaymentContributionTxt, value);
    }

    string accountDetailsViewYTDContributionsTxt;
    public string AccountDetailsViewYTDContributionsTxt
    {
      get => accountDetailsViewYTDContributionsTxt;
      set => SetValue(ref accountDetailsViewYTDContributionsTxt, value);
    }

    string accountDetailsViewHeatingTxt;
    public string AccountDetailsViewHeatingTxt
    {
      get => accountDetailsViewHeatingTxt;
      set => SetValue(ref accountDetailsViewHeatingTxt, value);
    }

    string accountDetailsViewNonHeatingTxt;
    public string AccountDetailsViewNonHeatingTxt
    {
      get => accountDetailsViewNonHeatingTxt;
      set => SetValue(ref accountDetailsViewNonHeatingTxt, value);
    }

    string accountDetailsViewEnergySupplierTxt;
    public string AccountDetailsViewEnergySupplierTxt
    {
      get => accountDetailsViewEnergySupplierTxt;
      set => SetValue(ref accountDetailsViewEnergySupplierTxt, value);
    }

    string accountDetailsViewCDGStatusTxt;
    public string AccountDetailsViewCDGStatusTxt
    {
      get => accountDetailsViewCDGStatusTxt;
      set => SetValue(ref accountDetailsViewCDGStatusTxt, value);
    }

    string accountDetailsViewCDGStartDateTxt;
    public string AccountDetailsViewCDGStartDateTxt
    {
      get => accountDetailsViewCDGStartDateTxt;
      set => SetValue(ref accountDetailsViewCDGStartDateTxt, value);
    }

    string accountDetailsViewCDGEndDateTxt;
    public string AccountDetailsViewCDGEndDateTxt
    {
      get => accountDetailsViewCDGEndDateTxt;
      set => SetValue(ref accountDetailsViewCDGEndDateTxt, value);
    }

    string accountDetailsViewMeterInfoTxt;
    public string AccountDetailsViewMeterInfoTxt
    {
      get => accountDetailsViewMeterInfoTxt;
      set => SetValue(ref accountDetailsViewMeterInfoTxt, value);
    }

    /// <summary>
    /// A separate caption with its own key, distinct from AccountDetailsViewNextMeterReadTxt. Each
    /// of the two is loaded on its own.
    /// </summary>
    string accountDetailsViewNextMetetReadTxt;
    public string AccountDetailsViewNextMetetReadTxt
    {
      get => accountDetailsViewNextMetetReadTxt;
      set => SetValue(ref accountDetailsViewNextMetetReadTxt, value);
    }

    string accountDetailsViewHavntEnrollTxt;
    public string AccountDetailsViewHavntEnrollTxt
    {
      get => accountDetailsViewHavntEnrollTxt;
      set => SetValue(ref accountDetailsViewHavntEnrollTxt, value);
    }

    /// <summary>
    /// The numbered captions such as MeterNumber1, ServiceSince1, AverageDemand1 and
    /// GoodNeighborFund1 use their own keys. They are not copies of the unnumbered captions and may
    /// carry different text.
    /// </summary>
    string accountDetailsViewMeterNumber1Txt;
    public string AccountDetailsViewMeterNumber1Txt
    {
      get => accountDetailsViewMeterNumber1Txt;
      set => SetValue(ref accountDetailsViewMeterNumber1Txt, value);
    }

    string accountDetailsViewServiceSince1Txt;
    public string AccountDetailsViewServiceSince1Txt
    {
      get => accountDetailsViewServiceSince1Txt;
      set => SetValue(ref accountDetailsViewServiceSince1Txt, value);
    }

    string accountDetailsViewAverageDemand1Txt;
    public string AccountDetailsViewAverageDemand1Txt
    {
      get => accountDetailsViewAverageDemand1Txt;
      set => SetValue(ref accountDetailsViewAverageDemand1Txt, value);
    }

    string accountDetailsViewERTOptoutTxt;
    public string AccountDetailsViewERTOptoutTxt
    {
      get => accountDetailsViewERTOptoutTxt;
      set => SetValue(ref accountDetailsViewERTOptoutTxt, value);
    }

    string accountDetailsViewGoodNeighborFund1Txt;
    public string AccountDetailsViewGoodNeighborFund1Txt
    {
      get => accountDetailsViewGoodNeighborFund1Txt;
      set => SetValue(ref accountDetailsViewGoodNeighborFund1Txt, value);
    }

    string accountDetailsViewGoodNeighborFundLastPaymentTxt;
    public string AccountDetailsViewGoodNeighborFundLastPaymentTxt
    {
      get => accountDetailsViewGoodNeighborFundLastPaymentTxt;
      set => SetValue(ref accountDetailsViewGoodNeighborFundLastPaymentTxt, value);
    }

    string accountDetailsViewGoodNeighborFundYTDTxt;
    public string AccountDetailsViewGoodNeighborFundYTDTxt
    {
      get => accountDetailsViewGoodNeighborFundYTDTxt;
      set => SetValue(ref accountDetailsViewGoodNeighborFundYTDTxt, value);
    }

    string accountDetailsViewRatesAndSupplyTxt;
    public string AccountDetailsViewRatesAndSupplyTxt
    {
      get => accountDetailsViewRatesAndSupplyTxt;
      set => SetValue(ref accountDetailsViewRatesAndSupplyTxt, value);
    }

    string accountDetailsViewMeterPODIDTxt;
    public string AccountDetailsViewMeterPODIDTxt
    {
      get => accountDetailsViewMeterPODIDTxt;
      set => SetValue(ref accountDetailsViewMeterPODIDTxt, value);
    }

    string accountDetailsViewElectricText;
    public string AccountDetailsViewElectricText
    {
      get => accountDetailsViewElectricText;
      set => SetValue(ref accountDetailsViewElectricText, value);
    }

    string accountDetailsViewGasText;
    public string AccountDetailsViewGasText
    {
      get => accountDetailsViewGasText;
      set => SetValue(ref accountDetailsViewGasText, value);
    }

    /// <summary>
    /// GasText and ElectricText get the same localized strings as AccountDetailsViewGasText and
    /// AccountDetailsViewElectricText, so each text reaches bindings through two properties.
    /// </summary>
    string gasText;
    public string GasText
    {
      get => gasText;
      set => SetValue(ref gasText, value);
    }

    string electricText;
    public string ElectricText
    {
      get => electricText;
      set => SetValue(ref electricText, value);
    }

    /// <summary>
    /// Assigns each caption by calling Localized on the key of the same name. Values derived from
    /// the account, such as AccountType, CDGStatus and the supplier fallback, are not touched, so
    /// they are not relocalized here. It runs once from the constructor and again on each
    /// LanguageChanged message, and it sets the same values each time for a given language.
    /// </summary>
    private void LoadText()
    {
      AccountDetailsViewAccountNumberTxt = "accountDetailsViewAccountNumberTxt".Localized();
      AccountDetailsViewServiceSinceTxt = "accountDetailsViewServiceSinceTxt".Localized();
      AccountDetailsViewNextMeterReadTxt = "accountDetailsViewNextMeterReadTxt".Localized();
      AccountDetailsViewMeterNumberTxt = "accountDetailsViewMeterNumberTxt".Localized();
      AccountDetailsViewAverageDemandTxt = "accountDetailsViewAverageDemandTxt".Localized();
      AccountDetailsViewElectricEnergySupplierTxt = "accountDetailsViewElectricEnergySupplierTxt".Localized();
      AccountDetailsViewGasEnergySupplierTxt = "accountDetailsViewGasEnergySupplierTxt".Localized();
      AccountDetailsViewGoodNeighborFundTxt = "accountDetailsViewGoodNeighborFundTxt".Localized();
      AccountDetailsViewLastPaymentContributionTxt = "accountDetailsViewLastPaymentContributionTxt".Localized();
      AccountDetailsViewYTDContributionsTxt = "accountDetailsViewYTDContributionsTxt".Localized();
      AccountDetailsViewHeatingTxt = "accountDetailsViewHeatingTxt".Localized();
      AccountDetailsViewNonHeatingTxt = "accountDetailsViewNonHeatingTxt".Localized();
      AccountDetailsViewEnergySupplierTxt = "accountDetailsViewEnergySupplierTxt".Localized();
      AccountDetailsViewCDGStatusTxt = "accountDetailsViewCDGStatusTxt".Localized();
      AccountDetailsViewCDGStartDateTxt = "accountDetailsViewCDGStartDateTxt".Localized();
      AccountDetailsViewCDGEndDateTxt = "accountDetailsViewCDGEndDateTxt".Localized();
      AccountDetailsViewMeterInfoTxt = "accountDetailsViewMeterInfoTxt".Localized();
      AccountDetailsViewNextMetetReadTxt = "accountDetailsViewNextMetetReadTxt".Localized();
      AccountDetailsViewHavntEnrollTxt = "accountDetailsViewHavntEnrollTxt".Localized();
      AccountDetailsViewMeterNumber1Txt = "accountDetailsViewMeterNumber1Txt".Localized();
      AccountDetailsViewServiceSince1Txt = "accountDetailsViewServiceSince1Txt".Localized();
      AccountDetailsViewAverageDemand1Txt = "accountDetailsViewAverageDemand1Txt".Localized();
      AccountDetailsViewERTOptoutTxt = "accountDetailsViewERTOptoutTxt".Localized();
      AccountDetailsViewGoodNeighborFund1Txt = "accountDetailsViewGoodNeighborFund1Txt".Localized();
      AccountDetailsViewGoodNeighborFundLastPaymentTxt = "accountDetailsViewGoodNeighborFundLastPaymentTxt".Localized();
      AccountDetailsViewGoodNeighborFundYTDTxt = "accountDetailsViewGoodNeighborFundYTDTxt".Localized();
      AccountDetailsViewRatesAndSupplyTxt = "accountDetailsViewRatesAndSupplyTxt".Localized();
      AccountDetailsViewMeterPODIDTxt = "accountDetailsViewMeterPODIDTxt".Localized();
      AccountDetailsViewElectricText = "accountDetailsViewElectricText".Localized();
      AccountDetailsViewGasText = "accountDetailsViewGasText".Localized();
      // These two keys are also read in the lines just above, so a missing translation would show
      // up in both properties of each pair.
      GasText = "accountDetailsViewGasText".Localized();
      ElectricText = "accountDetailsViewElectricText".Localized();
    }

    /// <summary>
    /// Does all its work synchronously and returns a completed task. It neither awaits anything nor
    /// catches anything, so an exception thrown while mapping leaves the properties set before that
    /// point in place.
    /// </summary>
    protected override Task RefreshViewModelFromAccountAsync(AccountNumber accountNumber, AccountResult account)
    {
      // With a null account, every property keeps the value from the previous refresh, or its
      // default if no refresh has set one yet.
      if (account == null)
        return Task.CompletedTask;

      // The full result is stored first, before any derived property, so a handler that reacts to
      // a later property change can already read the new AccountDetails.
      AccountDetails = account;

      // The date is copied directly, and the text shown to the user depends on how the view
      // formats it.
      ServiceSince = account.ServiceSince;
      // NextMeterReadDate takes the account's date, so an account without a date clears it.
      NextMeterReadDate = account.NextMeterReadDate;
      // A null IsResidential counts as non-residential. The label is localized here rather than
      // in LoadText, so it stays in the old language after a language switch until the next
      // refresh.
      AccountType = account.IsResidential.GetValueOrDefault(false) ? "accountDetailsViewResidentialText".Localized() : "accountDetailsViewNonResidentialText".Localized();
      // Both supplier lines read account.Supplier directly. A blank, empty or whitespace-only
      // name, such as "  ", falls back to the localized company name, and any other name is shown
      // exactly as sent. That fallback is localized at refresh time, so it follows the same
      // language rule as AccountType.
      ElectricEnergySupplier = string.IsNullOrWhiteSpace(account.Supplier.Electric) ? "accountDetailsViewCompanyName".Localized() : account.Supplier.Electric;
      GasEnergySupplier = string.IsNullOrWhiteSpace(account.Supplier.Gas) ? "accountDetailsViewCompanyName".Localized() : account.Supplier.Gas;
      // Both fund values are copied as they are. For example, a last payment of 2.50 and a
      // year-to-date total of 30.00 appear as 2.50 and 30.00 until the view formats them.
      GNFContribution = account.GoodNeighborFund.LastPaymentContribution;
      GNFYTDContribution = account.GoodNeighborFund.YTDContribution;

      // A null IsCDG counts as not enrolled, the same as false. Only an explicit true gives the
      // enrolled label.
      CDGStatus = account.IsCDG.GetValueOrDefault(false) == true ? "accountDetailsViewEnrolledText".Localized() : "accountDetailsViewNotEnrolledText".Localized();
      // Contracts is replaced on every refresh, so an account with no contracts gets an empty
      // collection. A new ObservableCollection is built each time, so the binding sees a property
      // change rather than item changes.
      Contracts = new ObservableCollection<AccountContract>(account.Contracts);

      // Returning a finished task lets callers await this override the same way they would await
      // an asynchronous one.
      return Task.CompletedTask;
    }
  }
}
