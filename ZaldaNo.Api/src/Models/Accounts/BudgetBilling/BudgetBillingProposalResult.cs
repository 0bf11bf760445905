/*
 * Wraps a proposed budget plan, which holds a nullable effective date, an adjustment month and a
 * monthly amount. All values are fixed at construction and exposed read-only.
 */
using System;

namespace ZaldaNo.Api.Models.Accounts.BudgetBilling
{
    public class BudgetBillingProposalResult
    {
        public BudgetPlan Plan { get; }

        public BudgetBillingProposalResult(BudgetPlan plan)
        {
            Plan = plan;
        }
    }

    public class BudgetPlan
    {
        public DateTime? EffectiveDate { get; }
        public Common.Month AdjustmentMonth { get; }
        public decimal MonthlyAmount { get; }

        public BudgetPlan(DateTime? effectiveDate, Common.Month adjustmentMonth, decimal monthlyAmount)
        {
            EffectiveDate = effectiveDate;
            AdjustmentMonth = adjustmentMonth;
            MonthlyAmount = monthlyAmount;
        }
    }
}
