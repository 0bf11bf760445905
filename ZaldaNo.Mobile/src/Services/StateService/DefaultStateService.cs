/*
 * Holds the signed-in user, their account list and the selected account in memory. The
 * PropertyChanged weaver attribute adds change notifications to the property setters, so bound
 * views refresh when Set runs.
 */
using System.Collections.Generic;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Api.Models.Users;
using PropertyChanged;

namespace ZaldaNo.Mobile.Services.StateService
{
    [AddINotifyPropertyChangedInterface]
    public class DefaultStateService : IStateService
    {
        /// <summary>
        /// Declaring the event here lets the weaver raise it from the woven setters.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Private setters mean only the Set methods change these values. Null values are accepted
        /// and stored as they are.
        /// </summary>
        public UserResult User { get; private set; }
        public IList<ListAccountItem> Accounts { get; private set; }
        public AccountResult Account { get; private set; }

        /// <summary>
        /// Replaces only the selected account and leaves the user and the account list unchanged.
        /// </summary>
        public void Set(AccountResult account)
        {
            Account = account;
        }

        /// <summary>
        /// Replaces all three values together; a notification is raised for each property that
        /// changes.
        /// </summary>
        public void Set(UserResult user, IList<ListAccountItem> accounts, AccountResult account)
        {
          User = user;
          Accounts = accounts;
          Account = account;
    }
}
}
