/*
 * Supplies the contact email link for a Contact Us menu entry. The URL comes from
 * IContentConfigService and is fetched again every time the view appears, before the base
 * appearing logic runs.
 */
using System;
using System.Threading.Tasks;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.ViewModels.Navigation;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// Order 1 puts this entry ahead of Phone (2) and Mail (3) in the same ContactUs category.
    /// </summary>
    [MenuItem(Category = MenuItemCategoryEnum.ContactUs,
        Order = 1, Title = "Email",
        Image = "ZaldaNo.Mobile.Resources.svgs.at.svg",
        Visibility = MenuItemVisibilityEnum.Both)]
    public class ContactEmailViewModel : BaseControllerViewModel, IMenuItem
    {
        private Uri _contactEmailUrl;
        public Uri ContactEmailUrl
        {
            get => _contactEmailUrl;
            private set
            {
                // Uri overloads == to compare by value, so fetching an equal address again on a
                // later appearance raises no change notification.
                if (_contactEmailUrl == value)
                    return;
                _contactEmailUrl = value;
                NotifyPropertyChanged(nameof(ContactEmailUrl));
            }
        }

        private readonly IContentConfigService _contentConfigService;

        public ContactEmailViewModel(IContentConfigService contentConfigService)
        {
            _contentConfigService = contentConfigService;
        }

        protected override Task OnAppearingAsync()
        {
            ContactEmailUrl = _contentConfigService.GetContactEmailUrl();
            return base.OnAppearingAsync();
        }
    }
}
