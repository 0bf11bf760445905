namespace ZaldaNo.Api.Models.Accounts.Payments
{
    /// <summary>
    /// Types of 3rd party credit card
    /// </summary>
    public enum CardType
    {
        Visa,
        Mastercard,
        AmericanExpress,
        Discover
    }
}
