namespace ZaldaNo.Api.Models.Accounts
{
    /// <summary>
    /// Contribution totals for the good neighbor fund on one account.
    /// </summary>
    public class AccountGoodNeighborFund
    {
        /// <summary>
        /// Amount of last payment contribution to fund
        /// 	in: number
        /// 	out: decimal
        /// </summary>
        public decimal LastPaymentContribution { get; }

        /// <summary>
        /// Total amount of contribution to good neighbor fund in current year
        /// 	in: number
        /// 	out: decimal
        /// </summary>
        public decimal YTDContribution { get; }

        /// <summary>
        /// Both amounts are stored unvalidated; zero means no contribution.
        /// </summary>
        public AccountGoodNeighborFund(decimal lastPaymentContribution, decimal ytdContribution)
        {
            LastPaymentContribution = lastPaymentContribution;
            YTDContribution = ytdContribution;
        }
    }
}
