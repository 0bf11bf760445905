/*
 * Wraps a set of service addresses in an immutable list.
 */
using ZaldaNo.Common;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace ZaldaNo.Api.Models.Premises
{
    public class ListServiceAddressResult
    {
        public ImmutableList<ServiceAddress> ServiceAddresses { get; }

        /// <summary>
        /// Copies the input into an ImmutableList and turns null into an empty list, so
        /// ServiceAddresses is never null.
        /// </summary>
        public ListServiceAddressResult(IList<ServiceAddress> serviceAddresses)
        {
            ServiceAddresses = serviceAddresses?.ToImmutableList() ?? new List<ServiceAddress>().ToImmutableList();
        }

    }
}
