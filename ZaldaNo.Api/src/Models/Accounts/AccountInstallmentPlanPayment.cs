using ZaldaNo.Common;

using System;

namespace ZaldaNo.Api.Models.Accounts
{
    /// <summary>
    /// One scheduled payment within an installment plan.
    /// </summary>
    public class AccountInstallmentPlanPayment
    {
        /// <summary>
        /// Amount due for installment payment
        /// 	in: number ($decimal)
        /// 	out: number ($decimal)
        /// </summary>
        public decimal AmountDue { get; }

        /// <summary>
        /// Due date for installment payment. This is system-generated.
        /// 	in: string ($date)
        /// 	out: string ($date)
        /// </summary>
        public DateTime DueDate { get; }

        /// <summary>
        /// Status for installment payment. NOT_DUE = not due yet, DELINQUENT = overdue, PAID = payment received, NONPAID = payment missing.
        /// 	in: string
        /// 	out: string
        /// </summary>
        public AccountInstallmentPlanPaymentStatusEnum Status { get; }

        /// <summary>
        /// Amount paid for installment payment
        /// 	in: number ($decimal)
        /// 	out: number ($decimal)
        /// </summary>
        public decimal AmountPaid { get; }

        /// <summary>
        /// Amounts are stored as given. AmountPaid may differ from AmountDue, for example 0 when
        /// the status is NONPAID.
        /// </summary>
        public AccountInstallmentPlanPayment(decimal amountDue, DateTime dueDate, AccountInstallmentPlanPaymentStatusEnum status, decimal amountPaid)
        {
            AmountDue = amountDue;
            DueDate = dueDate;
            Status = status;
            AmountPaid = amountPaid;
        }
    }
}
