/*
 * Compact user view with email, KubraToken, customer number, account numbers and user groups,
 * where null lists become empty immutable lists.
 */
using ZaldaNo.Common;

using System.Collections.Generic;
using System.Collections.Immutable;

namespace ZaldaNo.Api.Models.Users
{
    public class UserResult
    {
        public string Email { get; }
        public string KubraToken { get; }
        public CustomerNumber CustomerNumber { get; }
        public ImmutableList<AccountNumber> AccountNumbers { get; }
        /// <summary>
        /// Unlike the other properties, UserGroups has a public setter, so it can be replaced after
        /// construction, including with null.
        /// </summary>
        public ImmutableList<string> UserGroups { get; set; }

        public UserResult(string email, string kubraToken, CustomerNumber customerNumber, IList<AccountNumber> accountNumbers, IList<string> userGroups)
        {
            Email = email;
            KubraToken = kubraToken;
            CustomerNumber = customerNumber;
            AccountNumbers = accountNumbers?.ToImmutableList() ?? new List<AccountNumber>().ToImmutableList();
            UserGroups = userGroups?.ToImmutableList() ?? new List<string>().ToImmutableList();
        }
    }

}
