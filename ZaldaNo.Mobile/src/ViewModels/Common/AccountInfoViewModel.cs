/*
 * Mirrors the shared state service's current account for a page. The constructor copies the
 * current account, and so does each state change to Account: the full account, its number, and
 * whether more than one account exists. Commands open modal prompts to switch to another account
 * or to look up an account number. A switched account is fetched through the API and written back
 * to state, and from there it reaches this object only through the state-change handler. A found
 * account number is kept locally with no authorized account. Dispose detaches from the state
 * service, so this object keeps updating until it is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using ZaldaNo.Api;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Common;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.AccountApiService;
using ZaldaNo.Mobile.Services.AlertService;
using ZaldaNo.Mobile.Services.EventTrackingService;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Mobile.Services.StateService;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.ViewModels.Common
{
    public class AccountInfoViewModel : BaseViewModel, IDisposable
    {
        #region Instance

        private readonly IAccountApiService _accountApiService;
        private readonly IStateService _stateService;
        private readonly IEventTrackingService _eventTrackingService;
        private readonly INavigationService _navigationService;
        private readonly IAlertService _alertService;
        /// <summary>
        /// Makes Dispose idempotent, so the state handler is detached at most once.
        /// </summary>
        private bool _disposed;

        private BusyStatusEnum _busyStatus;
        public BusyStatusEnum BusyStatus
        {
            get => _busyStatus;
            set => SetProperty(ref _busyStatus, value, nameof(BusyStatus));
        }

        public ICommand FindAccountCommand { get; }
        public ICommand OpenAccountSwitcherCommand { get; }

        private bool _hasMultipleAccounts;
        public bool HasMultipleAccounts
        {
            get => _hasMultipleAccounts;
            set => SetProperty(ref _hasMultipleAccounts, value, nameof(HasMultipleAccounts));
        }

        private AccountResult _account;
        public AccountResult Account
        {
            get => _account;
            private set 
            {
                // Skips notifications when the same instance (or an equal one) is assigned, so
                // bindings to HasAuthorizedAccount are not refreshed needlessly.
                if (Equals(_account, value))
                {
                    return;
                }

                _account = value;
                NotifyPropertyChanged(nameof(HasAuthorizedAccount));
                NotifyPropertyChanged(nameof(Account));
            }
        }

        private AccountNumber _accountNumber;
        public AccountNumber AccountNumber
        {
            get => _accountNumber;
            // Unlike Account, this setter notifies on every assignment, even of the same value.
            // Listeners such as BaseControllerRefreshableAccountViewModel therefore refresh each
            // time state is copied in.
            private set
            {
                _accountNumber = value;
                NotifyPropertyChanged(nameof(HasAnyAccount));
                NotifyPropertyChanged(nameof(AccountNumber));
            }
        }

        /// <summary>
        /// True only when a full account is loaded. HasAnyAccount is also true when just a number
        /// was found through FindAccountAsync.
        /// </summary>
        public bool HasAuthorizedAccount => Account != null;

        public bool HasAnyAccount => AccountNumber != null;

        public AccountInfoViewModel(
            IAccountApiService accountApiService, 
            IAlertService alertService,
            IStateService stateService, 
            IEventTrackingService eventTrackingService, 
            INavigationService navigationService)
        {
            _accountApiService = accountApiService;
            _stateService = stateService;
            _eventTrackingService = eventTrackingService;
            _navigationService = navigationService;
            _alertService = alertService;

            OpenAccountSwitcherCommand = new Command(async () => await OpenAccountSwitcherAsync());
            FindAccountCommand = new Command(async () => await FindAccountAsync());

            // The state handler is attached before the first copy from state, so a change that
            // arrives just after construction is not missed.
            _stateService.PropertyChanged += StateService_PropertyChanged;
            RefreshAccountInfoFromState();
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Does nothing unless state lists at least two accounts. A failed prompt is treated the
        /// same as a cancelled one: the selection stays null and no switch happens.
        /// </summary>
        public async Task OpenAccountSwitcherAsync() 
        {
            if (HasMultipleAccounts)
            {
                this.BusyStatus = BusyStatusEnum.Executing;

                var selectedAccountNumber = default(AccountNumber);

                try
                {
                    selectedAccountNumber = await _navigationService.PushModalPromptAsync<AccountNumber>(typeof(SwitchAccountViewModel)).ConfigureAwait(true);
                }
                catch
                {
                }

                if (selectedAccountNumber != null)
                {
                    // Awaited inside the busy window so that AwaitingCommand is restored only
                    // after the fetch has finished.
                    await SwitchAccountAsync(selectedAccountNumber).ConfigureAwait(true);
                }
                
                this.BusyStatus = BusyStatusEnum.AwaitingCommand;
            }
        }

        public async Task SwitchAccountAsync(AccountNumber accountNumber)
        {
            // Picking the account that is already current skips the API call. For example, if the
            // current number equals the selected one, only BusyStatus is reset.
            if (this.Account?.Number == accountNumber)
            {
                this.BusyStatus = BusyStatusEnum.AwaitingCommand;
                return;
            }
            
            this.BusyStatus = BusyStatusEnum.Executing;

            // The account number is dereferenced for the event properties, so accountNumber must
            // not be null here.
            using (var timedEvent = _eventTrackingService.StartTimedEvent("Switch Account", new Dictionary<string, string> { { "account", accountNumber.Number } }))
            {
                try
                {
                    timedEvent.Start("getaccount-api-duration");
                    var account = await _accountApiService.GetAccountAsync(accountNumber).ConfigureAwait(true);
                    timedEvent.Stop("getaccount-api-duration");
                    // Account and AccountNumber are not set directly here; they change only when
                    // the state reports an Account change through StateService_PropertyChanged.
                    _stateService.Set(account);
                }
                catch (BadResponseException) // expected response (but not 200), account cannot be reached or similar
                {
                    // A non-success response is shown to the user as a connection error and is not
                    // tagged on the timed event.
                    await _alertService.DisplayAlertAsync("accountInfoViewConnectionErrorAlertTitle".Localized(), "accountInfoViewConnectionErrorAlertMsg".Localized(), "accountInfoViewConnectionErrorAlertOK".Localized()).ConfigureAwait(true);
                }
                catch (Exception ex)
                {
                    // Any other failure is recorded on the event and reported to App Center
                    // without telling the user, and the previous account stays in place.
                    timedEvent.SetResult("unknown-exception");
                    Crashes.TrackError(ex);
                }
            }
        }

        /// <summary>
        /// Re-fetches the account already held in state and does nothing when there is none. Errors
        /// are caught here, so a caller such as BaseControllerRefreshableViewModel.RefreshAsync
        /// sees this call as successful even when the fetch fails.
        /// </summary>
        public async Task RefreshAccountAsync()
        {
            if (_stateService.Account != null)
            {
                using (var timedEvent = _eventTrackingService.StartTimedEvent("Refresh Account"))
                {
                    try
                    {
                        timedEvent.Start("getaccount-api-duration");
                        var account = await _accountApiService.GetAccountAsync(_stateService.Account.Number).ConfigureAwait(true);
                        timedEvent.Stop("getaccount-api-duration");
                        _stateService.Set(account);
                    }
                    catch (Exception ex)
                    {
                        timedEvent.SetResult("unknown-exception");
                        Crashes.TrackError(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the find-account prompt. A failure is reported and handled as if no account had
        /// been chosen.
        /// </summary>
        public async Task FindAccountAsync()
        {
            var account = default(AccountNumber);
            this.BusyStatus = BusyStatusEnum.Executing;

            try
            {
                account = await _navigationService.PushModalPromptAsync<AccountNumber>(typeof(FindAccountViewModel)).ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

            if (account != null)
            {
                // The state's account is cleared first. If the state handler runs, it sets
                // AccountNumber to null, and the next line then overwrites that with the found
                // number. In the reverse order the handler would erase the found number.
                _stateService.Set(default(AccountResult));
                AccountNumber = account;
            }

            this.BusyStatus = BusyStatusEnum.AwaitingCommand;
        }

        /// <summary>
        /// Clears only a number found without authorization. When an authorized account is loaded,
        /// it is kept.
        /// </summary>
        public void ForgetFoundAccount()
        {
            if (Account != null)
            {
                return;
            }

            AccountNumber = null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Without this, the state service would keep a reference to this object and
                    // keep calling it after disposal.
                    _stateService.PropertyChanged -= StateService_PropertyChanged;
                }

                _disposed = true;
            }
        }
        #endregion

        #region Event Handlers
        private void StateService_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // nameof gives the plain member name, Account, which is what the state service
            // reports.
            if (e.PropertyName == nameof(_stateService.Account))
            {
                RefreshAccountInfoFromState();
            }
        }
        #endregion

        #region Non-Public Methods
        private void RefreshAccountInfoFromState()
        {
            this.BusyStatus = BusyStatusEnum.Executing;

            this.Account = _stateService.Account;
            this.AccountNumber = this.Account?.Number;

            // A missing list counts as zero. For example, two accounts give 2 > 1, which is true,
            // while one account or none gives false.
            HasMultipleAccounts = (this._stateService.Accounts?.Count ?? 0) > 1;
            
            this.BusyStatus = BusyStatusEnum.AwaitingCommand;
        }

        private void OnAccountSwitcherSelectedAccountChanged(object before, object after)
        {
            if (before is AccountInfoListItemViewModel previousItem)
            {
                previousItem.IsSelected = false;
            }

            if (after is AccountInfoListItemViewModel selectedItem)
            {
                selectedItem.IsSelected = true;
            }
        }
        #endregion
    }
}
