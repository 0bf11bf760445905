/*
 * Shows the special programs an account is enrolled in, each with a localized label, plus two
 * localized header texts. The base account view model receives the refresh-failure message from
 * the content config service and the shared account info. Each account refresh goes through
 * RefreshViewModelFromAccountAsync, which rebuilds Programs and sets every item's DisplayText from
 * its program type. The two header texts load at construction and reload on each LanguageChanged
 * message. Program labels change only on the next account refresh, because the language handler
 * does not touch Programs.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Common;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.ViewModels.Common;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.ViewModels
{
    public class ProgramEnrollmentAndEligibilityViewModel : BaseControllerRefreshableAccountViewModel
    {
        private readonly AccountInfoViewModel _accountInfo;
        private ObservableCollection<SpecialProgram> _programs;
        private string _programEnrollmentAndEligibilityViewEnrolledProgramTxt;
        private string _programEnrollmentAndEligibilityViewMsg;
        /// <summary>
        /// The setter compares by reference, so every refresh assigns a new collection and always
        /// notifies bindings, even when the programs are the same.
        /// </summary>
        public ObservableCollection<SpecialProgram> Programs
        {
            get => _programs;
            set
            {
                if (!Equals(value, _programs))
                {
                    _programs = value;
                    NotifyPropertyChanged();
                }
            }
        }
        public string ProgramEnrollmentAndEligibilityViewEnrolledProgramTxt
        {
            get => _programEnrollmentAndEligibilityViewEnrolledProgramTxt;
            set
            {
                // Ordinal comparison means a reload that resolves to the same string raises no
                // change notification; only a real text change does.
                if (!string.Equals(_programEnrollmentAndEligibilityViewEnrolledProgramTxt, value, StringComparison.Ordinal))
                {
                    _programEnrollmentAndEligibilityViewEnrolledProgramTxt = value;
                    NotifyPropertyChanged();
                }
            }
        }
        public string ProgramEnrollmentAndEligibilityViewMsg
        {
            get => _programEnrollmentAndEligibilityViewMsg;
            set
            {
                if (!string.Equals(_programEnrollmentAndEligibilityViewMsg, value, StringComparison.Ordinal))
                {
                    _programEnrollmentAndEligibilityViewMsg = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The refresh-failed text is read from the content config service once, here, and handed
        /// to the base class together with the shared account info.
        /// </summary>
        public ProgramEnrollmentAndEligibilityViewModel(AccountInfoViewModel accountInfo, IContentConfigService contentConfig) : base(refreshFailedMessage: contentConfig.RefreshFailedMessage(), accountInfo: accountInfo)
        {
            _accountInfo = accountInfo;
            // The title is localized once; the LanguageChanged handler below reloads only the two
            // texts set in LoadText, not the title.
            Title = LocalizationExtensions.Localized("programEnrollmentAndEligibilityViewTitle");
            // Starts idle, waiting for a command, rather than in a busy state.
            BusyStatus = BusyStatusEnum.AwaitingCommand;
            // Loads the texts before subscribing, so they are filled for the first display and not
            // only after the first language change.
            LoadText();
            // When the language changes then reload the text message.
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, "LanguageChanged", (sender) =>
            {
                LoadText();
            });
        }
        private void LoadText()
        {
            ProgramEnrollmentAndEligibilityViewEnrolledProgramTxt = LocalizationExtensions.Localized("programEnrollmentAndEligibilityViewEnrolledProgramTxt");
            ProgramEnrollmentAndEligibilityViewMsg = LocalizationExtensions.Localized("programEnrollmentAndEligibilityViewMsg");
        }
        /// <summary>
        /// Does no asynchronous work and returns an already completed task. It wraps the account's
        /// EnrolledPrograms in a fresh observable collection and labels each item by its Type.
        /// </summary>
        protected override Task RefreshViewModelFromAccountAsync(AccountNumber accountNumber, AccountResult account)
        {
            Programs = new ObservableCollection<SpecialProgram>(account.EnrolledPrograms);
            foreach (var program in Programs)
            {
                // Cleared first so a program whose type falls through to the default branch shows
                // an empty label instead of text from an earlier refresh.
                program.DisplayText = "";
                switch (program.Type)
                {
                    // Each listed type maps to a resource key built as "specialProgramEnum" plus
                    // the enum member name. For example, HomeEnergyAssistanceProgramHEAP reads
                    // "specialProgramEnumHomeEnergyAssistanceProgramHEAP".
                    case SpecialProgramEnum.DepartmentofSocialServicesDSS:
                        program.DisplayText = LocalizationExtensions.Localized("specialProgramEnumDepartmentofSocialServicesDSS");
                        break;
                    case SpecialProgramEnum.ElderlyBlindandDisabledEBD:
                        program.DisplayText = LocalizationExtensions.Localized("specialProgramEnumElderlyBlindandDisabledEBD");
                        break;
                    case SpecialProgramEnum.ExtraSecurityPlanESP:
                        program.DisplayText = LocalizationExtensions.Localized("specialProgramEnumExtraSecurityPlanESP");
                        break;
                    case SpecialProgramEnum.GoodNeighbourFundContributorGNFC:
                        program.DisplayText = LocalizationExtensions.Localized("specialProgramEnumGoodNeighbourFundContributorGNFC");
                        break;
                    case SpecialProgramEnum.GoodNeighborFundRecipientGNFR:
                        program.DisplayText = LocalizationExtensions.Localized("specialProgramEnumGoodNeighborFundRecipientGNFR");
                        break;
                    case SpecialProgramEnum.HomeEnergyAssistanceProgramHEAP:
                        program.DisplayText = LocalizationExtensions.Localized("specialProgramEnumHomeEnergyAssistanceProgramHEAP");
                        break;
                    case SpecialProgramEnum.LowIncomeBillDiscountProgramLIBDP:
                        program.DisplayText = LocalizationExtensions.Localized("specialProgramEnumLowIncomeBillDiscountProgramLIBDP");
                        break;
                    case SpecialProgramEnum.LifeSupportEquipmentLSE:
                        program.DisplayText = LocalizationExtensions.Localized("specialProgramEnumLifeSupportEquipmentLSE");
                        break;
                    case SpecialProgramEnum.MedicalOrHospitalizationNote:
                        program.DisplayText = LocalizationExtensions.Localized("specialProgramEnumMedicalOrHospitalizationNote");
                        break;
                    case SpecialProgramEnum.PublicAssistance:
                        program.DisplayText = LocalizationExtensions.Localized("specialProgramEnumPublicAssistance");
                        break;
                    case SpecialProgramEnum.SelfAttest:
                        program.DisplayText = LocalizationExtensions.Localized("specialProgramEnumSelfAttest");
                        break;
                    case SpecialProgramEnum.SupplementalSecurityIncomeSSI:
                        program.DisplayText = LocalizationExtensions.Localized("specialProgramEnumSupplementalSecurityIncomeSSI");
                        break;
                    case SpecialProgramEnum.SpecialCode:
                        program.DisplayText = LocalizationExtensions.Localized("specialProgramEnumSpecialCode");
                        break;
                    case SpecialProgramEnum.VeteranOrActiveMilitary:
                        program.DisplayText = LocalizationExtensions.Localized("specialProgramEnumVeteranOrActiveMilitary");
                        break;
                    // UnknownValue gets its own localized label; only types with no case reach the
                    // default branch.
                    case SpecialProgramEnum.UnknownValue:
                        program.DisplayText = LocalizationExtensions.Localized("specialProgramEnumUnknownValue");
                        break;
                    // Unlisted types keep the empty DisplayText set above.
                    default:
                        break;
                }
            }
            return Task.CompletedTask;
        }
    }
}
