/*
 * Sends customer requests under the "customers" route: a search built from optional filters and a
 * GET for one customer. It also sends a PUT and a DELETE on the same customer/account path to set
 * or remove the link between them. Each method only builds a path and returns the BaseClient
 * helper's task.
 */
using ZaldaNo.Api.Models.Customers;
using ZaldaNo.Common;
using System.Threading.Tasks;

namespace ZaldaNo.Api.Internal
{
    using System;
    using System.Web;

    internal class CustomersClient : BaseClient, ICustomersClient
    {
        private const string Path = "customers";

        public CustomersClient(ZaldaNoClient parent) : base(parent, Path) { }

        /// <summary>
        /// Each filter left null or blank is omitted. With none set the query is empty and the
        /// request path becomes "customers?".
        /// </summary>
        public Task<ListCustomersResult> ListCustomersAsync(CustomerNumber customerNumber = null, AccountNumber accountNumber = null, string email = null, PhoneNumber phoneNumber = null, string ssn = null, string lastName = null, string zip = null)
        {
            UriBuilder uriBuilder = new UriBuilder();
            // An empty query on a new UriBuilder gives an empty collection, and its ToString
            // writes the set keys URL-encoded and joined with "&".
            var query = HttpUtility.ParseQueryString(uriBuilder.Query);

            if (customerNumber != null)
            {
                query["customerNumber"] = customerNumber.Number;
            }

            if (accountNumber != null)
            {
                query["accountNumber"] = accountNumber.Number;
            }

            if (!string.IsNullOrWhiteSpace(email))
            {
                query["email"] = email;
            }

            if (phoneNumber != null)
            {
                // The phone number is sent in its Compressed form, as in the accounts search.
                query["phoneNumber"] = phoneNumber.Compressed;
            }

            if (!string.IsNullOrWhiteSpace(ssn))
            {
                query["ssn"] = ssn;
            }

            if (!string.IsNullOrWhiteSpace(lastName))
            {
                query["lastName"] = lastName;
            }

            if (!string.IsNullOrWhiteSpace(zip))
            {
                query["zip"] = zip;
            }

            // No builder path is added here, so "?" follows the route directly, as in
            // "customers?zip=12345".
            return GetAs<ListCustomersResult>("?" + query.ToString());
        }

        public Task<CustomerResult> GetCustomerAsync(CustomerNumber customerNumber)
        {
            return GetAs<CustomerResult>($"/{customerNumber.Number}");
        }

        public Task<SetAccountRelationshipResult> SetAccountRelationshipAsync(CustomerNumber customerNumber, AccountNumber accountNumber, SetAccountRelationshipInput input)
        {
            // The setter and remover below act on the same customer/account path; only the verb
            // and the body differ.
            return PutAs<SetAccountRelationshipInput, SetAccountRelationshipResult>($"/{customerNumber.Number}/accounts/{accountNumber.Number}", input);
        }
        public Task<RemoveAccountRelationshipResult> RemoveAccountRelationshipAsync(CustomerNumber customerNumber, AccountNumber accountNumber)
        {
            // DELETE sends no body; the customer and account numbers alone select what is removed.
            return DeleteAs<RemoveAccountRelationshipResult>($"/{customerNumber.Number}/accounts/{accountNumber.Number}");
        }
    }
}
