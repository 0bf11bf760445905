using System;
using System.Threading.Tasks;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.ViewModels.Common;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// The web page for someone who is not a customer yet (no account to link), from the content's
    /// links.
    /// </summary>
    public class NonUserAccountAssociationViewModel : BaseControllerViewModel
    {
        private readonly IContentConfigService _contentConfigService;

        public Uri AccountAssociationUri { get; private set; }

        public NonUserAccountAssociationViewModel(IContentConfigService contentConfigService)
        {
            _contentConfigService = contentConfigService;
            Title = "nonUserAccountAssociationView".Localized();
        }

        protected override Task OnAppearingAsync()
        {
            AccountAssociationUri = _contentConfigService.GetNonAccountUrl();
            return base.OnAppearingAsync();
        }
    }
}
