namespace ZaldaNo.Api.Models.Accounts.Payments
{
    /// <summary>
    /// Confirmation of a submitted ACH payment.
    /// </summary>
    public class CreateACHPaymentResult
    {
        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public string Confirmation { get; }

        /// <summary>
        /// Email address we sent the confirmation to. Only available when the request is successful.
        /// 	in: string
        /// 	out: string
        /// </summary>
        public string Email { get; }

        /// <summary>
        /// Per the property note, email is only present when the request succeeded.
        /// </summary>
        public CreateACHPaymentResult(string confirmation, string email)
        {
            Confirmation = confirmation;
            Email = email;
        }
    }
}
