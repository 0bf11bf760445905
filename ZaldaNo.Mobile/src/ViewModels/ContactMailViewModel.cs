/*
 * Holds the localized text for a postal-mail contact view that is registered as a Contact Us menu
 * item: a heading, three address lines, a description and four location strings. All nine values
 * come from resource keys through LoadText, which the constructor calls once and then again on
 * every LanguageChanged message from LanguageSelectionViewModel. Setters compare ordinally and
 * notify only on a real change, so a language switch updates just the entries whose translations
 * differ. No configuration or service is read here; the address itself is resource text, so
 * changing it means editing the localized resources rather than this class.
 */
using System;
using Xamarin.Forms;

using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.ViewModels.Navigation;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// Order 3 places this entry after Email (1) and Phone (2) within the ContactUs category, with
    /// the same Both visibility as those two.
    /// </summary>
    [MenuItem(Category = MenuItemCategoryEnum.ContactUs,
        Order = 3, Title = "Mail",
        Image = "ZaldaNo.Mobile.Resources.svgs.envelope.svg",
        Visibility = MenuItemVisibilityEnum.Both)]
    public class ContactMailViewModel : BaseControllerViewModel, IMenuItem
    {
        private string _contactMailingViewOurMailingAddress;
        public string ContactMailingViewOurMailingAddress
        {
            get => _contactMailingViewOurMailingAddress;
            set
            {
                // The comparison is ordinal and case-sensitive, so a translation that differs only
                // in letter case still counts as a change and notifies.
                if (string.Equals(_contactMailingViewOurMailingAddress, value, StringComparison.Ordinal))
                    return;
                _contactMailingViewOurMailingAddress = value;
                NotifyPropertyChanged(nameof(ContactMailingViewOurMailingAddress));
            }
        }

        /// <summary>
        /// Each address line is a separate bound property, so each line is localized and notified
        /// on its own rather than as one joined string.
        /// </summary>
        private string _contactMailingViewOurMailingAddressLine1;
        public string ContactMailingViewOurMailingAddressLine1 { 
            get => _contactMailingViewOurMailingAddressLine1;
            set
            {
                if (string.Equals(_contactMailingViewOurMailingAddressLine1, value, StringComparison.Ordinal))
                    return;
                _contactMailingViewOurMailingAddressLine1 = value;
                NotifyPropertyChanged(nameof(ContactMailingViewOurMailingAddressLine1));
            }
        }

        private string _contactMailingViewOurMailingAddressLine2;
        public string ContactMailingViewOurMailingAddressLine2
        {
            get => _contactMailingViewOurMailingAddressLine2;
            set
            {
                if (string.Equals(_contactMailingViewOurMailingAddressLine2, value, StringComparison.Ordinal))
                    return;
                _contactMailingViewOurMailingAddressLine2 = value;
                NotifyPropertyChanged(nameof(ContactMailingViewOurMailingAddressLine2));
            }
        }

        private string _contactMailingViewOurMailingAddressLine3;
        public string ContactMailingViewOurMailingAddressLine3
        {
            get => _contactMailingViewOurMailingAddressLine3;
            set
            {
                if (string.Equals(_contactMailingViewOurMailingAddressLine3, value, StringComparison.Ordinal))
                    return;
                _contactMailingViewOurMailingAddressLine3 = value;
                NotifyPropertyChanged(nameof(ContactMailingViewOurMailingAddressLine3));
            }
        }

        private string _contactMailingViewDescription;
        public string ContactMailingViewDescription
        {
            get => _contactMailingViewDescription;
            set
            {
                if (string.Equals(_contactMailingViewDescription, value, StringComparison.Ordinal))
                    return;
                _contactMailingViewDescription = value;
                NotifyPropertyChanged(nameof(ContactMailingViewDescription));
            }
        }

        /// <summary>
        /// Location1 through Location4 share this pattern; adding another location needs a field, a
        /// property and a matching assignment in LoadText.
        /// </summary>
        private string _contactMailingViewLocation1;
        public string ContactMailingViewLocation1
        {
            get => _contactMailingViewLocation1;
            set
            {
                if (string.Equals(_contactMailingViewLocation1, value, StringComparison.Ordinal))
                    return;
                _contactMailingViewLocation1 = value;
                NotifyPropertyChanged(nameof(ContactMailingViewLocation1));
            }
        }

        private string _contactMailingViewLocation2;
        public string ContactMailingViewLocation2
        {
            get => _contactMailingViewLocation2;
            set
            {
                if (string.Equals(_contactMailingViewLocation2, value, StringComparison.Ordinal))
                    return;
                _contactMailingViewLocation2 = value;
                NotifyPropertyChanged(nameof(ContactMailingViewLocation2));
            }
        }

        private string _contactMailingViewLocation3;
        public string ContactMailingViewLocation3
        {
            get => _contactMailingViewLocation3;
            set
            {
                if (string.Equals(_contactMailingViewLocation3, value, StringComparison.Ordinal))
                    return;
                _contactMailingViewLocation3 = value;
                NotifyPropertyChanged(nameof(ContactMailingViewLocation3));
            }
        }

        private string _contactMailingViewLocation4;
        public string ContactMailingViewLocation4
        {
            get => _contactMailingViewLocation4;
            set
            {
                if (string.Equals(_contactMailingViewLocation4, value, StringComparison.Ordinal))
                    return;
                _contactMailingViewLocation4 = value;
                NotifyPropertyChanged(nameof(ContactMailingViewLocation4));
            }
        }

        /// <summary>
        /// Unlike the Email and Phone view models this constructor takes no service, because
        /// everything shown comes from localized resources.
        /// </summary>
        public ContactMailViewModel()
        {
            LoadText();
            // Reruns LoadText for this instance on each LanguageChanged message; the sender is
            // ignored.
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, "LanguageChanged", (sender) =>
            {
                LoadText();
            });
        }

        /// <summary>
        /// The assignments fire PropertyChanged in the order listed, heading first and Location4
        /// last, and only for values whose text changed.
        /// </summary>
        private void LoadText()
        {
            ContactMailingViewOurMailingAddress = "contactMailingViewOurMailingAddress".Localized();
            ContactMailingViewOurMailingAddressLine1 = "contactMailingViewOurMailingAddressLine1".Localized();
            ContactMailingViewOurMailingAddressLine2 = "contactMailingViewOurMailingAddressLine2".Localized();
            ContactMailingViewOurMailingAddressLine3 = "contactMailingViewOurMailingAddressLine3".Localized();
            ContactMailingViewDescription = "contactMailingViewDescription".Localized();
            ContactMailingViewLocation1 = "contactMailingViewLocation1".Localized();
            ContactMailingViewLocation2 = "contactMailingViewLocation2".Localized();
            ContactMailingViewLocation3 = "contactMailingViewLocation3".Localized();
            ContactMailingViewLocation4 = "contactMailingViewLocation4".Localized();
        }
    }


}
