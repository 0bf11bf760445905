/*
 * Installment plan status; explicit values run from Offered 0 to UnknownValue 5, independent of
 * member order.
 */
namespace ZaldaNo.Api.Models.Accounts
{
    public enum AccountInstallmentPlanStatusEnum
    {
        Offered = 0,
        Negotiated = 1,
        Active = 2,
        Defaulted = 3,
        Paid = 4,
        UnknownValue = 5
    }
}
