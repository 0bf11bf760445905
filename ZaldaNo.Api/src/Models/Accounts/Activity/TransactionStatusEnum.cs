using System.ComponentModel;

namespace ZaldaNo.Api.Models.Accounts.Activity
{
    /// <summary>
    /// The status of the transaction (pending, applied, scheduled, etc.   )
    /// </summary>
    public enum TransactionStatusEnum
    {
        /// <summary>
        /// Unpaid follows UnknownValue, so it is 5 and UnknownValue is 4.
        /// </summary>
        [Description("None")] None,

        [Description("Pending")] Pending,

        [Description("Applied")] Applied,

        [Description("Scheduled")] Scheduled,

        [Description("Unknown")] UnknownValue,

        [Description("Unpaid")] Unpaid
    }
}
