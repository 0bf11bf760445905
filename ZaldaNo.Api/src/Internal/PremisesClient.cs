/*
 * Sends premise lookups under the "premises" route. It lists the installations for a premise ID,
 * finds a service address from a meter number, and searches service addresses by address text and
 * zip.
 */
using ZaldaNo.Api.Models.Customers;
using ZaldaNo.Api.Models.Premises;
using ZaldaNo.Common;
using System;
using System.Threading.Tasks;

namespace ZaldaNo.Api.Internal
{
    internal class PremisesClient : BaseClient, IPremisesClient
    {
        private const string Path = "premises";

        public PremisesClient(ZaldaNoClient parent) : base(parent, Path) { }

        public Task<ListInstallationsResult> GetInstallationsAsync(string premiseId)
        {
            // The premise ID becomes a path segment as given.
            return GetAs<ListInstallationsResult>($"/{premiseId}/installations");
        }

        public Task<ServiceAddress> GetPremiseByMeterNumber(string meterNumber)
        {
            // The meter number takes the place of the premise ID in the path, ahead of
            // "search-premise".
            return GetAs<ServiceAddress>($"/{meterNumber}/search-premise");
        }

        public Task<ListServiceAddressResult> SearchServiceAddressAsync(string address, string zip)
        {
            // The address is escaped, the zip is inserted as given, and active=false is always sent.
            return GetAs<ListServiceAddressResult>($"/search-address?address={Uri.EscapeDataString(address)}&zip={zip}&active=false");
        }
    }
}
