namespace ZaldaNo.Common.Constants
{
    /// <summary>
    /// Codes are two-character strings, so keep the leading zero and compare them as text: "01" is
    /// not 1, and "R1" is not numeric.
    /// </summary>
    public class AccountCategoryConstants
    {
        /// <summary>
        /// Utility Billing Account
        /// </summary>
        public const string UtilityBillingAccount = "01";
        /// <summary>
        /// Collective Billing Account
        /// </summary>
        public const string CollectiveBillingAccount = "02";
        /// <summary>
        /// Sundry Accounts
        /// </summary>
        public const string SundryAccounts = "03";
        /// <summary>
        /// Marketer Supplier Accounts
        /// </summary>
        public const string MarketerSupplierAccounts = "04";
        /// <summary>
        /// Revenue Distribution
        /// </summary>
        public const string RevenueDistribution = "R1";
    }
}
