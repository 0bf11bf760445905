using System;

namespace ZaldaNo.Api.Models.Accounts.Payments
{
    /// <summary>
    /// Holds the URL to send a customer to for a card payment.
    /// </summary>
    public class GetCardPaymentResult
    {
        /// <summary>
        /// 
        /// 	in: string ($uri)
        /// 	out: string ($uri)
        /// </summary>
        public Uri Url { get; }

        /// <summary>
        /// The URL is stored as given.
        /// </summary>
        public GetCardPaymentResult(Uri url)
        {
            Url = url;
        }
    }
}
