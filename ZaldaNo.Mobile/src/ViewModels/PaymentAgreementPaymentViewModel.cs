using System;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// One payment of a payment agreement, its status already as display text.
    /// </summary>
    public class PaymentAgreementPaymentViewModel
    {
        public DateTime DueDate { get; }
        public string Status { get; }
        public decimal AmountDue { get; }
        public decimal AmountPaid { get; }

        public PaymentAgreementPaymentViewModel(DateTime dueDate, string status, decimal amountDue, decimal amountPaid)
        {
            DueDate = dueDate;
            Status = status;
            AmountDue = amountDue;
            AmountPaid = amountPaid;
        }
    }
}
