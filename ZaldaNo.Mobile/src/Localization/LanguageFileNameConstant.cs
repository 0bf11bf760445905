/*
 * Gives the JSON file names for English and Spanish as constants.
 */
namespace ZaldaNo.Mobile.Localization
{
	public class LanguageFileNameConstant
	{
		public const string English = "en.json";
		public const string Spanish = "es.json";
	}
}
