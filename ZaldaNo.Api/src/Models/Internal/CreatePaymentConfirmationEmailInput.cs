/*
 * Payment confirmation email data; Amount is a decimal for exact currency, and Date is
 * DateTime.MinValue if never set.
 */
using System;

namespace ZaldaNo.Api.Models.Internal
{
    public class CreatePaymentConfirmationEmailInput
    {
        public string Email { get; set; }
        public string Confirmation { get; set; }
        public decimal Amount { get; set; }
        public DateTime Date { get; set; }
    }
}
