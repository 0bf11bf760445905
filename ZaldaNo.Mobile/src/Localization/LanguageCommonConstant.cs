/*
 * Holds two string constants whose values equal their names.
 */
namespace ZaldaNo.Mobile.Localization
{
	public class LanguageCommonConstant
	{
		public const string LanguageChanged = "LanguageChanged";
		public const string Language = "Language";
	}
}
