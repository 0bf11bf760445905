/*
 * Holds an account's transactions as an immutable copy of the given list. A null list becomes an
 * empty one, so Transactions is never null and later changes to the caller's list do not show up
 * here.
 */
using System.Collections.Generic;

namespace ZaldaNo.Api.Models.Accounts.Activity
{
    using System.Collections.Immutable;

    public class ListTransactionsResult
    {
        public ImmutableList<Transaction> Transactions { get; }

        public ListTransactionsResult(IList<Transaction> transactions)
        {
            Transactions = transactions?.ToImmutableList() ?? new List<Transaction>().ToImmutableList();
        }
    }
}
