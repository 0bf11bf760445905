using ZaldaNo.Common;
using ZaldaNo.Api.Models.Customers;
using System.Threading.Tasks;
using ZaldaNo.Mobile.Services.ZaldaNoClientService;

namespace ZaldaNo.Mobile.Services.CustomerApiService
{
    /// <summary>
    /// Thin pass-through over the shared back-end client; it adds no validation, caching or error
    /// handling, so failures from the client reach the caller unchanged.
    /// </summary>
    internal class DefaultCustomerApiService : ICustomerApiServices
    {
        private readonly IZaldaNoClientService _backendService;
		
		/// <summary>
		/// This is an injectable class to access customers from the back-end site.
		/// </summary>
		/// <param name="backendService">BackendService is an Ioc injected parameter.</param>
		public DefaultCustomerApiService(IZaldaNoClientService backendService)
        {
			_backendService = backendService;
        }
		
        /// <summary>
        /// ListCustomersAsync() - This method is used to fetch details for all customer-managed accounts.
        /// </summary>
        /// <param name="customerNumber">Customer number to identify an exact match.</param>
        /// <param name="accountNumber">Account number to identify an exact match.</param>
        /// <param name="email">Email to identify approximate match.</param>
        /// <param name="phoneNumber">Phone number to identify approximate match.</param>
        /// <param name="ssn">SSN to identify approximate match.</param>
        /// <param name="lastName">Last name to identify an approximate match.</param>
        /// <param name="zip">Zip code to identify an exact match.</param>
        /// <returns>ListCustomersResult.</returns>
        public Task<ListCustomersResult> ListCustomersAsync(string customerNumber = null,
	        string accountNumber = null,
	        string email = null,
	        string phoneNumber = null,
	        string ssn = null,
	        string lastName = null,
	        string zip = null)
        {
	        // Every filter is passed positionally, so the argument order must keep matching the
	        // client's parameter order; an empty filter is no filter, like null, which leaves the
	        // choice of which ones to apply to the back end.
	        return _backendService.Client.Customers.ListCustomersAsync(
		        string.IsNullOrEmpty(customerNumber) ? null : new CustomerNumber(customerNumber),
		        string.IsNullOrEmpty(accountNumber) ? null : new AccountNumber(accountNumber), email,
		        string.IsNullOrEmpty(phoneNumber) ? null : new PhoneNumber(phoneNumber), ssn, lastName, zip);
        }
    }
}
