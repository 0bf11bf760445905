/*
 * Shows the terms and conditions page, with its URL taken from the content config service each
 * time the page appears. Reading the URL on appearing, not in the constructor, means a changed
 * configuration shows up on the next visit.
 */
using System;
using System.Threading.Tasks;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.ViewModels.Common;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// ViewModel for viewing Terms and conditions
    /// </summary>
	public class TermsAndConditionsViewModel : BaseControllerViewModel
	{
        private readonly IContentConfigService _contentConfigService;
        private Uri _termsConditionsUrl;
        public Uri TermsConditionsUrl
        {
            get => _termsConditionsUrl;
            private set
            {
                // Uri overloads the equality operators to compare values, so the same address read
                // again raises no change notification.
                if (_termsConditionsUrl != value)
                {
                    _termsConditionsUrl = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public TermsAndConditionsViewModel(IContentConfigService contentConfigService)
        {
            _contentConfigService = contentConfigService;
            Title = LocalizationExtensions.Localized("termsAndConditionsViewModelTitle");
        }

        protected override Task OnAppearingAsync()
        {
            TermsConditionsUrl = _contentConfigService.GetTermsConditionsUrl();
            // Lets the base class finish its own appearing work after the URL is set.
            return base.OnAppearingAsync();
        }
    }
}
