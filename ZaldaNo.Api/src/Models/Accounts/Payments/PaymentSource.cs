namespace ZaldaNo.Api.Models.Accounts.Payments
{
    /// <summary>
    /// Source where a payment was made
    /// </summary>
    public enum PaymentSource
    {
        EZPay,
        IVR,
        EBill,
        CheckFree,
        MetaVante,
        Internal
    }

    /// <summary>
    /// Same members as PaymentSource plus UnknownValue at 6.
    /// </summary>
    public enum PaymentSourceEnum {
        EZPay,
    IVR,
        EBill,
        CheckFree,
        MetaVante,
        Internal,
        UnknownValue
    }
}
