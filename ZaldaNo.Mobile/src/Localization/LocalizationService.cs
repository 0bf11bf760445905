using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using Xamarin.Essentials;
using ZaldaNo.Api.Models.Content;
using ZaldaNo.Mobile.Services.ContentConfigService;

namespace ZaldaNo.Mobile.Localization
{
    /// <summary>
    /// The app's texts: those of the loaded content first, then the app's own en.json or es.json
    /// for keys the content lacks. The chosen language ("english", "spanish" or "automatic") is
    /// kept in the preferences under LanguageCommonConstant.Language.
    /// </summary>
    public class LocalizationService
    {
        private static readonly LocalizationService _instance = new LocalizationService();

        public IContentConfigService _contentConfigService;

        private Dictionary<string, string> _dictionary = new Dictionary<string, string>();
        private readonly Dictionary<string, Dictionary<string, string>> _fallbacks = new Dictionary<string, Dictionary<string, string>>();

        public static LocalizationService Instance()
        {
            return _instance;
        }

        public string getApplicationLanguage()
        {
            return Preferences.Get(LanguageCommonConstant.Language, LanguageNameConstant.Automatic);
        }

        public void setApplicationLanguage(string language)
        {
            Preferences.Set(LanguageCommonConstant.Language, language);
        }

        /// <summary>
        /// "en" or "es": the chosen language, or for "automatic" the device's.
        /// </summary>
        public string getCurrentAutomaticApplicationLanguageTwoLetters()
        {
            switch (getApplicationLanguage())
            {
                case LanguageNameConstant.English:
                    return LanguageNameConstant.en;
                case LanguageNameConstant.Spanish:
                    return LanguageNameConstant.es;
                default:
                    return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == LanguageNameConstant.es
                        ? LanguageNameConstant.es
                        : LanguageNameConstant.en;
            }
        }

        /// <summary>
        /// Each text of the content becomes the key of its property name with the first letter
        /// lowered (LoginviewEmailHint is "loginviewEmailHint").
        /// </summary>
        public void loadLanguageDictionary(MobileLanguageContent content)
        {
            var dictionary = new Dictionary<string, string>();
            if (content != null)
            {
                foreach (var property in typeof(MobileLanguageContent).GetProperties())
                {
                    if (property.PropertyType == typeof(string) && property.GetValue(content) is string text)
                    {
                        dictionary[char.ToLowerInvariant(property.Name[0]) + property.Name.Substring(1)] = text;
                    }
                }
            }

            _dictionary = dictionary;
        }

        /// <summary>
        /// The text for the key; the key itself when neither the content nor the language file
        /// holds it.
        /// </summary>
        public string Translate(string key)
        {
            if (key == null)
            {
                return null;
            }

            if (_dictionary.TryGetValue(key, out var text) || GetFallback(getCurrentAutomaticApplicationLanguageTwoLetters()).TryGetValue(key, out text))
            {
                return text;
            }

            return key;
        }

        private Dictionary<string, string> GetFallback(string language)
        {
            lock (_fallbacks)
            {
                if (!_fallbacks.TryGetValue(language, out var fallback))
                {
                    var fileName = language == LanguageNameConstant.es ? LanguageFileNameConstant.Spanish : LanguageFileNameConstant.English;
                    using (var stream = typeof(LocalizationService).GetTypeInfo().Assembly.GetManifestResourceStream("ZaldaNo.Mobile.Resources.internationalization." + fileName))
                    using (var reader = new StreamReader(stream))
                    {
                        fallback = JsonConvert.DeserializeObject<Dictionary<string, string>>(reader.ReadToEnd());
                    }

                    _fallbacks[language] = fallback;
                }

                return fallback;
            }
        }
    }
}
