/*
 * Holds one access token, given to the constructor and still replaceable through its public
 * setter.
 */
using ZaldaNo.Common;

namespace ZaldaNo.Api.Models.Customers
{
    public class LinkCustomerInput
    {
        public string AccessToken { get; set; }

        public LinkCustomerInput(string accessToken)
        {
            AccessToken = accessToken;
        }
    }
}
