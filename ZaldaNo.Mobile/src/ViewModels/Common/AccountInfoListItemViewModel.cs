/*
 * Wraps one account list entry for display: it exposes the account model, whether the account is
 * closed, and a selection flag that notifies bindings.
 */
using ZaldaNo.Api.Models.Accounts;

namespace ZaldaNo.Mobile.ViewModels.Common
{
    public class AccountInfoListItemViewModel : BaseViewModel
    {
        public ListAccountItem Model { get; }

        /// <summary>
        /// True only when the model's IsActive compares equal to false.
        /// </summary>
        public bool IsAccountClosed => Model.IsActive == false;

        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value, nameof(IsSelected));
        }

        public AccountInfoListItemViewModel(ListAccountItem model)
        {
            Model = model;
        }
    }
}
