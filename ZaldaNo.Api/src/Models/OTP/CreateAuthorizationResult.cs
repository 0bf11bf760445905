/*
 * Immutable result holding a customer number, an account number and an access token.
 */
using ZaldaNo.Common;

namespace ZaldaNo.Api.Models.OTP
{
    public class CreateAuthorizationResult
    {
        public AccountNumber AccountNumber { get; }
        public CustomerNumber CustomerNumber { get; }
        public string AccessToken { get; }

        /// <summary>
        /// The constructor takes the customer number before the account number, which is the
        /// reverse of the property order above.
        /// </summary>
        public CreateAuthorizationResult(CustomerNumber customerNumber, AccountNumber accountNumber, string accessToken)
        {
            CustomerNumber = customerNumber;
            AccountNumber = accountNumber;
            AccessToken = accessToken;
        }
    }
}
