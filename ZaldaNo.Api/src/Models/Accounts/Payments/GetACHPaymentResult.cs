using ZaldaNo.Common;

using System;

namespace ZaldaNo.Api.Models.Accounts.Payments
{
    /// <summary>
    /// Data shown before an ACH payment: where it applies, what is due and a timestamp.
    /// </summary>
    public class GetACHPaymentResult
    {
        /// <summary>
        /// Service address
        /// 	in: [#Address]
        /// 	out: [#Address]
        /// </summary>
        public Address ServiceAddress { get; }

        /// <summary>
        /// Due date for service
        /// 	in: string ($date)
        /// 	out: string ($date)
        /// </summary>
        public DateTime? DueDate { get; }

        /// <summary>
        /// amount due for service
        /// 	in: number ($double)
        /// 	out: number ($double)
        /// </summary>
        public decimal AmountDue { get; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public string Timestamp { get; }

        /// <summary>
        /// dueDate may be null when no due date is known. The timestamp is an opaque string.
        /// </summary>
        public GetACHPaymentResult(Address serviceAddress, DateTime? dueDate, decimal amountDue, string timestamp)
        {
            ServiceAddress = serviceAddress;
            DueDate = dueDate;
            AmountDue = amountDue;
            Timestamp = timestamp;
        }
    }
}
