namespace ZaldaNo.Api.Models.Outages
{
    /// <summary>
    /// Outcome values in upper case plus UnknownValue, valued by position from 0.
    /// </summary>
    public enum ResultTypeEnum
    {
        SUCCESS,
        FAILED,
        UnknownValue
    }
}
