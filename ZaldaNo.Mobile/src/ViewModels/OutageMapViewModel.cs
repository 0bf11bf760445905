/*
 * Gives the outage map view its web address. Each time the page appears, OnAppearingAsync asks the
 * content configuration service for the address and assigns StormCentralUrl before the base
 * appearing logic runs. The setter goes through SetProperty, so a bound view is told of the new
 * value.
 */
using System;
using System.Threading.Tasks;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.ViewModels.Navigation;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// The storm center's outage map web page, in the Outages menu between the report and the
    /// summary.
    /// </summary>
    [MenuItem(Category = MenuItemCategoryEnum.Outages, Order = 1, Title = "Outage Map", Image = "ZaldaNo.Mobile.Resources.svgs.map-marked-alt.svg", Visibility = MenuItemVisibilityEnum.Both)]
    public class OutageMapViewModel : BaseControllerViewModel, IMenuItem
    {
        private Uri _stormCentralUrl;
        private readonly IContentConfigService _contentConfigService;

        public Uri StormCentralUrl
        {
            get => _stormCentralUrl;
            private set => SetProperty(ref _stormCentralUrl, value);
        }

        public OutageMapViewModel(IContentConfigService contentConfigService)
        {
            _contentConfigService = contentConfigService;
        }

        protected override Task OnAppearingAsync()
        {
            // Fetched on every appearance instead of once in the constructor.
            StormCentralUrl = _contentConfigService.GetStormCentralUrl();
            return base.OnAppearingAsync();
        }
    }
}
