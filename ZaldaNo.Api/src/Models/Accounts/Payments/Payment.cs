using System;

namespace ZaldaNo.Api.Models.Accounts.Payments
{
    /// <summary>
    /// One entry in an account's payment history.
    /// </summary>
    public class Payment
    {
        /// <summary>
        /// 
        /// 
        /// 	in: string
        /// 	out: string
        /// 
        /// </summary>
        public string Id { get; }

        /// <summary>
        /// 
        /// 
        /// 	in: string
        /// 	out: string
        /// 
        /// </summary>
        public string Account { get; }

        /// <summary>
        /// Date the payment was entered in our systems, not the date of actual payment which is commonly called the Process Date.
        /// 
        /// 	in: string ($date-time)
        /// 	out: string ($date-time)
        /// 
        /// </summary>
        public DateTime EntryDate { get; }

        /// <summary>
        /// 
        /// 
        /// 	in: string ($date-time)
        /// 	out: string ($date-time)
        /// 
        /// </summary>
        public DateTime ProcessDate { get; }

        /// <summary>
        /// 
        /// 
        /// 	in: number
        /// 	out: number
        /// 
        /// </summary>
        public decimal Amount { get; }

        /// <summary>
        /// 
        /// 
        /// 	in: string
        /// 	out: string
        /// 
        /// </summary>
        public PaymentStatus Status { get; }

        /// <summary>
        /// Pending covers NotProcessed, Authorized, PreAuthorized, Scheduled and Processing. Any
        /// other status, including statuses added later, counts as not pending.
        /// </summary>
        public bool IsPending => Status == PaymentStatus.NotProcessed || Status == PaymentStatus.Authorized || Status == PaymentStatus.PreAuthorized || Status == PaymentStatus.Scheduled || Status == PaymentStatus.Processing;

        /// <summary>
        /// 
        /// 
        /// 	in: string
        /// 	out: string
        /// 
        /// </summary>
        public string PayerName { get; }

        /// <summary>
        /// 
        /// 
        /// 	in: string
        /// 	out: string
        /// 
        /// </summary>
        public PaymentSource Source { get; }

        /// <summary>
        /// 
        /// 
        /// 	in: string
        /// 	out: string
        /// 
        /// </summary>
        public string ConfirmationCode { get; }

        /// <summary>
        /// 
        /// 
        /// 	in: string
        /// 	out: string
        /// 
        /// </summary>
        public string Comment { get; }

        /// <summary>
        /// 
        /// 
        /// 	in: string
        /// 	out: string
        /// 
        /// </summary>
        public string Note { get; }

        /// <summary>
        /// 
        /// 
        /// 	in: string
        /// 	out: string
        /// 
        /// </summary>
        public PaymentMethod Method { get; }

        /// <summary>
        /// 
        /// 
        /// 	in: string
        /// 	out: string
        /// 
        /// </summary>
        public CardType? CardType { get; }

        /// <summary>
        /// CardType is nullable because only card payments have one.
        /// </summary>
        public Payment(
            string id,
            string account,
            DateTime entryDate,
            DateTime processDate,
            decimal amount,
            PaymentStatus status,
            string payerName,
            PaymentSource source,
            string confirmationCode,
            string comment,
            string note,
            PaymentMethod method,
            CardType? cardType)
        {
            Id = id;
            Account = account;
            EntryDate = entryDate;
            ProcessDate = processDate;
            Amount = amount;
            Status = status;
            PayerName = payerName;
            Source = source;
            ConfirmationCode = confirmationCode;
            Comment = comment;
            Note = note;
            Method = method;
            CardType = cardType;
        }
    }
}
