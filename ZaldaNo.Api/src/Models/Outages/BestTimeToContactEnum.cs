namespace ZaldaNo.Api.Models.Outages
{
    /// <summary>
    /// Preferred contact time, valued by position from Morning 0 to Evening 2.
    /// </summary>
    public enum BestTimeToContactEnum
    {
        Morning,
        Afternoon,
        Evening
    }
}
