using System.ComponentModel;

namespace ZaldaNo.Api.Models.Accounts.Activity
{
    /// <summary>
    /// The action that can be taken on a transaction (pay with Kubra, pay with third party, view bill, OBF, etc.   )
    /// </summary>
    public enum TransactionActionEnum
    {
        [Description("None")] None,

        [Description("KubraPayment")] KubraPayment,

        [Description("OtherPayment")] OtherPayment,

        /// <summary>
        /// The description strings here include a stray ")", and code that reads the description
        /// gets that exact text.
        /// </summary>
        [Description("ViewBill)")] ViewBill,

        [Description("OBF)")] OBF,

        [Description("Unknown")] UnknownValue
    }
}
