/*
 * Holds three read-only account status message strings, set once by the constructor and never
 * changed afterward; null arguments are stored as given.
 */
namespace ZaldaNo.Api.Models.Content
{
    public class AccountContent
    {
        public string FuturePaymentMessage { get; }
        public string GoodStandingMessage { get; }
        public string OverduePaymentMessage { get; }
        public AccountContent(string futurePaymentMessage, string goodStandingMessage, string overduePaymentMessage)
        {
            FuturePaymentMessage = futurePaymentMessage;
            GoodStandingMessage = goodStandingMessage;
            OverduePaymentMessage = overduePaymentMessage;
        }
    }
}
