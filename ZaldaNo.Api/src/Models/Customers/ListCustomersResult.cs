/*
 * Wraps customer items in an ImmutableList copied from the argument; a null argument yields an
 * empty list, so Customers is never null.
 */
using ZaldaNo.Common;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace ZaldaNo.Api.Models.Customers
{
    public class ListCustomersResult
    {
        public ImmutableList<ListCustomerItem> Customers { get; }

        public ListCustomersResult(IList<ListCustomerItem> customers)
        {
            Customers = customers?.ToImmutableList() ?? new List<ListCustomerItem>().ToImmutableList();
        }
    }
}
