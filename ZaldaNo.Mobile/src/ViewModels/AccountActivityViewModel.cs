/*
 * Backs the account activity screen. On refresh it loads the account's transactions into row view
 * models, keeps an unfiltered copy and then shows or hides rows in the bound collection according
 * to the radio flags and the search text. Changing the All, Bills, Payments or Financing flag
 * refilters at once. Typing in the search box restarts a one-second timer, so the filter runs only
 * after typing pauses. The filter edits the bound collection in place, inserting rows in
 * descending date order and removing hidden ones rather than replacing it. Labels reload whenever
 * a language change message arrives, and only one row can be expanded at a time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ZaldaNo.Api;
using ZaldaNo.Api.Models.Accounts.Activity;
using ZaldaNo.Common;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.AccountApiService;
using ZaldaNo.Mobile.Services.AlertService;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Mobile.ViewModels.Common;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.Timers;

namespace ZaldaNo.Mobile.ViewModels
{
    public class AccountActivityViewModel : BaseControllerRefreshableAccountViewModel
    {
        public Command OnViewBillCommand { get; }
        public Command OnKubraPaymentCommand { get; }

        /// <summary>
        /// Starts true, so the ShowAll = true assignment at the end of a refresh runs no filter
        /// pass when the flag is already set.
        /// </summary>
        private bool _showAll = true;

        public bool ShowAll
        {
            get => _showAll;
            set
            {
                if (_showAll == value)
                {
                    return;
                }

                _showAll = value;
                // When ShowAll is true the filter ignores every other flag. Turning it off while
                // the other flags are all false hides every real row until another flag is set.
                OnShowAllChanged();
                NotifyPropertyChanged(nameof(ShowAll));
            }
        }

        private bool _showBills;

        public bool ShowBills
        {
            get => _showBills;
            set
            {
                if (_showBills == value)
                {
                    return;
                }
                _showBills = value;
                OnShowBillsChanged();
                NotifyPropertyChanged(nameof(ShowBills));
            }
        }

        private bool _showPayments;

        public bool ShowPayments
        {
            get => _showPayments;
            set
            {
                if (_showPayments == value)
                {
                    return;
                }
                _showPayments = value;
                OnShowPaymentsChanged();
                NotifyPropertyChanged(nameof(ShowPayments));
            }
        }

        private bool _showFinancing;

        public bool ShowFinancing
        {
            get => _showFinancing;
            set
            {
                if (_showFinancing == value)
                {
                    return;
                }
                _showFinancing = value;
                OnShowFinancingChanged();
                NotifyPropertyChanged(nameof(ShowFinancing));
            }
        }

        private bool _showOnBillFinancing;

        public bool ShowOnBillFinancing
        {
            get => _showOnBillFinancing;
            set
            {
                if (_showOnBillFinancing == value)
                {
                    return;
                }
                _showOnBillFinancing = value;
                // Only notifies and does not refilter. This flag decides whether the financing
                // option is offered, not which rows show.
                NotifyPropertyChanged(nameof(ShowOnBillFinancing));
            }
        }

        private string _queryText;

        public string QueryText
        {
            get => _queryText;
            set
            {
                if (string.Equals(_queryText, value, StringComparison.Ordinal))
                {
                    return;
                }
                _queryText = value;
                // Does not filter directly. It restarts the debounce timer, so the filter runs one
                // second after the last change.
                OnQueryTextChanged();
                NotifyPropertyChanged(nameof(QueryText));
            }
        }

        /// <summary>
        /// The collection the view binds to. After a refresh it holds the visible rows plus one
        /// trailing blank row. It is null when there is no data, and FilterTransactionList inserts
        /// into and removes from it in place.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<TransactionViewModel> _transactions;

        public System.Collections.ObjectModel.ObservableCollection<TransactionViewModel> Transactions
        {
            get => _transactions;
            set
            {
                if (Equals(Transactions, value))
                {
                    return;
                }
                _transactions = value;
                NotifyPropertyChanged(nameof(Transactions));
            }
        }

        private bool _hasNoTransactions;

        /// <summary>
        /// Set only by a refresh: true when Transactions ended up null, either because the account
        /// had no transactions or because loading failed.
        /// </summary>
        public bool HasNoTransactions
        {
            get => _hasNoTransactions;
            private set
            {
                if (_hasNoTransactions == value)
                {
                    return;
                }
                _hasNoTransactions = value;
                NotifyPropertyChanged(nameof(HasNoTransactions));
            }
        }

        /// <summary>
        /// This and the following string properties are display labels filled by LoadText from
        /// localization keys. Each notifies only when its text actually changes.
        /// </summary>
        private string _accountActivityViewRadioAll;

        public string AccountActivityViewRadioAll
        {
            get => _accountActivityViewRadioAll;

            set
            {
                if (string.Equals(_accountActivityViewRadioAll, value, StringComparison.Ordinal))
                {
                    return;
                }
                _accountActivityViewRadioAll = value;
                NotifyPropertyChanged(nameof(AccountActivityViewRadioAll));
            }
        }

        private string _accountActivityViewRadioBills;

        public string AccountActivityViewRadioBills
        {
            get => _accountActivityViewRadioBills;

            set
            {
                if (string.Equals(_accountActivityViewRadioBills, value, StringComparison.Ordinal))
                {
                    return;
                }
                _accountActivityViewRadioBills = value;
                NotifyPropertyChanged(nameof(AccountActivityViewRadioBills));
            }
        }

        private string _accountActivityViewRadioPayments;

        public string AccountActivityViewRadioPayments
        {
            get => _accountActivityViewRadioPayments;

            set
            {
                if (string.Equals(_accountActivityViewRadioPayments, value, StringComparison.Ordinal))
                {
                    return;
                }
                _accountActivityViewRadioPayments = value;
                NotifyPropertyChanged(nameof(AccountActivityViewRadioPayments));
            }
        }

        private string _accountActivityViewRadioOnBillFinancing;

        public string AccountActivityViewRadioOnBillFinancing
        {
            get => _accountActivityViewRadioOnBillFinancing;

            set
            {
                if (string.Equals(_accountActivityViewRadioOnBillFinancing, value, StringComparison.Ordinal))
                {
                    return;
                }
                _accountActivityViewRadioOnBillFinancing = value;
                NotifyPropertyChanged(nameof(AccountActivityViewRadioOnBillFinancing));
            }
        }

        private string _accountActivityViewSearch;

        public string AccountActivityViewSearch
        {

            get => _accountActivityViewSearch;

            set
            {
                if (string.Equals(_accountActivityViewSearch, value, StringComparison.Ordinal))
                {
                    return;
                }
                _accountActivityViewSearch = value;
                NotifyPropertyChanged(nameof(AccountActivityViewSearch));
            }
        }

        private string _accountActivityViewNoActivityText;

        public string AccountActivityViewNoActivityText
        {
            get => _accountActivityViewNoActivityText;

            set
            {
                if (string.Equals(_accountActivityViewNoActivityText, value, StringComparison.Ordinal))
                {
                    return;
                }
                _accountActivityViewNoActivityText = value;
                NotifyPropertyChanged(nameof(AccountActivityViewNoActivityText));
            }
        }

        private string _accountViewTypeTxt;

        public string AccountViewTypeTxt
        {

            get => _accountViewTypeTxt;

            set
            {
                if (string.Equals(_accountViewTypeTxt, value, StringComparison.Ordinal))
                {
                    return;
                }
                _accountViewTypeTxt = value;
                NotifyPropertyChanged(nameof(AccountViewTypeTxt));
            }
        }

        private string _accountViewDetailsTxt;

        public string AccountViewDetailsTxt
        {

            get => _accountViewDetailsTxt;

            set
            {
                if (string.Equals(_accountViewDetailsTxt, value, StringComparison.Ordinal))
                {
                    return;
                }
                _accountViewDetailsTxt = value;
                NotifyPropertyChanged(nameof(AccountViewDetailsTxt));
            }
        }

        private string _accountViewStatusTxt;

        public string AccountViewStatusTxt
        {

            get => _accountViewStatusTxt;

            set
            {
                if (string.Equals(_accountViewStatusTxt, value, StringComparison.Ordinal))
                {
                    return;
                }
                _accountViewStatusTxt = value;
                NotifyPropertyChanged(nameof(AccountViewStatusTxt));
            }
        }

        private string _accountViewAmountTxt;

        public string AccountViewAmountTxt
        {

            get => _accountViewAmountTxt;

            set
            {
                if (string.Equals(_accountViewAmountTxt, value, StringComparison.Ordinal))
                {
                    return;
                }
                _accountViewAmountTxt = value;
                NotifyPropertyChanged(nameof(AccountViewAmountTxt));
            }
        }

        /// <summary>
        /// A snapshot of every row from the last refresh, including the blank row. The filter
        /// iterates this list so that removing rows from Transactions does not disturb the loop. It
        /// is null when there is no data.
        /// </summary>
        private List<TransactionViewModel> FullTransactionList;
        private readonly IAccountApiService _accountApiService;
        private readonly INavigationService _navigationService;
        private readonly IAlertService _alertService;
        /// <summary>
        /// A 1000 ms debounce timer for the search text. Its Elapsed handler runs on a pool thread.
        /// </summary>
        private readonly Timer _timer;
        /// <summary>
        /// The row last expanded by ToggleTransactionDetails. It is cleared on refresh because the
        /// previous rows are discarded.
        /// </summary>
        private TransactionViewModel OldTransaction;
 

        public AccountActivityViewModel(AccountInfoViewModel accountInfo, IAccountApiService accountApiService,
                                        INavigationService navigationService, IAlertService alertService, IContentConfigService contentConfigService)
            : base(contentConfigService.RefreshFailedMessage(),accountInfo)
        {
            _accountApiService = accountApiService;
            _navigationService = navigationService;
            _alertService = alertService;
            BusyStatus = BusyStatusEnum.Initializing;
            Title = "accountActivityViewTitle".Localized();
            // The command parameter is unboxed to DateTime, so it must be a boxed DateTime. A null
            // or a different type throws inside the command handler.
            OnViewBillCommand = new Command(async billDate => await OnViewBillCommandAsync((DateTime)billDate));
            // A null parameter passes the cast but fails when the handler reads item.Model.
            OnKubraPaymentCommand = new Command(async item => await OnKubraPaymentCommandAsync((TransactionViewModel)item));
            _timer = new Timer(1000);
            _timer.Elapsed += TimerElapsed;
            LoadText();
            // Keyed on this instance. Each "LanguageChanged" message sent by a
            // LanguageSelectionViewModel reloads every label in the new language.
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, "LanguageChanged", (LanguageSelectionViewModel sender) =>
            {
                LoadText();
            });
        }

        //Load the text
        private void LoadText()
        {
            // Runs once from the constructor and again on each language change. Setters skip
            // notification when the localized text is unchanged.
            AccountActivityViewRadioAll = "accountActivityViewRadioAll".Localized();
            AccountActivityViewRadioBills = "accountActivityViewRadioBills".Localized();
            AccountActivityViewRadioPayments = "accountActivityViewRadioPayments".Localized();
            AccountActivityViewRadioOnBillFinancing = "accountActivityViewRadioOnBillFinancing".Localized();
            AccountActivityViewSearch = "accountActivityViewSearch".Localized();
            AccountActivityViewNoActivityText = "accountActivityViewNoActivityText".Localized();
            AccountViewTypeTxt = "accountViewTypeTxt".Localized();
            AccountViewDetailsTxt = "accountViewDetailsTxt".Localized();
            AccountViewStatusTxt = "accountViewStatusTxt".Localized();
            AccountViewAmountTxt = "accountViewAmountTxt".Localized();
        }

        /// <summary>
        /// Stopping the timer makes it fire once per pause instead of every second. The Elapsed
        /// handler runs on a pool thread, so the filter, which edits the bound list, is handed to
        /// the UI thread.
        /// </summary>
        private void TimerElapsed(object sender, EventArgs e)
        {
            _timer.Stop();
            Device.BeginInvokeOnMainThread(FilterTransactionList);
        }

        //Search Text Changed
        private void OnQueryTextChanged()
        {
            // Stop followed by Start resets the countdown. For example, typing "ab" at 0 s and
            // "abc" at 0.6 s gives one filter pass at about 1.6 s, using "abc".
            _timer.Stop();
            _timer.Start();
        }

        //Radio button All 
        private void OnShowAllChanged()
        {
            FilterTransactionList();
        }

        //Radio button Bills 
        private void OnShowBillsChanged()
        {
            FilterTransactionList();
        }

        //Radio button Payment 
        private void OnShowPaymentsChanged()
        {
            FilterTransactionList();
        }

        //Radio button OnBillFinancing
        private void OnShowFinancingChanged()
        {
            FilterTransactionList();
        }

        //View Bill Page
        public Task OnViewBillCommandAsync(DateTime billDate)
        {
            // Opens the bill page for the current account and the bill date carried by the tapped
            // row.
            return _navigationService.PushAccountBillPageAsync(AccountInfo.AccountNumber, billDate);
        }

        //Kubra Payment Page
        public Task OnKubraPaymentCommandAsync(TransactionViewModel item)
        {
            // Opens the payment page with the tapped row's own date and amount.
            return _navigationService.PushAccountPaymentPageAsync(item.Model.Date, item.Model.Amount);
        }

        protected override async Task RefreshViewModelFromAccountAsync(AccountNumber accountNumber, ZaldaNo.Api.Models.Accounts.AccountResult account)
        {
            // These setters refilter only on an actual change. Any pass they trigger works on the
            // previous refresh's rows, which the next lines discard. Setting QueryText to "" also
            // restarts the timer when the old text differed.
            ShowBills = ShowPayments = ShowFinancing = ShowOnBillFinancing = false;
            QueryText = "";
            Transactions = null;
            try
            {
                // ConfigureAwait(true) resumes on the UI context, because the steps that follow
                // set bound properties and build the bound collection.
                var transactions = await _accountApiService.ListAccountTransactionsAsync(account.Number).ConfigureAwait(true);
                // A null result or an empty list leaves Transactions null, which later makes
                // HasNoTransactions true and FullTransactionList null.
                if (transactions == null || transactions.Transactions.IsEmpty)
                {
                    Transactions = null;
                }
                else
                {
                    ObservableCollection<TransactionViewModel> data = new ObservableCollection<TransactionViewModel>();
                    foreach (ZaldaNo.Api.Models.Accounts.Activity.Transaction transaction in transactions.Transactions)
                    {
                        bool showBill = false;
                        // Each row's option flags come from its Action. KubraPayment enables the
                        // payment option and ViewBill enables the bill option. A row never gets
                        // both, since it has a single Action.
                        bool showPayment = transaction.Action == TransactionActionEnum.KubraPayment;
                        if (transaction.Action == TransactionActionEnum.ViewBill)
                        {
                            showBill = true;
                        }

                        data.Add(new TransactionViewModel(transaction, showBill, showPayment));
                    }

                    //Final row for blank display - Work Around
                    TransactionViewModel blankRow = new TransactionViewModel(
                        new ZaldaNo.Api.Models.Accounts.Activity.Transaction(
                            DateTime.MinValue, 0, 0,
                            ZaldaNo.Api.Models.Accounts.Activity.TransactionTypeEnum.Fee,
                            ZaldaNo.Api.Models.Accounts.Activity.TransactionStatusEnum.None,
                            "", ZaldaNo.Api.Models.Accounts.Activity.TransactionActionEnum.None, false
                        ), false, false);

                    // The blank row is dated DateTime.MinValue, so the filter skips it and it
                    // stays last. Real rows are always inserted ahead of it, because no date is
                    // earlier than MinValue.
                    blankRow.ShowTransaction = false;

                    data.Add(blankRow);

                    // Update Transactions
                    Transactions = data;

                    // Forgets the previously expanded row, which belonged to the discarded list.
                    OldTransaction = null;
                }
            }
            catch (Exception ex)
            {
                // The error is reported and an alert is shown. Transactions is still null from the
                // reset above, so the screen falls into the no-transactions state.
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                await _alertService.DisplayAlertAsync("accountViewErrorTitle".Localized(),
                    "accountViewErrorMsg".Localized(), "accountViewErrorOK".Localized());
            }
            HasNoTransactions = Transactions == null; //indicator for no transactions
            // A separate list, so later removals from Transactions leave this full set intact for
            // the next filter pass.
            FullTransactionList = Transactions == null
                ? null
                : new List<TransactionViewModel>(Transactions);
            // Restores the All selection after the other radio flags were cleared above.
            ShowAll = true;
            if (FullTransactionList != null)
            {
                foreach (var transaction in FullTransactionList)
                {
                    // The financing option is offered only when a real row has the OBF (on-bill
                    // financing) action. It becomes true at the first such row and is never reset inside the
                    // loop.
                    if (transaction.Model.Date != DateTime.MinValue)
                    {                        
                        if (transaction.Model.Action == TransactionActionEnum.OBF)
                        {
                            ShowOnBillFinancing = true;
                        }
                    }
                }
            }
            else
            {
                // No data
                ShowOnBillFinancing = false;
            }
        }

        /// <summary>
        /// Keeps at most one row expanded. Tapping the expanded row toggles it and its symbol
        /// between "-" and "+". Tapping a different row collapses the previous one and expands the
        /// new one. For example, tapping A, then B, then B again leaves A collapsed and B
        /// collapsed, with B remembered as last clicked.
        /// </summary>
        internal void ToggleTransactionDetails(TransactionViewModel transaction)
        {
            if (OldTransaction == transaction) //current transaction will already be expanded if was the last one triggered
            {
                transaction.ShowDetails = !transaction.ShowDetails;
                transaction.ExpandSymbol = transaction.ShowDetails ? "-" : "+";
            }
            else  //current transaction is being expanded for the first time
            {
                if (OldTransaction != null) //if the first time expansion not null reset the old one
                {
                    OldTransaction.ShowDetails = false;//collapse it
                    OldTransaction.ExpandSymbol = "+";
                }
                transaction.ShowDetails = true; //expand
                transaction.ExpandSymbol = "-";
                OldTransaction = transaction; //set as last clicked
            }
        }

        /// <summary>
        /// Walks the full snapshot and decides each real row's visibility from the radio flags and
        /// then the search text. It inserts newly visible rows into Transactions and removes hidden
        /// ones. The blank row is never touched. When FullTransactionList is null it does nothing.
        /// </summary>
        internal void FilterTransactionList()
        {
            int insertIndex;
            try
            {
                if (FullTransactionList != null)
                {
                    foreach (TransactionViewModel transaction in FullTransactionList)
                    {
                        // Skips the blank placeholder row, which is the only row given
                        // DateTime.MinValue.
                        if (transaction.Model.Date != DateTime.MinValue)
                        {
                            // ShowAll takes precedence over the other flags. The checks that
                            // follow are ordered, so a Bill or Fee (late payment) type is decided
                            // before the payment type and the action are looked at.
                            if (ShowAll)
                            {
                                transaction.ShowTransaction = true;
                            }

                            else if (transaction.Model.Type == TransactionTypeEnum.Bill
                                    || transaction.Model.Type == TransactionTypeEnum.Fee)
                            {
                                transaction.ShowTransaction = ShowBills;
                            }
                            else if (transaction.Model.Type == TransactionTypeEnum.Payment
                                    || transaction.Model.Action == TransactionActionEnum.KubraPayment)
                            {
                                transaction.ShowTransaction = ShowPayments;
                            }
                            else if (transaction.Model.Action == TransactionActionEnum.OBF)
                            {
                                transaction.ShowTransaction = ShowFinancing;
                            }
                            else
                            {
                                transaction.ShowTransaction = false;
                            }

                            // The search narrows only rows that already passed the type test, and
                            // the match ignores case. The date is matched as month/day/year text
                            // with a four-digit year, using the culture's date separator. Type and
                            // Status are matched by their enum names, so "bill" matches a Bill
                            // row. Amount is matched by its default string form.
                            if (transaction.ShowTransaction && !string.IsNullOrWhiteSpace(QueryText))
                            {
                                string queryText = QueryText.ToLower();

                                transaction.ShowTransaction = transaction.Model.Date.ToString("MM/dd/yyyy").Contains(queryText)
                                                                || transaction.Model.Type.ToString().ToLower().Contains(queryText)
                                                                || transaction.Model.Detail.ToLower().Contains(queryText)
                                                                || transaction.Model.Status.ToString().ToLower().Contains(queryText)
                                                                || transaction.Model.Amount.ToString().Contains(queryText);
                            }

                            if (transaction.ShowTransaction)
                            {
                                // The Contains check keeps a row that is already visible from
                                // being inserted a second time.
                                if (!Transactions.Contains(transaction))
                                {
                                    // Finds the first row whose date is not later than this one.
                                    // For example, inserting Feb 20 into [Mar 10, Feb 10, blank]
                                    // stops at index 1 and gives [Mar 10, Feb 20, Feb 10, blank].
                                    // Rows with equal dates go before existing ones.
                                    for (insertIndex = 0;
                                            insertIndex < Transactions.Count && Transactions[insertIndex].Model.Date > transaction.Model.Date;
                                            insertIndex++)
                                    {
                                    }
                                    Transactions.Insert(insertIndex, transaction);
                                }
                            }
                            else
                            {
                                // Removing a row that is not present leaves the collection
                                // unchanged.
                                Transactions.Remove(transaction);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // An exception ends the pass midway. Edits already made to Transactions stay, and
                // the error is only reported, with no alert shown.
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }
    }
}
