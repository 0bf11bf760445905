using ZaldaNo.Common;

namespace ZaldaNo.Api.Models.Accounts
{
    /// <summary>
    /// Budget billing totals for one account. Per AccountResult, this is null when budget billing
    /// is not active.
    /// </summary>
    public class AccountBudgetBilling
    {
        /// <summary>
        /// BudgetPlan is a nested type of the BudgetBilling type in ZaldaNo.Common.
        /// </summary>
        public BudgetBilling.BudgetPlan Plan { get; }

        /// <summary>
        /// Total Budget Charges Year To Date
        /// 	in: number
        /// 	out: number
        /// </summary>
        public decimal ChargesYTD { get; }

        /// <summary>
        /// Total Budget Payments Year To Date
        /// 	in: number
        /// 	out: number
        /// </summary>
        public decimal PaymentsYTD { get; }

        /// <summary>
        /// Total amount due for budget bill
        /// 	in: number
        /// 	out: number
        /// </summary>
        public decimal AmountDue { get; }

        /// <summary>
        /// Total Installments Billed
        /// 	in: number
        /// 	out: number
        /// </summary>
        public decimal TotalInstallmentsBilled { get; }

        /// <summary>
        /// All amounts are stored as given. No relation between charges, payments and amount due is
        /// enforced here.
        /// </summary>
        public AccountBudgetBilling(
            BudgetBilling.BudgetPlan plan,
            decimal chargesYTD,
            decimal paymentsYTD,
            decimal amountDue,
            decimal totalInstallmentsBilled)
        {
            Plan = plan;
            ChargesYTD = chargesYTD;
            PaymentsYTD = paymentsYTD;
            AmountDue = amountDue;
            TotalInstallmentsBilled = totalInstallmentsBilled;
        }
    }
}
