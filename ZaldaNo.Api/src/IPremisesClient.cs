/*
 * Contract for premise lookups: installations by premise id, service addresses by address and zip,
 * and the service address for a meter number.
 */
using System.Threading.Tasks;
using ZaldaNo.Api.Models.Customers;
using ZaldaNo.Api.Models.Premises;
using ZaldaNo.Common;

namespace ZaldaNo.Api
{
    public interface IPremisesClient
    {
        Task<ListInstallationsResult> GetInstallationsAsync(string premiseId);
        Task<ListServiceAddressResult> SearchServiceAddressAsync(string address, string zip);
        Task<ServiceAddress> GetPremiseByMeterNumber(string meterNumber);
    }
}
