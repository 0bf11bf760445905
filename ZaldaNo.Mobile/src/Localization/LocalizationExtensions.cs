namespace ZaldaNo.Mobile.Localization
{
    /// <summary>
    /// "key".Localized() gives the text of the key in the app's current language.
    /// </summary>
    public static class LocalizationExtensions
    {
        public static string Localized(this string key)
        {
            return LocalizationService.Instance().Translate(key);
        }
    }
}
