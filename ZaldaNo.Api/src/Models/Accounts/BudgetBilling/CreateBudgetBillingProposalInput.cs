/*
 * Carries the budget plan being accepted. Required applies only where data-annotation validation
 * runs, since the constructor also accepts null.
 */
using System.ComponentModel.DataAnnotations;

namespace ZaldaNo.Api.Models.Accounts.BudgetBilling
{
    public class CreateBudgetBillingProposalInput
    {
        [Required]
        public BudgetPlan Plan { get; }

        public CreateBudgetBillingProposalInput(BudgetPlan plan)
        {
            Plan = plan;
        }
    }
}
