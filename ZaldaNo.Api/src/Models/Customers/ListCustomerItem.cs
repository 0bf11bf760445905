/*
 * One customer entry holding service addresses, a token string and a linked flag.
 */
using ZaldaNo.Common;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace ZaldaNo.Api.Models.Customers
{
    public class ListCustomerItem
    {
        public ImmutableList<Address> ServiceAddresses { get; }
        public string Token { get; }
        public bool IsLinkedToUser { get; }
        public ListCustomerItem(IList<Address> serviceAddresses, string token, bool isLinkedToUser = false)
        {
            // Null addresses become an empty immutable list, so callers can enumerate without a
            // null check; isLinkedToUser is false when omitted.
            ServiceAddresses = serviceAddresses?.ToImmutableList() ?? new List<Address>().ToImmutableList(); ;
            Token = token;
            IsLinkedToUser = isLinkedToUser;
        }
    }
}
