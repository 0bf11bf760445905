/*
 * Gives a page the privacy policy address. The title is set once in the constructor and is not
 * reloaded on language changes. The URL is fetched from the content config service on every
 * appearance.
 */
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.ViewModels.Common;
using System;
using System.Threading.Tasks;

namespace ZaldaNo.Mobile.ViewModels
{
    public class PrivacyPolicyViewModel : BaseControllerViewModel
    {
        private readonly IContentConfigService _contentConfigService;

        public Uri PrivacyPolicyUrl
        {
            get => privacyPolicyUrl;
            private set
            {
                // Uri == compares values, so assigning an equal address raises no notification.
                if (privacyPolicyUrl == value)
                {
                    return;
                }

                privacyPolicyUrl = value;
                NotifyPropertyChanged();
            }
        }

        private Uri privacyPolicyUrl;

        public PrivacyPolicyViewModel(IContentConfigService contentConfigService)
        {
            _contentConfigService = contentConfigService;
            Title = "privacypolicyviewTitle".Localized();
        }

        protected override Task OnAppearingAsync()
        {
            // Read again on each appearance, so a changed configured URL shows up the next time
            // the page opens.
            PrivacyPolicyUrl = _contentConfigService.GetPrivacyPolicyUrl();
            return base.OnAppearingAsync();
        }
    }
}
