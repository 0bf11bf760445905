/*
 * Lets the user pick one account from a supplied list and reports the choice through a
 * TaskCompletionSource owned by the caller. Setting SelectedAccount calls
 * OnSelectedAccountChanged, which completes the task with the account's number, so the caller can
 * await the result. The list and title are fixed at construction, and only the no-account message
 * is reloaded on LanguageChanged.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.ViewModels.Common;
using System.Threading.Tasks;
using ZaldaNo.Common;

namespace ZaldaNo.Mobile.ViewModels
{
    public class FindAccountSelectAccountViewModel : BaseControllerViewModel
    {
        public IList<ListAccountItem> Accounts { get; }

        private ListAccountItem _selectedAccount;
        public ListAccountItem SelectedAccount { 
            get => _selectedAccount;
            set
            {
                // Static object.Equals: selecting an equal item again returns early, so
                // OnSelectedAccountChanged does not run a second time.
                if (Equals(_selectedAccount, value))
                    return;
                _selectedAccount = value;
                // This runs before the notification, so the task is completed before bindings hear
                // of the new selection.
                OnSelectedAccountChanged();
                NotifyPropertyChanged(nameof(SelectedAccount));
            }
        }
        /// <summary>
        /// The task is supplied by the caller, and this class only completes it with a result,
        /// never with cancellation or an exception.
        /// </summary>
        private TaskCompletionSource<AccountNumber> _taskCompletionSource;

        private string _findAccountSelectAccountViewNoAccountMsg;
        public string FindAccountSelectAccountViewNoAccountMsg { 
            get => _findAccountSelectAccountViewNoAccountMsg;
            set
            {
                if (string.Equals(_findAccountSelectAccountViewNoAccountMsg, value, StringComparison.Ordinal))
                    return;
                _findAccountSelectAccountViewNoAccountMsg = value;
                NotifyPropertyChanged(nameof(FindAccountSelectAccountViewNoAccountMsg));
            }
        }

        public FindAccountSelectAccountViewModel(
            IList<ListAccountItem> accounts,
            TaskCompletionSource<AccountNumber> taskCompletionSource)
        {
            Accounts = accounts;
            _taskCompletionSource = taskCompletionSource;
            // Title is set only here and not in LoadText, so after a later LanguageChanged it
            // keeps the language that was in effect at construction.
            Title = "findAccountSelectAccountViewTitle".Localized();
            LoadText();

            MessagingCenter.Subscribe<LanguageSelectionViewModel>(
                this, "LanguageChanged",
                (sender) =>
                {
                    LoadText();
                });
        }

        private void LoadText()
        {
            FindAccountSelectAccountViewNoAccountMsg = "findAccountSelectAccountViewNoAccountMsg".Localized();
        }

        private void OnSelectedAccountChanged()
        {
            // Clearing the selection to null leaves the task pending.
            if (SelectedAccount is null)
            {
                return;
            }
            // Only the first picked account completes the task; a later, different pick on the
            // same instance is ignored.
            _taskCompletionSource.TrySetResult(SelectedAccount.Number);
        }
    }
}
