/*
 * Carries account numbers copied into an ImmutableList; a null argument gives an empty list, so
 * AccountNumbers is never null.
 */
using ZaldaNo.Common;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace ZaldaNo.Api.Models.Customers
{
    public class LinkCustomerResult
    {
        public ImmutableList<AccountNumber> AccountNumbers { get; }

        public LinkCustomerResult(IList<AccountNumber> accountNumbers)
        {
            AccountNumbers = accountNumbers?.ToImmutableList() ?? new List<AccountNumber>().ToImmutableList();
        }
    }
}
