/*
 * Shows the selected account's phone number and service address, each next to a localized caption.
 * Captions are set by LoadText at construction and again on every "LanguageChanged" message from
 * LanguageSelectionViewModel. Data are set by the overridden refresh method, which reads them from
 * the base class's AccountInfo. Every setter notifies only when the ordinal string comparison
 * finds a real change.
 */
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Common;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.ViewModels.Common;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// Unlike the agreement details view model, this class keeps no reference to the content config
    /// service; it uses it only to get the refresh-failed message for the base constructor.
    /// </summary>
    public class AccountSettingsViewModel : BaseControllerRefreshableAccountViewModel
    {
        /// <summary>
        /// Copies of the account's display values, overwritten on every refresh from AccountInfo.
        /// </summary>
        private string _phoneNumber;
        private string _addrLine1;
        private string _addrLine2;
        private string _addrCity;
        private string _addrState;
        private string _addrZipcode;
        /// <summary>
        /// Caption fields written only by LoadText, one per label, including the caption for the
        /// update action.
        /// </summary>
        private string _accountSettingsViewPhoneNumberTxt;
        private string _accountSettingsViewAddressLine1Txt;
        private string _accountSettingsViewAddressLine2Txt;
        private string _accountSettingsViewCityTxt;
        private string _accountSettingsViewUpdateTxt;
        private string _accountSettingsViewStateTxt;
        private string _accountSettingsViewZipTxt;

        /// <summary>
        /// The setter is public, unlike the agreement screen's data properties, so a two-way
        /// binding can write here; the next refresh replaces any such edit with the account's
        /// value.
        /// </summary>
        public string PhoneNumber
        {
            get => _phoneNumber;
            set
            {
                // An ordinal comparison catches any character difference; for example, "Main St"
                // versus "main st" counts as a change and notifies.
                if (string.Equals(_phoneNumber, value, StringComparison.Ordinal))
                    return;
                _phoneNumber = value;
                NotifyPropertyChanged(nameof(PhoneNumber));
            }
        }

        public string AddrLine1
        {
            get => _addrLine1;
            set
            {
                // Same early-return guard as PhoneNumber; assigning an identical line leaves
                // bindings untouched.
                if (string.Equals(_addrLine1, value, StringComparison.Ordinal))
                    return;
                _addrLine1 = value;
                NotifyPropertyChanged(nameof(AddrLine1));
            }
        }

        public string AddrLine2
        {
            get => _addrLine2;
            set
            {
                if (string.Equals(_addrLine2, value, StringComparison.Ordinal))
                    return;
                _addrLine2 = value;
                NotifyPropertyChanged(nameof(AddrLine2));
            }
        }

        public string AddrCity
        {
            get => _addrCity;
            set
            {
                if (string.Equals(_addrCity, value, StringComparison.Ordinal))
                    return;
                _addrCity = value;
                NotifyPropertyChanged(nameof(AddrCity));
            }
        }

        public string AddrState
        {
            get => _addrState;
            set
            {
                if (string.Equals(_addrState, value, StringComparison.Ordinal))
                    return;
                _addrState = value;
                NotifyPropertyChanged(nameof(AddrState));
            }
        }

        public string AddrZipcode
        {
            get => _addrZipcode;
            set
            {
                // Compared as text, so a zip code such as "02134" keeps its leading zero and is
                // compared character by character.
                if (string.Equals(_addrZipcode, value, StringComparison.Ordinal))
                    return;
                _addrZipcode = value;
                NotifyPropertyChanged(nameof(AddrZipcode));
            }
        }

        public string AccountSettingsViewPhoneNumberTxt
        {
            get => _accountSettingsViewPhoneNumberTxt;
            set
            {
                if (string.Equals(_accountSettingsViewPhoneNumberTxt, value, StringComparison.Ordinal))
                    return;
                _accountSettingsViewPhoneNumberTxt = value;
                NotifyPropertyChanged(nameof(AccountSettingsViewPhoneNumberTxt));
            }
        }

        public string AccountSettingsViewAddressLine1Txt
        {
            get => _accountSettingsViewAddressLine1Txt;
            set
            {
                if (string.Equals(_accountSettingsViewAddressLine1Txt, value, StringComparison.Ordinal))
                    return;
                _accountSettingsViewAddressLine1Txt = value;
                NotifyPropertyChanged(nameof(AccountSettingsViewAddressLine1Txt));
            }
        }

        public string AccountSettingsViewAddressLine2Txt
        {
            get => _accountSettingsViewAddressLine2Txt;
            set
            {
                if (string.Equals(_accountSettingsViewAddressLine2Txt, value, StringComparison.Ordinal))
                    return;
                _accountSettingsViewAddressLine2Txt = value;
                NotifyPropertyChanged(nameof(AccountSettingsViewAddressLine2Txt));
            }
        }

        public string AccountSettingsViewCityTxt
        {
            get => _accountSettingsViewCityTxt;
            set
            {
                if (string.Equals(_accountSettingsViewCityTxt, value, StringComparison.Ordinal))
                    return;
                _accountSettingsViewCityTxt = value;
                NotifyPropertyChanged(nameof(AccountSettingsViewCityTxt));
            }
        }

        public string AccountSettingsViewUpdateTxt
        {
            get => _accountSettingsViewUpdateTxt;
            set
            {
                if (string.Equals(_accountSettingsViewUpdateTxt, value, StringComparison.Ordinal))
                    return;
                _accountSettingsViewUpdateTxt = value;
                NotifyPropertyChanged(nameof(AccountSettingsViewUpdateTxt));
            }
        }

        public string AccountSettingsViewStateTxt
        {
            get => _accountSettingsViewStateTxt;
            set
            {
                if (string.Equals(_accountSettingsViewStateTxt, value, StringComparison.Ordinal))
                    return;
                _accountSettingsViewStateTxt = value;
                NotifyPropertyChanged(nameof(AccountSettingsViewStateTxt));
            }
        }

        public string AccountSettingsViewZipTxt
        {
            get => _accountSettingsViewZipTxt;
            set
            {
                if (string.Equals(_accountSettingsViewZipTxt, value, StringComparison.Ordinal))
                    return;
                _accountSettingsViewZipTxt = value;
                NotifyPropertyChanged(nameof(AccountSettingsViewZipTxt));
            }
        }

        /// <summary>
        /// Constructor for AccountSettingsViewModel.
        /// </summary>
        /// <param name="accountInfo">An initialized AccountInfoViewModel containing information about the selected account.</param>
        /// <param name="contentConfigService">A content configuration service.</param>
        public AccountSettingsViewModel(AccountInfoViewModel accountInfo, IContentConfigService contentConfigService)
            : base(contentConfigService.RefreshFailedMessage(), accountInfo)
        {
            // Runs before the subscription so the captions are filled as soon as the object
            // exists, not only after the first language switch.
            LoadText();

            // The handler ignores the sender and reloads every caption; unchanged translations are
            // skipped by the setters, so only changed labels notify.
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, "LanguageChanged", (sender) =>
            {
                LoadText();
            });
        }

        /// <summary>
        /// Each key is resolved in the current language and assigned through its setter, so calling
        /// it again after a language switch is harmless.
        /// </summary>
        void LoadText()
        {
            AccountSettingsViewPhoneNumberTxt = LocalizationExtensions.Localized("accountSettingsViewPhoneNumberTxt");
            AccountSettingsViewAddressLine1Txt = LocalizationExtensions.Localized("accountSettingsViewAddressLine1Txt");
            AccountSettingsViewAddressLine2Txt = LocalizationExtensions.Localized("accountSettingsViewAddressLine2Txt");
            AccountSettingsViewCityTxt = LocalizationExtensions.Localized("accountSettingsViewCityTxt");
            // Loaded with the other captions so a language switch changes the update label at the
            // same time as the field labels.
            AccountSettingsViewUpdateTxt = LocalizationExtensions.Localized("accountSettingsViewUpdateTxt");
            AccountSettingsViewStateTxt = LocalizationExtensions.Localized("accountSettingsViewStateTxt");
            AccountSettingsViewZipTxt = LocalizationExtensions.Localized("accountSettingsViewZipTxt");
        }

        /// <summary>
        /// Both parameters are ignored; the values come from AccountInfo.Account, so this method
        /// shows whatever that object currently holds.
        /// </summary>
        protected override Task RefreshViewModelFromAccountAsync(AccountNumber accountNumber, AccountResult account)
        {
            // Display is used rather than a raw number, so the screen shows the phone number in
            // the form the account object provides for display.
            PhoneNumber = AccountInfo.Account.Telephone.Display;
            // All five address parts come from the service address and are assigned one by one,
            // each notifying separately when its value differs.
            AddrLine1 = AccountInfo.Account.ServiceAddress.Line1;
            AddrLine2 = AccountInfo.Account.ServiceAddress.Line2;
            AddrCity = AccountInfo.Account.ServiceAddress.City;
            AddrState = AccountInfo.Account.ServiceAddress.State;
            AddrZipcode = AccountInfo.Account.ServiceAddress.Zip;

            // Nothing is awaited, so the refresh finishes synchronously and returns an
            // already-completed task to satisfy the override's signature.
            return Task.CompletedTask;
        }
    }
}
