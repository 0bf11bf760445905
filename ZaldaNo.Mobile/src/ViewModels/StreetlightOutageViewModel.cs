/*
 * Backs the streetlight outage menu page and exposes one localized text. The text is loaded at
 * construction and loaded again whenever a LanguageChanged message arrives from the language
 * selection view model.
 */
using System;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.ViewModels.Navigation;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.ViewModels
{
    [MenuItem(Category = MenuItemCategoryEnum.Outages, Order = 3, Title = "Report a Streetlight Out", Image = "ZaldaNo.Mobile.Resources.svgs.streelight.svg", Visibility = MenuItemVisibilityEnum.Both)]
    public class StreetlightOutageViewModel : BaseControllerViewModel, IMenuItem
    {
        private string _streetlightOutageViewText;
        public StreetlightOutageViewModel()
        {
            LoadText();
            // When the language changes then reload the text message.
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, "LanguageChanged", (sender) =>
            {
                LoadText();
            });
        }

        public string StreetlightOutageViewText
        {
            get => _streetlightOutageViewText;
            set
            {
                // Ordinal comparison, so the page is notified only when the resolved text differs
                // from the current one.
                if (!string.Equals(_streetlightOutageViewText, value, StringComparison.Ordinal))
                {
                    _streetlightOutageViewText = value;
                    NotifyPropertyChanged();
                }
            }
        }
        /// <summary>
        /// The single place the text is resolved, used both at start-up and by the language-change
        /// handler.
        /// </summary>
        void LoadText()
        {
            StreetlightOutageViewText = LocalizationExtensions.Localized("streetlightOutageViewText");
        }
    }
}
