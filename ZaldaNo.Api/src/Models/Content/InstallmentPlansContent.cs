/*
 * Holds display strings for six installment payment statuses, each set once in the constructor and
 * read through getter-only properties.
 */
namespace ZaldaNo.Api.Models.Content
{
    public class InstallmentPlansContent
    {
        public string PaymentStatusDefaulted { get; }
        public string PaymentStatusNoGoodCheck { get; }
        public string PaymentStatusPaid { get; }
        public string PaymentStatusPartialPayment { get; }
        public string PaymentStatusUnpaid { get; }
        public string PaymentStatusUnknown { get; }
        /// <summary>
        /// All six parameters are strings in the same order as the properties, so a swapped
        /// argument compiles silently and yields the wrong status text.
        /// </summary>
        public InstallmentPlansContent(
            string paymentStatusDefaulted,
            string paymentStatusNoGoodCheck,
            string paymentStatusPaid,
            string paymentStatusPartialPayment,
            string paymentStatusUnpaid,
            string paymentStatusUnknown)
        {
            PaymentStatusDefaulted = paymentStatusDefaulted;
            PaymentStatusNoGoodCheck = paymentStatusNoGoodCheck;
            PaymentStatusPaid = paymentStatusPaid;
            PaymentStatusPartialPayment = paymentStatusPartialPayment;
            PaymentStatusUnpaid = paymentStatusUnpaid;
            PaymentStatusUnknown = paymentStatusUnknown;
        }
    }
}
