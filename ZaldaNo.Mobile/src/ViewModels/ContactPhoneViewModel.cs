/*
 * Backs the phone contact view with emergency and contact-center numbers from content
 * configuration, localized labels, and a command that opens the device dialer. The constructor
 * reads IContentConfigService once, copies display strings into get-only properties, then loads
 * the labels and subscribes to LanguageChanged so that only the labels are refreshed when the
 * language changes. The numbers, hours and TTY value have no setters and no change notification,
 * so they stay as read for the life of the instance. CallCommand treats its bound parameter as the
 * number to dial and hands it to the Xamarin.Essentials PhoneDialer.
 */
using System;
using System.Windows.Input;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.ViewModels.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// Order 2 sits between Email (1) and Mail (3) in the ContactUs category.
    /// </summary>
    [MenuItem(Category = MenuItemCategoryEnum.ContactUs,
        Order = 2, Title = "Phone",
        Image = "ZaldaNo.Mobile.Resources.svgs.headphones-alt.svg",
        Visibility = MenuItemVisibilityEnum.Both)]
    public class ContactPhoneViewModel : BaseControllerViewModel, IMenuItem
    {
        /// <summary>
        /// The command parameter must be a string holding the number to dial, because the
        /// constructor casts it directly.
        /// </summary>
        public ICommand CallCommand { get; }    
        /// <summary>
        /// These get-only values are set once in the constructor from contact content and raise no
        /// PropertyChanged, so bindings never receive an update for them.
        /// </summary>
        public string ElectricEmergencyTollFreeNumber { get; }
        public string ElectricEmergencyLocalNumber { get; }
        public string GasEmergencyTollFreeNumber { get; }

        /// <summary>
        /// Hours and TTY are plain configuration strings, not localized resources, and are not
        /// reloaded when the language changes.
        /// </summary>
        public string ContactCenterHours { get; }
        public string ContactCenterTollFreeNumber { get; }
        public string ContactCenterLocalNumber { get; }
        public string ContactCenterTTY { get; }

        private string _contactPhoneViewEmergencyNumbers;
        public string ContactPhoneViewEmergencyNumbers { 
            get => _contactPhoneViewEmergencyNumbers;
            set
            {
                // Uses the same ordinal no-change guard as the other labels, so an unchanged
                // translation after a language switch raises nothing.
                if (string.Equals(_contactPhoneViewEmergencyNumbers, value, StringComparison.Ordinal))
                    return;

                _contactPhoneViewEmergencyNumbers = value;
                NotifyPropertyChanged(nameof(ContactPhoneViewEmergencyNumbers));
            }
        }

        private string _contactPhoneViewEmergencyTime;
        public string ContactPhoneViewEmergencyTime
        {
            get => _contactPhoneViewEmergencyTime;
            set
            {
                if (string.Equals(_contactPhoneViewEmergencyTime, value, StringComparison.Ordinal))
                    return;
                _contactPhoneViewEmergencyTime = value;
                NotifyPropertyChanged(nameof(ContactPhoneViewEmergencyTime));
            }
        }

        private string _contactPhoneViewElectricInterruption;
        public string ContactPhoneViewElectricInterruption
        {
            get => _contactPhoneViewElectricInterruption;
            set
            {
                if (string.Equals(_contactPhoneViewElectricInterruption, value, StringComparison.Ordinal))
                    return;
                _contactPhoneViewElectricInterruption = value;
                NotifyPropertyChanged(nameof(ContactPhoneViewElectricInterruption));
            }
        }

        private string _contactPhoneViewTollFreeText;
        public string ContactPhoneViewTollFreeText { 
            get => _contactPhoneViewTollFreeText;
            set
            {
                if (string.Equals(_contactPhoneViewTollFreeText, value, StringComparison.Ordinal))
                    return;
                _contactPhoneViewTollFreeText = value;
                NotifyPropertyChanged(nameof(ContactPhoneViewTollFreeText));
            }
        }

        private string _contactPhoneViewTollLocalText;
        public string ContactPhoneViewTollLocalText
        {
            get => _contactPhoneViewTollLocalText;
            set
            {
                if (string.Equals(_contactPhoneViewTollLocalText, value, StringComparison.Ordinal))
                    return;
                _contactPhoneViewTollLocalText = value;
                NotifyPropertyChanged(nameof(ContactPhoneViewTollLocalText));
            }
        }

        private string _contactPhoneViewHours;
        public string ContactPhoneViewHours { 
            get => _contactPhoneViewHours;
            set
            {
                if (string.Equals(_contactPhoneViewHours, value, StringComparison.Ordinal))
                    return;
                _contactPhoneViewHours = value;
                NotifyPropertyChanged(nameof(ContactPhoneViewHours));
            }
        }

        private string _contactPhoneViewTddTty;
        public string ContactPhoneViewTddTty
        {
            get => _contactPhoneViewTddTty;
            set
            {
                if (string.Equals(_contactPhoneViewTddTty, value, StringComparison.Ordinal))
                    return;
                _contactPhoneViewTddTty = value;
                NotifyPropertyChanged(nameof(ContactPhoneViewTddTty));
            }
        }

        private string _contactPhoneViewNaturalGas;
        public string ContactPhoneViewNaturalGas { 
            get => _contactPhoneViewNaturalGas;
            set
            {
                if (string.Equals(_contactPhoneViewNaturalGas, value, StringComparison.Ordinal))
                    return;
                _contactPhoneViewNaturalGas = value;
                NotifyPropertyChanged(nameof(ContactPhoneViewNaturalGas));
            }
        }

        private string _contactPhoneViewCustomerContactText;
        public string ContactPhoneViewCustomerContactText { 
            get => _contactPhoneViewCustomerContactText;
            set 
            { 
                if (string.Equals(_contactPhoneViewCustomerContactText, value, StringComparison.Ordinal))
                    return;
                _contactPhoneViewCustomerContactText = value;
                NotifyPropertyChanged(nameof(ContactPhoneViewCustomerContactText));
            }
        }

        private string _contactPhoneViewCustomerContactDescription;
        public string ContactPhoneViewCustomerContactDescription 
        { 
            get => _contactPhoneViewCustomerContactDescription;
            set 
            { 
                if (string.Equals(_contactPhoneViewCustomerContactDescription, value, StringComparison.Ordinal))
                    return;
                _contactPhoneViewCustomerContactDescription = value;
                NotifyPropertyChanged(nameof(ContactPhoneViewCustomerContactDescription));
            }
        }

        public ContactPhoneViewModel(IContentConfigService contentConfigService)
        {
            // The content is read only here, so configuration changes made after construction are
            // not reflected in this instance.
            var contactContent = contentConfigService.GetContactContent();

            // The parameter is cast directly: a null parameter reaches Call as null, while a
            // non-string parameter throws InvalidCastException when the command executes.
            CallCommand = new Command(obj => Call((string)obj));
            // The null-conditional ?.Display yields null when an entry is absent, leaving the
            // property null instead of throwing; TTY and hours below are taken as plain strings
            // with no Display step.
            ElectricEmergencyTollFreeNumber = contactContent.ElectricEmergencyTollFreeNumber?.Display;
            ElectricEmergencyLocalNumber = contactContent.ElectricEmergencyLocalNumber?.Display;
            GasEmergencyTollFreeNumber = contactContent.GasEmergencyTollFreeNumber?.Display;
            ContactCenterTollFreeNumber = contactContent.ContactCenterTollFreeNumber?.Display;
            ContactCenterLocalNumber = contactContent.ContactCenterLocalNumber?.Display;
            ContactCenterTTY = contactContent.ContactCenterTTY;
            ContactCenterHours = contactContent.ContactCenterHours;

            // Labels are loaded before subscribing, so they are populated from construction
            // onward.
            LoadText();

            MessagingCenter.Subscribe<LanguageSelectionViewModel>(
                this, "LanguageChanged",
                (sender) =>
                {
                    LoadText();
                });
        }

        /// <summary>
        /// Passes the number unchanged to PhoneDialer.Open; nothing here catches its exceptions, so
        /// they propagate out of the command execution.
        /// </summary>
        private void Call(string phoneNumber)
        {
            PhoneDialer.Open(phoneNumber);
        }

        /// <summary>
        /// Reloads only the ten label properties and leaves the configured numbers exactly as they
        /// were read in the constructor.
        /// </summary>
        private void LoadText()
        {
            ContactPhoneViewEmergencyNumbers = "contactPhoneViewEmergencyNumbers".Localized();
            ContactPhoneViewEmergencyTime = "contactPhoneViewEmergencyTime".Localized();
            ContactPhoneViewElectricInterruption = "contactPhoneViewElectricInterruption".Localized();
            ContactPhoneViewTollFreeText = "contactPhoneViewTollFreeText".Localized();
            ContactPhoneViewTollLocalText = "contactPhoneViewTollLocalText".Localized();
            ContactPhoneViewHours = "contactPhoneViewHours".Localized();
            ContactPhoneViewTddTty = "contactPhoneViewTddTty".Localized();
            ContactPhoneViewNaturalGas = "contactPhoneViewNaturalGas".Localized();
            ContactPhoneViewCustomerContactText = "contactPhoneViewCustomerContactText".Localized();
            ContactPhoneViewCustomerContactDescription = "contactPhoneViewCustomerContactDescription".Localized();
        }
    }
}
