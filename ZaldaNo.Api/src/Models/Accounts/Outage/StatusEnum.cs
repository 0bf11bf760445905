namespace ZaldaNo.Api.Models.Accounts.Outage
{
    /// <summary>
    /// Numbered explicitly; Unknown (5) and UnknownValue (6) are distinct members.
    /// </summary>
    public enum StatusEnum
    {
        Unassigned = 0,
        Assigned = 1,
        EnRoute = 2,
        OnSite = 3,
        Restored = 4,
        Unknown = 5,
        UnknownValue = 6
    }
}
