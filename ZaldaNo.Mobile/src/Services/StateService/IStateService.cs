/*
 * Exposes the user, the account list and the account as read-only properties with change
 * notifications. Two Set overloads update them: one takes the account alone, the other takes all
 * three.
 */
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Api.Models.Users;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZaldaNo.Mobile.Services.StateService
{
    public interface IStateService : INotifyPropertyChanged
    {
        UserResult User { get; }

        AccountResult Account { get; }

        IList<ListAccountItem> Accounts { get; }

        void Set(AccountResult account);

        void Set(UserResult user, IList<ListAccountItem> accounts, AccountResult account);
    }
}
