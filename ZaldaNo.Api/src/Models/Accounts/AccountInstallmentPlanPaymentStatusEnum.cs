/*
 * Installment plan payment status; explicit numbers fix each value, from Unpaid 0 to UnknownValue
 * 5.
 */
namespace ZaldaNo.Api.Models.Accounts
{
    public enum AccountInstallmentPlanPaymentStatusEnum
    {
        Unpaid = 0,
        PartialPayment = 1,
        Paid = 2,
        Defaulted = 3,
        NoGoodCheck = 4,
        UnknownValue = 5
    }
}
