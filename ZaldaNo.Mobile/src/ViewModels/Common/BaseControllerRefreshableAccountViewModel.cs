/*
 * Base for pages whose content depends on the current account. It listens to a shared
 * AccountInfoViewModel and calls the subclass's RefreshViewModelFromAccountAsync whenever the
 * account number is reported as changed. If the page is inactive at that moment, the refresh is
 * deferred to the next OnAppearingAsync, and the constructor sets that flag so the first
 * appearance always loads. A manual refresh either reloads the authorized account through
 * AccountInfo, which reaches the subclass once state reports the new account, or refreshes
 * straight from a found number. BusyStatus follows this object's own refresh flag and otherwise
 * copies AccountInfo's status.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using System.Windows.Input;
using Xamarin.Forms;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Common;
using System.Collections.Generic;

namespace ZaldaNo.Mobile.ViewModels.Common
{
    public abstract class BaseControllerRefreshableAccountViewModel : BaseControllerRefreshableViewModel, IDisposable
    {
        #region Instance
        private AccountInfoViewModel _accountInfo;
        public AccountInfoViewModel AccountInfo
        {
            get => _accountInfo;
            private set => SetProperty(ref _accountInfo, value, nameof(AccountInfo));
        }

        public ICommand FindAccountCommand { get; }

        #endregion
        #region Instance properties
        private bool _isRefreshingViewModel;
        /// <summary>
        /// The setter acts only on a real change, and it recomputes BusyStatus before it raises the
        /// notification.
        /// </summary>
        private bool IsRefreshingViewModel
        {
            get => _isRefreshingViewModel;
            set
            {
                if (_isRefreshingViewModel != value)
                {
                    _isRefreshingViewModel = value;
                    OnIsRefreshingViewModelChanged();
                    NotifyPropertyChanged(nameof(IsRefreshingViewModel));
                }
            }
        }
        #endregion
        #region Instance fields
        /// <summary>
        /// Set when an account change arrives while the page is inactive, and by the constructor,
        /// so that OnAppearingAsync performs the pending load.
        /// </summary>
        private bool _deferredRefresh;
        private bool _isDisposed;
        #endregion
        #region Constructor
        public BaseControllerRefreshableAccountViewModel(
            string refreshFailedMessage,
            AccountInfoViewModel accountInfo)
            : base(refreshFailedMessage)
        {
            AccountInfo = accountInfo;
            // Detached in Dispose(bool). Until then, AccountInfo keeps this page alive and keeps
            // calling it.
            AccountInfo.PropertyChanged += AccountInfo_PropertyChanged;

            _deferredRefresh = true;
        }
        #endregion
        #region Public methods
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        #region Non-public methods
        /// <summary>
        /// Async void event handler: an exception thrown by the refresh is reported here, and the
        /// flag is reset on the UI thread.
        /// </summary>
        private async void AccountInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // AccountInfo raises this notification on every assignment of AccountNumber, including
            // a repeated value, so each copy from state leads to a refresh here.
            if (e.PropertyName == nameof(AccountInfo.AccountNumber))
            {
                if (IsActive)
                {
                    IsRefreshingViewModel = true;
                    try
                    {
                        await RefreshViewModelFromAccountAsync(AccountInfo.AccountNumber, AccountInfo.Account);
                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                    }
                    finally
                    {
                        IsRefreshingViewModel = false;
                    }
                }
                else
                {
                    _deferredRefresh = true;
                }
            }
            else if (e.PropertyName == nameof(AccountInfo.BusyStatus))
            {
                // Only takes effect while no refresh of its own is running, because
                // OnIsRefreshingViewModelChanged prefers Executing in that case.
                OnIsRefreshingViewModelChanged();
            }
        }

        protected override Task OnAppearingAsync()
        {
            if (_deferredRefresh)
            {
                // The flag is cleared before the refresh starts, so a failed load is not retried
                // automatically on the next appearance. Any exception goes to the caller.
                _deferredRefresh = false;
                return RefreshViewModelFromAccountAsync(AccountInfo.AccountNumber, AccountInfo.Account);
            }
            return Task.CompletedTask;
        }

        protected override IDictionary<string, string> GetPageViewEventProperties()
        {
            var props = base.GetPageViewEventProperties();
            // The account property is null when no account is selected or found.
            props["account"] = AccountInfo.AccountNumber?.Number;
            return props;
        }

        protected override IDictionary<string, string> GetPageDismissEventProperties()
        {
            var props = base.GetPageViewEventProperties();
            props["account"] = AccountInfo.AccountNumber?.Number;
            return props;
        }

        /// <summary>
        /// Sealed so that subclasses supply only RefreshViewModelFromAccountAsync, which is the
        /// single path through which both account changes and manual refreshes arrive.
        /// </summary>
        protected sealed override Task RefreshViewModelAsync()
        {
            if (AccountInfo.HasAuthorizedAccount)
            {
                return AccountInfo.RefreshAccountAsync();
            }
            else
            {
                // The account argument is null here because only a number is known, so subclasses
                // must handle a null account together with a non-null number.
                return RefreshViewModelFromAccountAsync(AccountInfo.AccountNumber, null);
            }
        }

        protected abstract Task RefreshViewModelFromAccountAsync(AccountNumber accountNumber, AccountResult account);

        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing && AccountInfo != null)
                {
                    AccountInfo.PropertyChanged -= AccountInfo_PropertyChanged;
                }

                _isDisposed = true;
            }
        }

        /// <summary>
        /// While this object is refreshing, BusyStatus is Executing whatever AccountInfo reports.
        /// Afterwards it copies AccountInfo.BusyStatus. For example, if AccountInfo is Executing a
        /// switch, the page shows Executing too.
        /// </summary>
        private void OnIsRefreshingViewModelChanged()
        {
            if (this.IsRefreshingViewModel)
            {
                this.BusyStatus = BusyStatusEnum.Executing;
            }
            else
            {
                this.BusyStatus = this.AccountInfo.BusyStatus;
            }
        }
        #endregion
    }
}
