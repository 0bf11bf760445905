using System;

namespace ZaldaNo.Api.Models.Users
{
    /// <summary>
    /// Read-only values handed back for a payment-profile login. BypassCallback is passed through
    /// as received.
    /// </summary>
    public class PaymentProfileResult
    {
        public Uri LoginUri { get; }
        public string Token { get; }
        public string ReturnLinkHash { get; }
        public bool BypassCallback { get; }

        public PaymentProfileResult(Uri loginUri, string token, string returnLinkHash, bool bypassCallback)
        {
            LoginUri = loginUri;
            Token = token;
            ReturnLinkHash = returnLinkHash;
            BypassCallback = bypassCallback;
        }
    }
}
