/*
 * Carries two read-only budget billing text strings, assigned only in the constructor, so a new
 * instance is needed to change either one.
 */
namespace ZaldaNo.Api.Models.Content
{
    public class BudgetBillingPlansContent
    {
        public string MonthlyAmountInformation { get; }
        public string AdjustmentMonthInformation { get; }
        public BudgetBillingPlansContent(string monthlyAmountInformation, string adjustmentMonthInformation)
        {
            MonthlyAmountInformation = monthlyAmountInformation;
            AdjustmentMonthInformation = adjustmentMonthInformation;
        }
    }
}
