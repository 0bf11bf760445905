namespace ZaldaNo.Api.Models.Accounts
{
    /// <summary>
    /// Manual or AutoPay setting, numbered explicitly from 0 to 2.
    /// </summary>
    public enum PaymentMethodEnum
    {
        Manual = 0,
        AutoPay = 1,
        UnknownValue = 2
    }
}
