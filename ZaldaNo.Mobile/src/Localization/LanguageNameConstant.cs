namespace ZaldaNo.Mobile.Localization
{
	public class LanguageNameConstant
	{
		//Language Names
		public const string English = "english";
		public const string Spanish = "spanish";
		/// <summary>
		/// Means follow the device language.
		/// </summary>
		public const string Automatic = "automatic";

		//Language Two Letters Names
		public const string es = "es";
		public const string en = "en";
	}
}
