using System;
using System.ComponentModel.DataAnnotations;

namespace ZaldaNo.Api.Models.Accounts.Payments
{
    /// <summary>
    /// Change to an existing payment's status, dates, amount and details.
    /// </summary>
    public class UpdatePaymentInput
    {
        /// <summary>
        /// Authorized: payment information submitted, funds not processed. NotProcessed: payment information not submitted, funds not processed. PreAuthorized means funds will be taken out by our system, either now or later.
        /// 	in: string
        /// 	out: string
        /// </summary>
        [Required]
        public PaymentStatusEnum Status { get; }

        /// <summary>
        /// 
        /// 	in: string ($date-time)
        /// 	out: string ($date-time)
        /// </summary>
        [Required]
        public DateTime CreatedOn { get; }

        /// <summary>
        /// 
        /// 	in: string ($date-time)
        /// 	out: string ($date-time)
        /// </summary>
        [Required]
        public DateTime Date { get; }

        /// <summary>
        /// 
        /// 	in: number ($double)
        /// 	out: number ($double)
        /// </summary>
        [Required]
        public decimal Amount { get; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public PaymentSourceEnum Source { get; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public string ConfirmationCode { get; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public string Comment { get; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public PaymentMethodEnum Method { get; }

        /// <summary>
        /// Note the parameter order: date comes before createdOn. Both are DateTime, so swapping
        /// them still compiles.
        /// </summary>
        public UpdatePaymentInput(
            PaymentStatusEnum status,
            DateTime date,
            DateTime createdOn,
            decimal amount,
            PaymentSourceEnum source,
            string confirmationCode,
            string comment,
            PaymentMethodEnum method)
        {
            Status = status;
            Date = date;
            CreatedOn = createdOn;
            Amount = amount;
            Source = source;
            ConfirmationCode = confirmationCode;
            Comment = comment;
            Method = method;
        }
    }
}
