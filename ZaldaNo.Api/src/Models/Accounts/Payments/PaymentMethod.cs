/*
 * Two payment-method enums whose first four members are the same, in the same order;
 * PaymentMethodEnum adds UnknownValue as 4.
 */
namespace ZaldaNo.Api.Models.Accounts.Payments
{
    /// <summary>
    /// Type of payment method
    /// </summary>
    public enum PaymentMethod
    {
        CreditCard,
        DebitCard,
        Checking,
        Cash
    }

    public enum PaymentMethodEnum
    {
        CreditCard,
        DebitCard,
        Checking,
        Cash,
        UnknownValue
    }
}
