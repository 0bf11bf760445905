/*
 * Exposes four localized text properties for a chat contact view and keeps them in step with the
 * current language. The constructor fills them once through LoadText and then subscribes to the
 * LanguageChanged message from LanguageSelectionViewModel, which reruns LoadText. Each setter
 * compares ordinally and raises a change notification only when the text actually differs, so a
 * reload with unchanged translations leaves bindings untouched.
 */
using System;
using Xamarin.Forms;

using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.ViewModels.Common;

namespace ZaldaNo.Mobile.ViewModels
{
    public class ContactChatViewModel : BaseControllerViewModel
    {
        private string _contactChatViewCHATTxt;
        public string ContactChatViewCHATTxt { 
            get => _contactChatViewCHATTxt;
            set
            {
                // Ordinal comparison means a reload that yields the same string returns here
                // without notifying, while a change from null to any text still notifies because
                // string.Equals(null, "x") is false.
                if (string.Equals(_contactChatViewCHATTxt, value, StringComparison.Ordinal))
                    return;
                _contactChatViewCHATTxt = value;
                NotifyPropertyChanged(nameof(ContactChatViewCHATTxt));
            }
        }


        private string _contactChatViewAvailableHoursTxt;
        public string ContactChatViewAvailableHoursTxt
        {
            get => _contactChatViewAvailableHoursTxt;
            set
            {
                if (string.Equals(_contactChatViewAvailableHoursTxt, value, StringComparison.Ordinal))
                    return;
                _contactChatViewAvailableHoursTxt = value;
                NotifyPropertyChanged(nameof(ContactChatViewAvailableHoursTxt));
            }
        }

        private string _contactChatViewMessageTxt;
        public string ContactChatViewMessageTxt
        {
            get => _contactChatViewMessageTxt;
            set
            {
                if (string.Equals(_contactChatViewMessageTxt, value, StringComparison.Ordinal))
                    return;
                _contactChatViewMessageTxt = value;
                NotifyPropertyChanged(nameof(ContactChatViewMessageTxt));
            }
        }

        private string _contactChatViewLearnMoreTxt;
        public string ContactChatViewLearnMoreTxt
        {
            get => _contactChatViewLearnMoreTxt;
            set
            {
                if (string.Equals(_contactChatViewLearnMoreTxt, value, StringComparison.Ordinal))
                    return;
                _contactChatViewLearnMoreTxt = value;
                NotifyPropertyChanged(nameof(ContactChatViewLearnMoreTxt));
            }
        }

        /// <summary>
        /// Text is loaded before subscribing, so the bound properties have values as soon as the
        /// instance exists rather than only after the first language change.
        /// </summary>
        public ContactChatViewModel()
        {
            LoadText();
            // The subscription is registered against this instance, so each constructed view model
            // reloads its own text on every LanguageChanged message sent by a
            // LanguageSelectionViewModel; the sender argument is not used.
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, "LanguageChanged", (sender) =>
            {
                LoadText();
            });
        }

        /// <summary>
        /// Reassigns all four properties from their resource keys, leaving it to each setter to
        /// decide whether a PropertyChanged event is raised.
        /// </summary>
        private void LoadText()
        {
            ContactChatViewCHATTxt = "contactChatViewCHATTxt".Localized();
            ContactChatViewAvailableHoursTxt = "contactChatViewAvailableHoursTxt".Localized();
            ContactChatViewMessageTxt = "contactChatViewMessageTxt".Localized();
            ContactChatViewLearnMoreTxt = "contactChatViewLearnMoreTxt".Localized();
        }
    }
}
