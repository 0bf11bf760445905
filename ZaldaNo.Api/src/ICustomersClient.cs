/*
 * Contract for customer lookup and for linking or unlinking an account and a customer.
 */
using System.Threading.Tasks;
using ZaldaNo.Api.Models.Customers;
using ZaldaNo.Common;

namespace ZaldaNo.Api
{
    public interface ICustomersClient
    {
        /// <summary>
        /// All seven filters default to null, so callers pass only the ones they hold, typically by
        /// name.
        /// </summary>
        Task<ListCustomersResult> ListCustomersAsync(CustomerNumber customerNumber = null,
            AccountNumber accountNumber = null,
            string email = null, PhoneNumber phoneNumber = null, string ssn = null, string lastName = null,
            string zip = null);

        Task<CustomerResult> GetCustomerAsync(CustomerNumber customerNumber);
        Task<SetAccountRelationshipResult> SetAccountRelationshipAsync(CustomerNumber customerNumber,
            AccountNumber accountNumber, SetAccountRelationshipInput input);

        /// <summary>
        /// Takes no input model, unlike SetAccountRelationshipAsync; the two numbers alone identify
        /// the link.
        /// </summary>
        Task<RemoveAccountRelationshipResult> RemoveAccountRelationshipAsync(CustomerNumber customerNumber,
            AccountNumber accountNumber);
    }
}
