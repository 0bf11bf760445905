namespace ZaldaNo.Api.Models.Accounts
{
    /// <summary>
    /// Billing method, numbered explicitly from Paper 0 to UnknownValue 3.
    /// </summary>
    public enum BillingMethodEnum
    {
        Paper = 0,
        Paperless = 1,
        ThirdParty = 2,
        UnknownValue = 3
    }
}
