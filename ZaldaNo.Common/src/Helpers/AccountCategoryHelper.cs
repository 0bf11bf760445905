using System;
using ZaldaNo.Common.Constants;

namespace ZaldaNo.Common.Helpers
{
    /// <summary>
    /// Account Category Helpers
    /// </summary>
    public class AccountCategoryHelper
    {
        /// <summary>
        /// Account Category '02' is returned when AccountType = '04' and SA relationship is one/many -> many
        /// </summary>
        /// <param name="cac">Account Category</param>
        /// <returns>True when SA &lt;-> Account relationship is many-many</returns>
        public static bool GetIsSummaryAccount(string cac)
        {
            if (cac != null && cac.Equals(AccountCategoryConstants.CollectiveBillingAccount, StringComparison.CurrentCultureIgnoreCase))
            {
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Account Category '03' is returned when AccountType = '04' and SA relationship is one/many -> one
        /// </summary>
        /// <param name="cac">Account Category</param>
        /// <returns>True when SA &lt;-> Account relationship is many-one</returns>
        public static bool GetIsSundryAccount(string cac)
        {
            if (cac != null && cac.Equals(AccountCategoryConstants.SundryAccounts, StringComparison.CurrentCultureIgnoreCase))
            {
                return true;
            }

            return false;
        }

    }
}
