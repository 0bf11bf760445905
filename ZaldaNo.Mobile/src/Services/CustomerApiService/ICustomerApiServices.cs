/*
 * Looks up customers with one call; all seven string filters, such as account number, ssn and zip,
 * default to null.
 */
using ZaldaNo.Api.Models.Customers;
using System.Threading.Tasks;

namespace ZaldaNo.Mobile.Services.CustomerApiService
{
    public interface ICustomerApiServices
    {
        Task<ListCustomersResult> ListCustomersAsync(string customerNumber = null, string accountNumber = null, string email = null, string phoneNumber = null, string ssn = null, string lastName = null, string zip = null);
    }
}
