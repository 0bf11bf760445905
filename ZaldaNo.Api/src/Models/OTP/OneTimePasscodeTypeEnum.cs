namespace ZaldaNo.Api.Models.OTP
{
    /// <summary>
    /// Passcode delivery channel, numbered explicitly: Text 0, Voice 1, Email 2.
    /// </summary>
    public enum OneTimePasscodeTypeEnum
    {
        Text = 0,
        Voice = 1,
        Email = 2
    }
}
