/*
 * Defines the transaction kinds for account activity, each tagged with a Description attribute
 * holding its display text.
 */
using System.ComponentModel;

namespace ZaldaNo.Api.Models.Accounts.Activity
{
    /// <summary>
    /// The transaction type.
    /// </summary>
    public enum TransactionTypeEnum
    {
        /// <summary>
        /// Values are numbered implicitly from zero in declaration order, so None is 0 and
        /// inserting a member renumbers every later one.
        /// </summary>
        [Description("None")] None,

        [Description("Payment")] Payment,

        [Description("Bill")] Bill,

        [Description("Credit")] Credit,

        [Description("Fee")] Fee,

        [Description("Reversal")] Reversal,

        [Description("Transfer")] Transfer,

        [Description("Debit")] Debit,

        [Description("Other")] Other,

        [Description("Installment")] Installment,

        /// <summary>
        /// UnknownValue is 10, after Installment.
        /// </summary>
        [Description("Unknown")] UnknownValue
    }
}
