/*
 * Wraps a list of payments as an immutable list.
 */
using System.Collections.Generic;
using System.Collections.Immutable;

namespace ZaldaNo.Api.Models.Accounts.Payments
{
    public class PaymentActivityResult
    {
        /// <summary>
        /// 
        /// 
        /// 	in: [#Payment]
        /// 	out: [#Payment]
        /// 
        /// </summary>
        public ImmutableList<Payment> Payments { get; }

        public PaymentActivityResult(IList<Payment> payments)
        {
            // A null input is swapped for an empty list before copying, so Payments is never null.
            Payments = (payments ?? new List<Payment>()).ToImmutableList();
        }
    }
}
