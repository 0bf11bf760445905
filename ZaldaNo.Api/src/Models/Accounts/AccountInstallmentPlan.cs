using ZaldaNo.Common;

using System;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace ZaldaNo.Api.Models.Accounts
{
    /// <summary>
    /// An installment plan offered on an account, with its scheduled payments and any follow-up
    /// plan.
    /// </summary>
    public class AccountInstallmentPlan
    {
        /// <summary>
        /// Whether the customer needs to sign the plan
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        public bool RequireSignature { get; }

        /// <summary>
        /// Whether the customer has a subsequent plan
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        public bool HasSubsequentPlan { get; }

        /// <summary>
        /// Whether the plan has been signed
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        public bool IsSigned { get; }

        /// <summary>
        /// installment plan status
        /// 	in: string
        /// 	out: string
        /// </summary>
        public AccountInstallmentPlanStatusEnum Status { get; }

        /// <summary>
        /// total amount owed
        /// 	in: string
        /// 	out: string
        /// </summary>
        public decimal AmountOwed { get; }

        /// <summary>
        /// date the plan was offerred
        /// 	in: string
        /// 	out: string
        /// </summary>
        public DateTime DateOfferred { get; }

        /// <summary>
        /// date the plan was accepted
        /// 	in: string
        /// 	out: string
        /// </summary>
        public DateTime? DateAccepted { get; }

        /// <summary>
        /// date the plan was signed
        /// 	in: string
        /// 	out: string
        /// </summary>
        public DateTime? DateSigned { get; }

        /// <summary>
        /// installment plan payments
        /// 	in: [object]
        /// 	out: [object]
        /// </summary>
        public IImmutableList<AccountInstallmentPlanPayment> Payments { get; }

        /// <summary>
        /// if a subsequent plan is in place, the amount owed in that plan. otherwise 0.
        /// 	in: number
        /// 	out: number
        /// </summary>
        public decimal AmountOwedInNextPlan { get; }

        /// <summary>
        /// if a subsequent plan is in place, the date scheduled. otherwise ""
        /// 	in: string ($date)
        /// 	out: string ($date)
        /// </summary>
        public DateTime? DateOfNextPlan { get; }

        /// <summary>
        /// if a subsequent plan is in place, the number of payments. otherwise 0.
        /// 	in: number
        /// 	out: number
        /// </summary>
        public int NumPaymentsInNextPlan { get; }

        /// <summary>
        /// dateAccepted and dateSigned are null for a plan that is offered but not yet accepted or
        /// signed.
        /// </summary>
        public AccountInstallmentPlan(
            bool requireSignature,
            bool hasSubsequentPlan,
            bool isSigned,
            AccountInstallmentPlanStatusEnum status,
            decimal amountOwed,
            DateTime dateOfferred,
            DateTime? dateAccepted,
            DateTime? dateSigned,
            IList<AccountInstallmentPlanPayment> payments,
            decimal amountOwedInNextPlan,
            DateTime? dateOfNextPlan,
            int numPaymentsInNextPlan)
        {
            RequireSignature = requireSignature;
            HasSubsequentPlan = hasSubsequentPlan;
            IsSigned = isSigned;
            Status = status;
            // A null list becomes an empty immutable list, so Payments is never null. Later
            // changes to the caller's list do not show here.
            Payments = payments?.ToImmutableList() ?? new List<AccountInstallmentPlanPayment>().ToImmutableList();
            AmountOwed = amountOwed;
            DateOfferred = dateOfferred;
            DateAccepted = dateAccepted;
            DateSigned = dateSigned;
            AmountOwedInNextPlan = amountOwedInNextPlan;
            // Null means no next plan. The related amount and count are expected to be 0 in that
            // case.
            DateOfNextPlan = dateOfNextPlan;
            NumPaymentsInNextPlan = numPaymentsInNextPlan;
        }
    }
}
