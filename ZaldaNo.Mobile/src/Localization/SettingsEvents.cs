namespace ZaldaNo.Mobile.Localization
{
    /// <summary>
    /// Messages sent when a setting changes.
    /// </summary>
    public static class SettingsEvents
    {
        public const string LanguageChanged = LanguageCommonConstant.LanguageChanged;
    }
}
