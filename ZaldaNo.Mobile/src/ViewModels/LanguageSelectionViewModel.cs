using System;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.ViewModels.Common;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// Chooses the application's language (English, Spanish or the device's). Continue stores the
    /// choice, loads the content in that language and sends "LanguageChanged", on which every
    /// screen reloads its texts.
    /// </summary>
    public class LanguageSelectionViewModel : BaseControllerViewModel
    {
        /// <summary>
        /// The message sent, with this view model as its sender, once the texts of a new language
        /// are loaded.
        /// </summary>
        public const string LanguageChanged = LanguageCommonConstant.LanguageChanged;

        private readonly IContentConfigService _contentConfigService;

        public bool ISiOS => Device.RuntimePlatform == Device.iOS;

        public bool ISAndroid => !ISiOS;

        public bool RadioEnglish
        {
            get => _language == LanguageNameConstant.English;
            set { if (value) { Choose(LanguageNameConstant.English); } }
        }

        public bool RadioSpanish
        {
            get => _language == LanguageNameConstant.Spanish;
            set { if (value) { Choose(LanguageNameConstant.Spanish); } }
        }

        public bool RadioAutomatic
        {
            get => _language == LanguageNameConstant.Automatic;
            set { if (value) { Choose(LanguageNameConstant.Automatic); } }
        }

        public string LanguageSelectionViewRadioEnglish { get; private set; }
        public string LanguageSelectionViewRadioSpanish { get; private set; }
        public string LanguageSelectionViewRadioAutomatic { get; private set; }
        public string LanguageSelectionViewContinueButton { get; private set; }

        public bool LoaderBusyStatus { get; private set; }

        public bool ContinueButtonVisibility => !LoaderBusyStatus;

        public Command ContinueCommand { get; }

        private string _language;

        public LanguageSelectionViewModel(IContentConfigService contentConfigService)
        {
            _contentConfigService = contentConfigService;
            _language = LocalizationService.Instance().getApplicationLanguage();
            ContinueCommand = new Command(async () => await ContinueAsync().ConfigureAwait(true));
            LoadText();
        }

        private void Choose(string language)
        {
            if (_language == language)
            {
                return;
            }

            _language = language;
            NotifyPropertyChanged(nameof(RadioEnglish));
            NotifyPropertyChanged(nameof(RadioSpanish));
            NotifyPropertyChanged(nameof(RadioAutomatic));
        }

        private async Task ContinueAsync()
        {
            LoaderBusyStatus = true;
            try
            {
                LocalizationService.Instance().setApplicationLanguage(_language);
                // The content comes in one language; a failed fetch keeps the one loaded, and the
                // texts it lacks come from the new language's own file.
                await _contentConfigService.InitializeAsync().ConfigureAwait(true);
                LocalizationService.Instance().loadLanguageDictionary(_contentConfigService.GetMobileLanguageContent());
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
            finally
            {
                LoaderBusyStatus = false;
            }

            LoadText();
            MessagingCenter.Send(this, LanguageChanged);
        }

        private void LoadText()
        {
            Title = "languageSelectionViewHeading".Localized();
            LanguageSelectionViewRadioEnglish = "languageSelectionViewRadioEnglish".Localized();
            LanguageSelectionViewRadioSpanish = "languageSelectionViewRadioSpanish".Localized();
            LanguageSelectionViewRadioAutomatic = "languageSelectionViewRadioAutomatic".Localized();
            LanguageSelectionViewContinueButton = "languageSelectionViewContinueButton".Localized();
        }
    }
}
