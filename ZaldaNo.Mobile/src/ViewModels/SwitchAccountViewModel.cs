/*
 * Lets the user pick one of their accounts and hands the chosen account number back through a
 * TaskCompletionSource that the caller assigns before showing the page. OnAppearingAsync builds
 * list items from the state service and marks the current account. Choosing an account through
 * SelectedAccount completes the task with its number, while CancelAsync completes it with null.
 * The task can be completed only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZaldaNo.Common;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.StateService;
using ZaldaNo.Mobile.ViewModels.Common;

namespace ZaldaNo.Mobile.ViewModels
{
    public class SwitchAccountViewModel : BaseControllerViewModel, ICompletableViewModel<AccountNumber>, ICancellableViewModel
    {
        private readonly IStateService _stateService;
        private TaskCompletionSource<AccountNumber> _taskCompletionSource;
        private IList<AccountInfoListItemViewModel> _accounts;
        private AccountInfoListItemViewModel _selectedAccount;
        private string _accountClosedText;
        public TaskCompletionSource<AccountNumber> TaskCompletionSource
        {
            // The getter is private, so only this class completes the task; callers assign it and
            // keep their own reference to await.
            private get => _taskCompletionSource;
            set
            {
                if (!Equals(value, _taskCompletionSource))
                {
                    _taskCompletionSource = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public IList<AccountInfoListItemViewModel> Accounts
        {
            get => _accounts;
            private set
            {
                if (!Equals(value, _accounts))
                {
                    _accounts = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public AccountInfoListItemViewModel SelectedAccount
        {
            get => _selectedAccount;
            set
            {
                if (Equals(_selectedAccount, value))
                {
                    return;
                }
                _selectedAccount = value;
                // Runs before the property notification, so the task is completed as soon as a
                // new, different account is bound.
                OnSelectedAccountChanged();
                NotifyPropertyChanged();
            }
        }
        public string AccountClosedText
        {
            get => _accountClosedText;
            set
            {
                if (!string.Equals(_accountClosedText, value, StringComparison.Ordinal))
                {
                    _accountClosedText = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Cancelling is always allowed.
        /// </summary>
        public bool CanCancel => true;

        public SwitchAccountViewModel(IStateService stateService)
        {
            _stateService = stateService;
            Title = LocalizationExtensions.Localized("switchAccountViewTitle");
            AccountClosedText = LocalizationExtensions.Localized("accountClosedStatusText");
        }

        protected override Task OnAppearingAsync()
        {
            // Null when there is no current account; then no list item matches and the fallback
            // below applies.
            var selectedAccountNumber = _stateService.Account?.Number;
            Accounts = _stateService.Accounts?.Select(a => new AccountInfoListItemViewModel(a)).ToList();
            // Writes the backing field, not the property, so pre-selecting the current account
            // does not run OnSelectedAccountChanged and complete the task.
            _selectedAccount = Accounts?.FirstOrDefault(a => a.Model.Number == selectedAccountNumber);
            if (_selectedAccount == null)
            {
                // Falls back to the first account when none matches the current number. If
                // Accounts is null, the selection stays null.
                _selectedAccount = Accounts?.First();
            }

            if (_selectedAccount != null)
            {
                _selectedAccount.IsSelected = true;
            }

            return Task.CompletedTask;
        }

        public Task CancelAsync()
        {
            // The check prevents a second completion, for example after an account was already
            // chosen. The null result tells the awaiting caller that nothing was selected.
            if (!TaskCompletionSource.Task.IsCompleted)
            {
                TaskCompletionSource.SetResult(null);
            }
            return Task.CompletedTask;
        }

        private void OnSelectedAccountChanged()
        {
            // Goes busy before completing. After a successful selection the busy state stays, and
            // only a null selection returns it to AwaitingCommand.
            BusyStatus = BusyStatusEnum.Executing;
            try
            {
                if (SelectedAccount != null)
                {
                    // SetResult throws if the task is already completed, for example after
                    // CancelAsync; the catch below absorbs that.
                    TaskCompletionSource.SetResult(SelectedAccount.Model.Number);
                }
                else
                {
                    BusyStatus = BusyStatusEnum.AwaitingCommand;
                }
            }
            catch (Exception)
            {
                // This happens if the page is navigated away from without manually selecting an account so is no bad thing.
            }
        }
    }
}
