/*
 * Wraps a list of account items in an immutable list, returned as one result.
 */
using System.Collections.Generic;
using System.Collections.Immutable;

namespace ZaldaNo.Api.Models.Accounts
{
    public class ListAccountsResult
    {
        /// <summary>
        /// Favorites: Type Array 
        /// 	in: [#ListAccountItem]
        /// </summary>
        public ImmutableList<ListAccountItem> Accounts { get; }

        public ListAccountsResult(IList<ListAccountItem> accounts)
        {
            // A null list becomes an empty immutable list, so Accounts is never null.
            Accounts = accounts?.ToImmutableList() ?? new List<ListAccountItem>().ToImmutableList();
        }
    }
}
