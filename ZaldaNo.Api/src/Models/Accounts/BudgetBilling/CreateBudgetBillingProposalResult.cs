/*
 * Empty result type with no members, returned by the budget proposal POST.
 */
namespace ZaldaNo.Api.Models.Accounts.BudgetBilling
{
    public class CreateBudgetBillingProposalResult
    {
        public CreateBudgetBillingProposalResult()
        {
        }
    }
}
