/*
 * Runs the meter-reading submission screen. It loads the meters for the current account, or for an
 * account a guest has looked up, and sets up the form for the selected meter's service, hardware
 * and rate type. It then collects typed readings or photos, checks them, and hands a
 * CreateMeterReadingInput to the confirmation page. RefreshViewModelFromAccountAsync fills Meters
 * and selects the first one; the SelectedMeter setter calls PageSetup, which sets the
 * StandardMeter, DemandMeter, TOUMeter and IsGas flags that photo handling, validation and payload
 * building all branch on. Demand meters go through four steps (IsKwh, IsKw, IsCum, IsFinal) driven
 * by StepBarNextCommand and StepBarBackCommand. OnSubmitMeterReadingCommand validates through
 * CheckFieldsAsync, may set readings aside in tempData so another meter can be added, and finally
 * NavigateToTermsConditionsPage builds the payload, pushes the confirmation page and refreshes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ZaldaNo.Api;
using ZaldaNo.Api.Models;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Api.Models.Accounts.MeterReading;
using ZaldaNo.Common;
using ZaldaNo.Mobile.Controls;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.MarkupExtensions;
using ZaldaNo.Mobile.Models;
using ZaldaNo.Mobile.Services.AccountApiService;
using ZaldaNo.Mobile.Services.AlertService;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.Services.EventTrackingService;
using ZaldaNo.Mobile.Services.FeatureService;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.ViewModels.Navigation;
using Microsoft.AppCenter.Crashes;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System.IO;
using ZaldaNo.Mobile.Validation;
using Xamarin.Essentials;
using Xamarin.Forms;
using Application = Xamarin.Forms.Application;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// Menu metadata for this page: Profile category, order 3, the given title and SVG resource,
    /// and MenuItemVisibilityEnum.Both. The class builds on the refreshable account base and
    /// overrides its OnAppearingAsync and RefreshViewModelFromAccountAsync hooks.
    /// </summary>
    [MenuItem(Category = MenuItemCategoryEnum.Profile, Order = 3, Title = "Submit a Meter Reading", Image =
  "ZaldaNo.Mobile.Resources.svgs.MeterReadingBlue72px.svg", Visibility = MenuItemVisibilityEnum.Both)]

    public class AccountMeterReadViewModel : BaseControllerRefreshableAccountViewModel, IMenuItem
    {
        /// <summary>
        /// Every label property below uses the same pattern. An ordinal string comparison skips
        /// both the write and the change notification when the value is unchanged, so when LoadText
        /// runs again after a language change, only bindings whose text really changed are
        /// notified. Each backing field stays null until the constructor calls LoadText.
        /// </summary>
        string accountMeterReadViewFindAccountButton;

        /// <summary>
        /// Text for the find-account button, read from the resource key of the same name by
        /// LoadText.
        /// </summary>
        public string AccountMeterReadViewFindAccountButton
        {
            get => accountMeterReadViewFindAccountButton;
            set
            {
                if (string.Equals(accountMeterReadViewFindAccountButton, value, StringComparison.Ordinal))
                {
                    return;
                }

                accountMeterReadViewFindAccountButton = value;
                NotifyPropertyChanged(nameof(AccountMeterReadViewFindAccountButton));
            }
        }

        /// <summary>
        /// Prompt text for the find-account flow; like every label here it is only written by
        /// LoadText.
        /// </summary>
        string accountMeterReadViewPleaseFindAccountText;

        public string AccountMeterReadViewPleaseFindAccountText
        {
            get => accountMeterReadViewPleaseFindAccountText;
            set
            {
                if (string.Equals(accountMeterReadViewPleaseFindAccountText, value, StringComparison.Ordinal))
                {
                    return;
                }

                accountMeterReadViewPleaseFindAccountText = value;
                NotifyPropertyChanged(nameof(AccountMeterReadViewPleaseFindAccountText));
            }
        }

        /// <summary>
        /// Hint and error texts for the email field. Only a user without an authorized account must
        /// fill that field; CheckFieldsAsync and StepBarNextCommand skip the email check otherwise.
        /// </summary>
        string accountMeterReadViewEmailHint;

        public string AccountMeterReadViewEmailHint
        {
            get => accountMeterReadViewEmailHint;
            set
            {
                if (string.Equals(accountMeterReadViewEmailHint, value, StringComparison.Ordinal))
                {
                    return;
                }

                accountMeterReadViewEmailHint = value;
                NotifyPropertyChanged(nameof(AccountMeterReadViewEmailHint));
            }
        }

        /// <summary>
        /// Error text for the email field; whether it shows is controlled by IsEmailErrorVisible,
        /// not by this string.
        /// </summary>
        string accountMeterReadViewEmailErrorMessage;

        public string AccountMeterReadViewEmailErrorMessage
        {
            get => accountMeterReadViewEmailErrorMessage;
            set
            {
                if (string.Equals(accountMeterReadViewEmailErrorMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                accountMeterReadViewEmailErrorMessage = value;
                NotifyPropertyChanged(nameof(AccountMeterReadViewEmailErrorMessage));
            }
        }

        /// <summary>
        /// Hint and title texts for meter selection; the list being chosen from is Meters.
        /// </summary>
        string accountMeterReadViewSelectMeterHint;

        public string AccountMeterReadViewSelectMeterHint
        {
            get => accountMeterReadViewSelectMeterHint;
            set
            {
                if (string.Equals(accountMeterReadViewSelectMeterHint, value, StringComparison.Ordinal))
                {
                    return;
                }

                accountMeterReadViewSelectMeterHint = value;
                NotifyPropertyChanged(nameof(AccountMeterReadViewSelectMeterHint));
            }
        }

        string accountMeterReadViewSelectMeterTitle;

        public string AccountMeterReadViewSelectMeterTitle
        {
            get => accountMeterReadViewSelectMeterTitle;
            set
            {
                if (string.Equals(accountMeterReadViewSelectMeterTitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                accountMeterReadViewSelectMeterTitle = value;
                NotifyPropertyChanged(nameof(AccountMeterReadViewSelectMeterTitle));
            }
        }

        /// <summary>
        /// Captions for the two entry options, uploading a photo or typing a reading; the code
        /// elsewhere reads the chosen mode through IsPhotoCapture and IsMeterReading.
        /// </summary>
        string accountMeterReadViewUploadPhotoRadio;

        public string AccountMeterReadViewUploadPhotoRadio
        {
            get => accountMeterReadViewUploadPhotoRadio;


            set
            {
                if (string.Equals(accountMeterReadViewUploadPhotoRadio, value, StringComparison.Ordinal))
                {
                    return;
                }


                accountMeterReadViewUploadPhotoRadio = value;
                NotifyPropertyChanged(nameof(AccountMeterReadViewUploadPhotoRadio));
            }

        }

        string accountMeterReadViewEnterMeterReadingRadio;

        public string AccountMeterReadViewEnterMeterReadingRadio
        {
            get => accountMeterReadViewEnterMeterReadingRadio;

            set
            {
                if (string.Equals(accountMeterReadViewEnterMeterReadingRadio, value, StringComparison.Ordinal))
                {
                    return;
                }

                accountMeterReadViewEnterMeterReadingRadio = value;
                NotifyPropertyChanged(nameof(AccountMeterReadViewEnterMeterReadingRadio));

            }
        }

        /// <summary>
        /// Hint for the single typed reading; for standard electric meters CheckFieldsAsync checks
        /// the matching value, MeterReading.
        /// </summary>
        string accountMeterReadViewEnterMeterReadingTextFieldHint;

        public string AccountMeterReadViewEnterMeterReadingTextFieldHint
        {

            get => accountMeterReadViewEnterMeterReadingTextFieldHint;

            set
            {
                if (string.Equals(accountMeterReadViewEnterMeterReadingTextFieldHint, value, StringComparison.Ordinal))
                {
                    return;
                }
                accountMeterReadViewEnterMeterReadingTextFieldHint = value;
                NotifyPropertyChanged(nameof(AccountMeterReadViewEnterMeterReadingTextFieldHint));
            }
        }

        /// <summary>
        /// Error text for an empty typed reading; it is shown through IsMeterErrorVisible.
        /// </summary>
        string accountMeterReadViewEnterMeterReadingTextFieldErrorMesg;

        public string AccountMeterReadViewEnterMeterReadingTextFieldErrorMesg
        {

            get => accountMeterReadViewEnterMeterReadingTextFieldErrorMesg;

            set
            {
                if (string.Equals(accountMeterReadViewEnterMeterReadingTextFieldErrorMesg, value, StringComparison.Ordinal))
                {
                    return;
                }

                accountMeterReadViewEnterMeterReadingTextFieldErrorMesg = value;
                NotifyPropertyChanged(nameof(AccountMeterReadViewEnterMeterReadingTextFieldErrorMesg));
            }
        }

        /// <summary>
        /// Hints for the fields numbered 4, 5 and 6. TOU4Reading, TOU5Reading and TOU6Reading use
        /// the same numbering, and so do the "4", "5" and "6" photo slot tags read by
        /// LoadPhotoAsync.
        /// </summary>
        string accountMeterReadViewNo4ReadingHint;

        public string AccountMeterReadViewNo4ReadingHint
        {
            get => accountMeterReadViewNo4ReadingHint;
            set
            {
                if (string.Equals(accountMeterReadViewNo4ReadingHint, value, StringComparison.Ordinal))
                {
                    return;
                }

                accountMeterReadViewNo4ReadingHint = value;
                NotifyPropertyChanged(nameof(AccountMeterReadViewNo4ReadingHint));
            }
        }

        string accountMeterReadViewNo5ReadingHint;

        public string AccountMeterReadViewNo5ReadingHint
        {
            get => accountMeterReadViewNo5ReadingHint;
            set
            {
                if (string.Equals(accountMeterReadViewNo5ReadingHint, value, StringComparison.Ordinal))
                {
                    return;
                }

                accountMeterReadViewNo5ReadingHint = value;
                NotifyPropertyChanged(nameof(AccountMeterReadViewNo5ReadingHint));
            }
        }

        string accountMeterReadViewNo6ReadingHint;

        public string AccountMeterReadViewNo6ReadingHint
        {
            get => accountMeterReadViewNo6ReadingHint;
            set
            {
                if (string.Equals(accountMeterReadViewNo6ReadingHint, value, StringComparison.Ordinal))
                {
                    return;
                }

                accountMeterReadViewNo6ReadingHint = value;
                NotifyPropertyChanged(nameof(AccountMeterReadViewNo6ReadingHint));
            }
        }

        /// <summary>
        /// Caption for the single add-photo button; a photo taken from it fills FileName when the
        /// selected meter is a standard meter.
        /// </summary>
        string accountMeterReadViewAddPhotoButton;

        public string AccountMeterReadViewAddPhotoButton
        {
            get => accountMeterReadViewAddPhotoButton;
            set
            {
                if (string.Equals(accountMeterReadViewAddPhotoButton, value, StringComparison.Ordinal))
                {
                    return;
                }

                accountMeterReadViewAddPhotoButton = value;
                NotifyPropertyChanged(nameof(AccountMeterReadViewAddPhotoButton));
            }
        }

        /// <summary>
        /// Add-photo captions for slots 4, 5 and 6, which match Tou4FileName, Tou5FileName and
        /// Tou6FileName.
        /// </summary>
        string accountMeterReadViewAddPhotoNo4Button;

        public string AccountMeterReadViewAddPhotoNo4Button
        {
            get => accountMeterReadViewAddPhotoNo4Button;
            set
            {
                if (string.Equals(accountMeterReadViewAddPhotoNo4Button, value, StringComparison.Ordinal))
                {
                    return;
                }

                accountMeterReadViewAddPhotoNo4Button = value;
                NotifyPropertyChanged(nameof(AccountMeterReadViewAddPhotoNo4Button));
            }
        }

        string accountMeterReadViewAddPhotoNo5Button;

        public string AccountMeterReadViewAddPhotoNo5Button
        {
            get => accountMeterReadViewAddPhotoNo5Button;
            set
            {
                if (string.Equals(accountMeterReadViewAddPhotoNo5Button, value, StringComparison.Ordinal))
                {
                    return;
                }

                accountMeterReadViewAddPhotoNo5Button = value;
                NotifyPropertyChanged(nameof(AccountMeterReadViewAddPhotoNo5Button));
            }
        }

        string accountMeterReadViewAddPhotoNo6Button;

        public string AccountMeterReadViewAddPhotoNo6Button
        {
            get => accountMeterReadViewAddPhotoNo6Button;
            set
            {
                if (string.Equals(accountMeterReadViewAddPhotoNo6Button, value, StringComparison.Ordinal))
                {
                    return;
                }

                accountMeterReadViewAddPhotoNo6Button = value;
                NotifyPropertyChanged(nameof(AccountMeterReadViewAddPhotoNo6Button));
            }
        }

        /// <summary>
        /// Gas texts: the typed reading goes to GasReading and a photo goes to GasFileName.
        /// </summary>
        string accountMeterReadViewEnterGasReadingTxtFieldHint;

        public string AccountMeterReadViewEnterGasReadingTxtFieldHint
        {
            get => accountMeterReadViewEnterGasReadingTxtFieldHint;
            set
            {
                if (string.Equals(accountMeterReadViewEnterGasReadingTxtFieldHint, value, StringComparison.Ordinal))
                {
                    return;
                }

                accountMeterReadViewEnterGasReadingTxtFieldHint = value;
                NotifyPropertyChanged(nameof(AccountMeterReadViewEnterGasReadingTxtFieldHint));
            }
        }

        string accountMeterReadViewEnterGasAddPhotoButton;

        public string AccountMeterReadViewEnterGasAddPhotoButton
        {
            get => accountMeterReadViewEnterGasAddPhotoButton;
            set
            {
                if (string.Equals(accountMeterReadViewEnterGasAddPhotoButton, value, StringComparison.Ordinal))
                {
                    return;
                }

                accountMeterReadViewEnterGasAddPhotoButton = value;
                NotifyPropertyChanged(nameof(AccountMeterReadViewEnterGasAddPhotoButton));
            }
        }

        /// <summary>
        /// Caption for the final submit button, whose action is SubmitMeterReadingCommand.
        /// </summary>
        string accountMeterReadViewEnterSubmitButton;

        public string AccountMeterReadViewEnterSubmitButton
        {
            get => accountMeterReadViewEnterSubmitButton;
            set
            {
                if (string.Equals(accountMeterReadViewEnterSubmitButton, value, StringComparison.Ordinal))
                {
                    return;
                }

                accountMeterReadViewEnterSubmitButton = value;
                NotifyPropertyChanged(nameof(AccountMeterReadViewEnterSubmitButton));
            }
        }

        /// <summary>
        /// Demand-meter texts start here, grouped by step (Kwh, KW, Cum, Final), matching the
        /// IsKwh, IsKw, IsCum and IsFinal step flags below.
        /// </summary>
        string demandMeterKwhViewMeterMessage1;

        public string DemandMeterKwhViewMeterMessage1
        {
            get => demandMeterKwhViewMeterMessage1;
            set
            {
                if (string.Equals(demandMeterKwhViewMeterMessage1, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterKwhViewMeterMessage1 = value;
                NotifyPropertyChanged(nameof(DemandMeterKwhViewMeterMessage1));
            }
        }

        string demandMeterKwhViewMeterMessage2;

        public string DemandMeterKwhViewMeterMessage2
        {
            get => demandMeterKwhViewMeterMessage2;
            set
            {
                if (string.Equals(demandMeterKwhViewMeterMessage2, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterKwhViewMeterMessage2 = value;
                NotifyPropertyChanged(nameof(DemandMeterKwhViewMeterMessage2));
            }
        }

        /// <summary>
        /// Instruction text for the kWh step, the first step, which PageSetup turns on for demand
        /// meters by setting IsKwh.
        /// </summary>
        string demandMeterKwhViewKilowattHourInstruction;

        public string DemandMeterKwhViewKilowattHourInstruction
        {
            get => demandMeterKwhViewKilowattHourInstruction;
            set
            {
                if (string.Equals(demandMeterKwhViewKilowattHourInstruction, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterKwhViewKilowattHourInstruction = value;
                NotifyPropertyChanged(nameof(DemandMeterKwhViewKilowattHourInstruction));
            }
        }

        string demandMeterKwhViewKilowattTextfieldHint;

        public string DemandMeterKwhViewKilowattTextfieldHint
        {
            get => demandMeterKwhViewKilowattTextfieldHint;
            set
            {
                if (string.Equals(demandMeterKwhViewKilowattTextfieldHint, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterKwhViewKilowattTextfieldHint = value;
                NotifyPropertyChanged(nameof(DemandMeterKwhViewKilowattTextfieldHint));
            }
        }

        string demandMeterKwhViewKilowattTextfieldErrorMsg;

        public string DemandMeterKwhViewKilowattTextfieldErrorMsg
        {
            get => demandMeterKwhViewKilowattTextfieldErrorMsg;
            set
            {
                if (string.Equals(demandMeterKwhViewKilowattTextfieldErrorMsg, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterKwhViewKilowattTextfieldErrorMsg = value;
                NotifyPropertyChanged(nameof(DemandMeterKwhViewKilowattTextfieldErrorMsg));
            }
        }

        string demandMeterKwhViewAddPhotoKwh;

        public string DemandMeterKwhViewAddPhotoKwh
        {
            get => demandMeterKwhViewAddPhotoKwh;
            set
            {
                if (string.Equals(demandMeterKwhViewAddPhotoKwh, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterKwhViewAddPhotoKwh = value;
                NotifyPropertyChanged(nameof(DemandMeterKwhViewAddPhotoKwh));
            }
        }

        /// <summary>
        /// Caption for the Next button of the kWh step; the matching command parameter is "kwh" in
        /// StepBarNextCommand.
        /// </summary>
        string demandMeterKwhViewNextButton;

        public string DemandMeterKwhViewNextButton
        {
            get => demandMeterKwhViewNextButton;
            set
            {
                if (string.Equals(demandMeterKwhViewNextButton, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterKwhViewNextButton = value;
                NotifyPropertyChanged(nameof(DemandMeterKwhViewNextButton));
            }
        }

        string demandMeterKwhViewKilowattHourInstruction1;

        public string DemandMeterKwhViewKilowattHourInstruction1
        {
            get => demandMeterKwhViewKilowattHourInstruction1;
            set
            {
                if (string.Equals(demandMeterKwhViewKilowattHourInstruction1, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterKwhViewKilowattHourInstruction1 = value;
                NotifyPropertyChanged(nameof(DemandMeterKwhViewKilowattHourInstruction1));
            }
        }

        /// <summary>
        /// Texts for the kW step; its Next and Back buttons correspond to the "kw" parameter in
        /// StepBarNextCommand and StepBarBackCommand.
        /// </summary>
        string demandMeterKWViewInstructionMsg;

        public string DemandMeterKWViewInstructionMsg
        {
            get => demandMeterKWViewInstructionMsg;
            set
            {
                if (string.Equals(demandMeterKWViewInstructionMsg, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterKWViewInstructionMsg = value;
                NotifyPropertyChanged(nameof(DemandMeterKWViewInstructionMsg));
            }
        }

        string demandMeterKWViewKWReadingHint;

        public string DemandMeterKWViewKWReadingHint
        {
            get => demandMeterKWViewKWReadingHint;
            set
            {
                if (string.Equals(demandMeterKWViewKWReadingHint, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterKWViewKWReadingHint = value;
                NotifyPropertyChanged(nameof(DemandMeterKWViewKWReadingHint));
            }
        }

        string demandMeterKWViewKWReadingErrorMsg;

        public string DemandMeterKWViewKWReadingErrorMsg
        {
            get => demandMeterKWViewKWReadingErrorMsg;
            set
            {
                if (string.Equals(demandMeterKWViewKWReadingErrorMsg, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterKWViewKWReadingErrorMsg = value;
                NotifyPropertyChanged(nameof(DemandMeterKWViewKWReadingErrorMsg));
            }
        }

        string demandMeterKWViewAddPhotoKWButton;

        public string DemandMeterKWViewAddPhotoKWButton
        {
            get => demandMeterKWViewAddPhotoKWButton;
            set
            {
                if (string.Equals(demandMeterKWViewAddPhotoKWButton, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterKWViewAddPhotoKWButton = value;
                NotifyPropertyChanged(nameof(DemandMeterKWViewAddPhotoKWButton));
            }
        }

        string demandMeterKWViewBackButton;

        public string DemandMeterKWViewBackButton
        {
            get => demandMeterKWViewBackButton;
            set
            {
                if (string.Equals(demandMeterKWViewBackButton, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterKWViewBackButton = value;
                NotifyPropertyChanged(nameof(DemandMeterKWViewBackButton));
            }
        }

        string demandMeterKWViewNextButton;

        public string DemandMeterKWViewNextButton
        {
            get => demandMeterKWViewNextButton;
            set
            {
                if (string.Equals(demandMeterKWViewNextButton, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterKWViewNextButton = value;
                NotifyPropertyChanged(nameof(DemandMeterKWViewNextButton));
            }
        }

        /// <summary>
        /// Texts for the cumulative step; the "cum" parameter moves forward to the final step or
        /// back to the kW step.
        /// </summary>
        string demandMeterCumViewInstructionMsg;

        public string DemandMeterCumViewInstructionMsg
        {
            get => demandMeterCumViewInstructionMsg;
            set
            {
                if (string.Equals(demandMeterCumViewInstructionMsg, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterCumViewInstructionMsg = value;
                NotifyPropertyChanged(nameof(DemandMeterCumViewInstructionMsg));
            }
        }

        string demandMeterCumViewCumReadingHint;

        public string DemandMeterCumViewCumReadingHint
        {
            get => demandMeterCumViewCumReadingHint;
            set
            {
                if (string.Equals(demandMeterCumViewCumReadingHint, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterCumViewCumReadingHint = value;
                NotifyPropertyChanged(nameof(DemandMeterCumViewCumReadingHint));
            }
        }

        string demandMeterCumViewCumReadingErrorMsg;

        public string DemandMeterCumViewCumReadingErrorMsg
        {
            get => demandMeterCumViewCumReadingErrorMsg;
            set
            {
                if (string.Equals(demandMeterCumViewCumReadingErrorMsg, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterCumViewCumReadingErrorMsg = value;
                NotifyPropertyChanged(nameof(DemandMeterCumViewCumReadingErrorMsg));
            }
        }

        string demandMeterCumViewAddPhotoCumButton;

        public string DemandMeterCumViewAddPhotoCumButton
        {
            get => demandMeterCumViewAddPhotoCumButton;
            set
            {
                if (string.Equals(demandMeterCumViewAddPhotoCumButton, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterCumViewAddPhotoCumButton = value;
                NotifyPropertyChanged(nameof(DemandMeterCumViewAddPhotoCumButton));
            }
        }

        string demandMeterCumViewBackButton;

        public string DemandMeterCumViewBackButton
        {
            get => demandMeterCumViewBackButton;
            set
            {
                if (string.Equals(demandMeterCumViewBackButton, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterCumViewBackButton = value;
                NotifyPropertyChanged(nameof(DemandMeterCumViewBackButton));
            }
        }

        string demandMeterCumViewNextButton;

        public string DemandMeterCumViewNextButton
        {
            get => demandMeterCumViewNextButton;
            set
            {
                if (string.Equals(demandMeterCumViewNextButton, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterCumViewNextButton = value;
                NotifyPropertyChanged(nameof(DemandMeterCumViewNextButton));
            }
        }

        /// <summary>
        /// Texts for the final step, where CheckFieldsAsync checks the second set of demand values
        /// (KWh2, KW2, Cum2) before submitting.
        /// </summary>
        string demandMeterFinalViewInstructionMsg;

        public string DemandMeterFinalViewInstructionMsg
        {
            get => demandMeterFinalViewInstructionMsg;
            set
            {
                if (string.Equals(demandMeterFinalViewInstructionMsg, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterFinalViewInstructionMsg = value;
                NotifyPropertyChanged(nameof(DemandMeterFinalViewInstructionMsg));
            }
        }

        string demandMeterFinalViewKwhReadingHint;

        public string DemandMeterFinalViewKwhReadingHint
        {
            get => demandMeterFinalViewKwhReadingHint;
            set
            {
                if (string.Equals(demandMeterFinalViewKwhReadingHint, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterFinalViewKwhReadingHint = value;
                NotifyPropertyChanged(nameof(DemandMeterFinalViewKwhReadingHint));
            }
        }

        string demandMeterFinalViewKwReadingHint;

        public string DemandMeterFinalViewKwReadingHint
        {
            get => demandMeterFinalViewKwReadingHint;
            set
            {
                if (string.Equals(demandMeterFinalViewKwReadingHint, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterFinalViewKwReadingHint = value;
                NotifyPropertyChanged(nameof(DemandMeterFinalViewKwReadingHint));
            }
        }

        string demandMeterFinalViewCumReadingHint;

        public string DemandMeterFinalViewCumReadingHint
        {
            get => demandMeterFinalViewCumReadingHint;
            set
            {
                if (string.Equals(demandMeterFinalViewCumReadingHint, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterFinalViewCumReadingHint = value;
                NotifyPropertyChanged(nameof(DemandMeterFinalViewCumReadingHint));
            }
        }

        string demandMeterFinalViewKwhReadingErrorMsg;

        public string DemandMeterFinalViewKwhReadingErrorMsg
        {
            get => demandMeterFinalViewKwhReadingErrorMsg;
            set
            {
                if (string.Equals(demandMeterFinalViewKwhReadingErrorMsg, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterFinalViewKwhReadingErrorMsg = value;
                NotifyPropertyChanged(nameof(DemandMeterFinalViewKwhReadingErrorMsg));
            }
        }

        string demandMeterFinalViewAddPhotoKWhButton;

        public string DemandMeterFinalViewAddPhotoKWhButton
        {
            get => demandMeterFinalViewAddPhotoKWhButton;
            set
            {
                if (string.Equals(demandMeterFinalViewAddPhotoKWhButton, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterFinalViewAddPhotoKWhButton = value;
                NotifyPropertyChanged(nameof(DemandMeterFinalViewAddPhotoKWhButton));
            }
        }

        string demandMeterFinalViewAddPhotoKWButton;

        public string DemandMeterFinalViewAddPhotoKWButton
        {
            get => demandMeterFinalViewAddPhotoKWButton;
            set
            {
                if (string.Equals(demandMeterFinalViewAddPhotoKWButton, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterFinalViewAddPhotoKWButton = value;
                NotifyPropertyChanged(nameof(DemandMeterFinalViewAddPhotoKWButton));
            }
        }

        string demandMeterFinalViewAddPhotoCumButton;

        public string DemandMeterFinalViewAddPhotoCumButton
        {
            get => demandMeterFinalViewAddPhotoCumButton;
            set
            {
                if (string.Equals(demandMeterFinalViewAddPhotoCumButton, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterFinalViewAddPhotoCumButton = value;
                NotifyPropertyChanged(nameof(DemandMeterFinalViewAddPhotoCumButton));
            }
        }

        /// <summary>
        /// Caption for the final step's submit button; like the other submit caption, it leads to
        /// OnSubmitMeterReadingCommand.
        /// </summary>
        string demandMeterFinalViewSubmitButton;

        public string DemandMeterFinalViewSubmitButton
        {
            get => demandMeterFinalViewSubmitButton;
            set
            {
                if (string.Equals(demandMeterFinalViewSubmitButton, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterFinalViewSubmitButton = value;
                NotifyPropertyChanged(nameof(DemandMeterFinalViewSubmitButton));
            }
        }

        /// <summary>
        /// Back caption for the final step; StepBarBackCommand treats any parameter other than "kw"
        /// or "cum" as a step back from final to cumulative.
        /// </summary>
        string demandMeterFinalViewBackButton;

        public string DemandMeterFinalViewBackButton
        {
            get => demandMeterFinalViewBackButton;
            set
            {
                if (string.Equals(demandMeterFinalViewBackButton, value, StringComparison.Ordinal))
                {
                    return;
                }

                demandMeterFinalViewBackButton = value;
                NotifyPropertyChanged(nameof(DemandMeterFinalViewBackButton));
            }
        }


        /// <summary>
        /// Services injected through the constructor. The same AccountInfoViewModel is also passed
        /// to the base constructor, and the methods below read it through the base's AccountInfo
        /// property.
        /// </summary>
        readonly IAccountApiService _accountApiService;
        readonly INavigationService _navigationService;
        readonly IEventTrackingService _eventTrackingService;
        readonly IAlertService _alertService;
        readonly IContentConfigService _contentConfigService;
        readonly AccountInfoViewModel _accountInfo;
        readonly IFeatureService _featureService;

        /// <summary>
        /// Backing field for Meters; it is null until the first refresh loads a list.
        /// </summary>
        IList<AccountMeter> meters;

        /// <summary>
        /// Account number and account result from the last refresh. NavigateToTermsConditionsPage
        /// passes both back into RefreshViewModelFromAccountAsync to rebuild the form.
        /// </summary>
        AccountNumber accountNumber;

        AccountResult account;



        /// <summary>
        /// Inline error flags start here, one per input. Only CheckFieldsAsync and
        /// StepBarNextCommand set them to true, and only the matching input's setter sets them back
        /// to false, once it receives a non-empty value. ClearReadings writes empty strings, so it
        /// leaves every error flag as it was.
        /// </summary>
        bool isMeterErrorVisible;

        public bool IsMeterErrorVisible
        {
            get => isMeterErrorVisible;
            set
            {
                if (isMeterErrorVisible == value)
                {
                    return;
                }

                isMeterErrorVisible = value;
                this.NotifyPropertyChanged(nameof(IsMeterErrorVisible));
            }
        }

        bool isGasErrorVisible;

        public bool IsGasErrorVisible
        {
            get => isGasErrorVisible;
            set
            {
                if (isGasErrorVisible == value)
                {
                    return;
                }

                isGasErrorVisible = value;
                this.NotifyPropertyChanged(nameof(IsGasErrorVisible));
            }
        }

        /// <summary>
        /// One error flag for each of the three numbered TOU readings; CheckFieldsAsync checks all
        /// three in one pass, so several can turn on together.
        /// </summary>
        bool isTou4ErrorVisible;

        public bool IsTou4ErrorVisible
        {
            get => isTou4ErrorVisible;
            set
            {
                if (isTou4ErrorVisible == value)
                {
                    return;
                }

                isTou4ErrorVisible = value;
                this.NotifyPropertyChanged(nameof(IsTou4ErrorVisible));
            }
        }

        bool isTou5ErrorVisible;

        public bool IsTou5ErrorVisible
        {
            get => isTou5ErrorVisible;
            set
            {
                if (isTou5ErrorVisible == value)
                {
                    return;
                }

                isTou5ErrorVisible = value;
                this.NotifyPropertyChanged(nameof(IsTou5ErrorVisible));
            }
        }

        bool isTou6ErrorVisible;

        public bool IsTou6ErrorVisible
        {
            get => isTou6ErrorVisible;
            set
            {
                if (isTou6ErrorVisible == value)
                {
                    return;
                }

                isTou6ErrorVisible = value;
                this.NotifyPropertyChanged(nameof(IsTou6ErrorVisible));
            }
        }

        /// <summary>
        /// First-set demand flags; StepBarNextCommand sets them while moving through the kWh, kW
        /// and cumulative steps.
        /// </summary>
        bool isKwh1ErrorVisible;

        public bool IsKwh1ErrorVisible
        {
            get => isKwh1ErrorVisible;
            set
            {
                if (isKwh1ErrorVisible == value)
                {
                    return;
                }

                isKwh1ErrorVisible = value;
                this.NotifyPropertyChanged(nameof(IsKwh1ErrorVisible));
            }
        }

        bool isKw1ErrorVisible;

        public bool IsKw1ErrorVisible
        {
            get => isKw1ErrorVisible;
            set
            {
                if (isKw1ErrorVisible == value)
                {
                    return;
                }

                isKw1ErrorVisible = value;
                this.NotifyPropertyChanged(nameof(IsKw1ErrorVisible));
            }
        }

        bool isCum1ErrorVisible;

        public bool IsCum1ErrorVisible
        {
            get => isCum1ErrorVisible;
            set
            {
                if (isCum1ErrorVisible == value)
                {
                    return;
                }

                isCum1ErrorVisible = value;
                this.NotifyPropertyChanged(nameof(IsCum1ErrorVisible));
            }
        }

        /// <summary>
        /// Second-set demand flags; CheckFieldsAsync sets them only when DemandMeter and IsFinal
        /// are both true.
        /// </summary>
        bool isKwh2ErrorVisible;

        public bool IsKwh2ErrorVisible
        {
            get => isKwh2ErrorVisible;
            set
            {
                if (isKwh2ErrorVisible == value)
                {
                    return;
                }

                isKwh2ErrorVisible = value;
                this.NotifyPropertyChanged(nameof(IsKwh2ErrorVisible));
            }
        }

        bool isKw2ErrorVisible;

        public bool IsKw2ErrorVisible
        {
            get => isKw2ErrorVisible;
            set
            {
                if (isKw2ErrorVisible == value)
                {
                    return;
                }

                isKw2ErrorVisible = value;
                this.NotifyPropertyChanged(nameof(IsKw2ErrorVisible));
            }
        }

        bool isCum2ErrorVisible;

        public bool IsCum2ErrorVisible
        {
            get => isCum2ErrorVisible;
            set
            {
                if (isCum2ErrorVisible == value)
                {
                    return;
                }

                isCum2ErrorVisible = value;
                this.NotifyPropertyChanged(nameof(IsCum2ErrorVisible));
            }
        }

        /// <summary>
        /// Besides its own name, the setter raises a change for StepBarNextCommand. That getter
        /// builds a new Command on every read, so the notification makes bindings fetch a fresh
        /// instance.
        /// </summary>
        bool isEmailErrorVisible;

        public bool IsEmailErrorVisible
        {
            get => isEmailErrorVisible;
            set
            {
                if (isEmailErrorVisible == value)
                {
                    return;
                }

                isEmailErrorVisible = value;
                this.NotifyPropertyChanged(nameof(StepBarNextCommand));
                this.NotifyPropertyChanged(nameof(IsEmailErrorVisible));
            }
        }

        /// <summary>
        /// Demand step flags. Each StepBarNextCommand or StepBarBackCommand branch sets one flag
        /// and clears the other three. PageSetup sets IsKwh for demand meters, and
        /// RefreshViewModelFromAccountAsync clears IsKw, IsCum and IsFinal but leaves IsKwh as it
        /// was.
        /// </summary>
        bool isKwh;

        public bool IsKwh
        {
            get => isKwh;
            set
            {
                if (isKwh == value)
                {
                    return;
                }

                isKwh = value;
                NotifyPropertyChanged(nameof(IsKwh));
            }
        }

        bool isKw;

        public bool IsKw
        {
            get => isKw;
            set
            {
                if (isKw == value)
                {
                    return;
                }

                isKw = value;
                NotifyPropertyChanged(nameof(IsKw));
            }
        }

        bool isCum;

        public bool IsCum
        {
            get => isCum;
            set
            {
                if (isCum == value)
                {
                    return;
                }

                isCum = value;
                NotifyPropertyChanged(nameof(IsCum));
            }
        }

        /// <summary>
        /// The final step is the only state in which CheckFieldsAsync looks at the typed KWh2, KW2
        /// and Cum2 values.
        /// </summary>
        bool isFinal;

        public bool IsFinal
        {
            get => isFinal;
            set
            {
                if (isFinal == value)
                {
                    return;
                }

                isFinal = value;
                NotifyPropertyChanged(nameof(IsFinal));
            }
        }

        /// <summary>
        /// Attached-photo slots start here. An empty or null name means no photo is attached.
        /// LoadPhotoAsync fills a slot, RemoveImageCommand and ClearReadings empty it, and the
        /// checks use string.IsNullOrEmpty on it. The picture bytes themselves live in ImageData.
        /// </summary>
        string fileName;

        public string FileName
        {
            get => fileName;
            set
            {
                if (string.Equals(fileName, value, StringComparison.Ordinal))
                {
                    return;
                }

                fileName = value;
                this.NotifyPropertyChanged(nameof(FileName));
            }
        }

        /// <summary>
        /// TOU slots. LoadPhotoAsync sends the tags "4" and "5" here and every other tag to slot 6.
        /// </summary>
        string tou4FileName;

        public string Tou4FileName
        {
            get => tou4FileName;
            set
            {
                if (string.Equals(tou4FileName, value, StringComparison.Ordinal))
                {
                    return;
                }

                tou4FileName = value;
                this.NotifyPropertyChanged(nameof(Tou4FileName));
            }
        }

        string tou5FileName;

        public string Tou5FileName
        {
            get => tou5FileName;
            set
            {
                if (string.Equals(tou5FileName, value, StringComparison.Ordinal))
                {
                    return;
                }

                tou5FileName = value;
                this.NotifyPropertyChanged(nameof(Tou5FileName));
            }
        }

        string tou6FileName;

        public string Tou6FileName
        {
            get => tou6FileName;
            set
            {
                if (string.Equals(tou6FileName, value, StringComparison.Ordinal))
                {
                    return;
                }

                tou6FileName = value;
                this.NotifyPropertyChanged(nameof(Tou6FileName));
            }
        }

        /// <summary>
        /// The first-set demand slots also raise a change for StepBarNextCommand, because its kWh,
        /// kW and cumulative branches read them.
        /// </summary>
        string kwh1FileName;

        public string Kwh1FileName
        {
            get => kwh1FileName;
            set
            {
                if (string.Equals(kwh1FileName, value, StringComparison.Ordinal))
                {
                    return;
                }

                kwh1FileName = value;
                this.NotifyPropertyChanged(nameof(StepBarNextCommand));
                this.NotifyPropertyChanged(nameof(Kwh1FileName));
            }
        }

        string kw1FileName;

        public string Kw1FileName
        {
            get => kw1FileName;
            set
            {
                if (string.Equals(kw1FileName, value, StringComparison.Ordinal))
                {
                    return;
                }

                kw1FileName = value;
                this.NotifyPropertyChanged(nameof(StepBarNextCommand));
                this.NotifyPropertyChanged(nameof(Kw1FileName));
            }
        }

        string cum1FileName;

        public string Cum1FileName
        {
            get =>cum1FileName;
            set
            {
                if (string.Equals(cum1FileName, value, StringComparison.Ordinal))
                {
                    return;
                }

                cum1FileName= value;
                this.NotifyPropertyChanged(nameof(StepBarNextCommand));
                this.NotifyPropertyChanged(nameof(Cum1FileName));
            }
        }

        /// <summary>
        /// Second-set demand slots; CheckFieldsAsync checks them only in photo mode for a demand
        /// meter.
        /// </summary>
        string kwh2FileName;

        public string Kwh2FileName
        {
            get => kwh2FileName;
            set
            {
                if (string.Equals(kwh2FileName, value, StringComparison.Ordinal))
                {
                    return;
                }

                kwh2FileName = value;
                this.NotifyPropertyChanged(nameof(Kwh2FileName));
            }
        }

        string kw2FileName;

        public string Kw2FileName
        {
            get => kw2FileName;
            set
            {
                if (string.Equals(kw2FileName, value, StringComparison.Ordinal))
                {
                    return;
                }

                kw2FileName = value;
                this.NotifyPropertyChanged(nameof(Kw2FileName));
            }
        }

        string cum2FileName;

        public string Cum2FileName
        {
            get => cum2FileName;
            set
            {
                if (string.Equals(cum2FileName, value, StringComparison.Ordinal))
                {
                    return;
                }

                cum2FileName = value;
                this.NotifyPropertyChanged(nameof(Cum2FileName));
            }
        }

        /// <summary>
        /// Gas photo slot; LoadPhotoAsync fills it only when StandardMeter is false, because it
        /// tests StandardMeter first.
        /// </summary>
        string gasFileName;

        public string GasFileName
        {
            get => gasFileName;
            set
            {
                if (string.Equals(gasFileName, value, StringComparison.Ordinal))
                {
                    return;
                }

                gasFileName = value;
                this.NotifyPropertyChanged(nameof(GasFileName));
            }
        }

        /// <summary>
        /// Entry-mode flags, read as two independent booleans. The step and validation checks test
        /// each one separately, and GetMetersReading builds typed readings only when IsPhotoCapture
        /// is false. Both setters also notify StepBarNextCommand.
        /// </summary>
        bool _isMeterReading;

        public bool IsMeterReading
        {
            get => _isMeterReading;
            set
            {
                if (_isMeterReading == value)
                    return;
                _isMeterReading = value;

                this.NotifyPropertyChanged(nameof(StepBarNextCommand));
                NotifyPropertyChanged(nameof(IsMeterReading));
            }
        }

        /// <summary>
        /// RefreshViewModelFromAccountAsync sets this to true on every load, so each new form
        /// starts in photo mode.
        /// </summary>
        bool _isPhotoCapture;

        public bool IsPhotoCapture
        {
            get => _isPhotoCapture;
            set
            {
                if (_isPhotoCapture == value)
                    return;
                _isPhotoCapture = value;

                this.NotifyPropertyChanged(nameof(StepBarNextCommand));
                NotifyPropertyChanged(nameof(IsPhotoCapture));
            }
        }

        /// <summary>
        /// Changing IsGas also raises a change for RemoveImageCommand, because that command picks
        /// which slot to clear from IsGas, StandardMeter, TOUMeter and DemandMeter. The three
        /// meter-kind setters below do the same.
        /// </summary>
        bool isGas;

        public bool IsGas
        {
            get => isGas;
            set
            {
                if (isGas == value)
                    return;

                isGas = value;

                this.NotifyPropertyChanged(nameof(RemoveImageCommand));
                NotifyPropertyChanged(nameof(IsGas));
            }
        }

        /// <summary>
        /// Set from the selected meter's service type, both in the SelectedMeter setter and again
        /// in PageSetup; CheckFieldsAsync uses it to choose between electric and non-electric
        /// checks.
        /// </summary>
        bool isElectric;

        public bool IsElectric
        {
            get => isElectric;
            set
            {
                if (isElectric == value)
                    return;
                isElectric = value;
                NotifyPropertyChanged(nameof(IsElectric));
            }
        }

        /// <summary>
        /// StandardMeter is tested before IsGas in LoadPhotoAsync and RemoveImageCommand. That is
        /// why the SelectedMeter setter forces it to false for gas meters: a flag left over from an
        /// earlier electric meter would otherwise send gas photos to the standard slot.
        /// </summary>
        bool standardMeter;

        public bool StandardMeter
        {
            get => standardMeter;
            set
            {
                if (standardMeter == value)
                    return;

                standardMeter = value;
                this.NotifyPropertyChanged(nameof(RemoveImageCommand));
                NotifyPropertyChanged(nameof(StandardMeter));
            }
        }

        bool demandMeter;

        public bool DemandMeter
        {
            get => demandMeter;
            set
            {
                if (demandMeter == value)
                    return;

                demandMeter = value;
                this.NotifyPropertyChanged(nameof(RemoveImageCommand));
                NotifyPropertyChanged(nameof(DemandMeter));
            }
        }

        /// <summary>
        /// PageSetup sets this to true for electric meters with a known hardware type whose rate
        /// type is neither Standard nor Demand.
        /// </summary>
        bool _tOUMeter;

        public bool TOUMeter
        {
            get => _tOUMeter;
            set
            {
                if (_tOUMeter == value)
                    return;

                _tOUMeter = value;
                this.NotifyPropertyChanged(nameof(RemoveImageCommand));
                NotifyPropertyChanged(nameof(TOUMeter));
            }
        }

        /// <summary>
        /// The setter is private, so only PageSetup decides this. It is true for standard digital
        /// or dial meters and for gas meters, which are the cases that fill both Instruction and
        /// Instruction1.
        /// </summary>
        bool hasDifferentInstructions;

        public bool HasDifferentInstructions
        {
            get => hasDifferentInstructions;
            private set
            {
                if (hasDifferentInstructions == value)
                {
                    return;
                }

                hasDifferentInstructions = value;
                this.NotifyPropertyChanged(nameof(HasDifferentInstructions));
            }
        }

        /// <summary>
        /// A non-empty value hides the gas error. An empty value never shows it; only
        /// CheckFieldsAsync does that.
        /// </summary>
        string _gasReading;

        public string GasReading
        {
            get => _gasReading;
            set
            {
                if (string.Equals(_gasReading, value, StringComparison.Ordinal))
                {
                    return;
                }

                _gasReading = value;
                NotifyPropertyChanged(nameof(GasReading));

                if (!string.IsNullOrEmpty(value))
                {
                    IsGasErrorVisible = false;
                }

            }
        }

        /// <summary>
        /// Typed reading for standard electric meters. GetMetersReading parses it with
        /// Convert.ToDecimal unless the meter is gas, in which case GasReading is used.
        /// </summary>
        string _meterReading;

        public string MeterReading
        {
            get => _meterReading;
            set
            {
                if (string.Equals(_meterReading, value, StringComparison.Ordinal))
                {
                    return;
                }
                _meterReading = value;
                NotifyPropertyChanged(nameof(MeterReading));

                if (!string.IsNullOrEmpty(value))
                {
                    IsMeterErrorVisible = false;
                }

            }
        }

        /// <summary>
        /// The first-set demand readings also notify StepBarNextCommand. Each one hides its own
        /// inline error as soon as it becomes non-empty.
        /// </summary>
        string _kwh1;

        public string KWh1
        {
            get => _kwh1;
            set
            {
                if (string.Equals(_kwh1, value, StringComparison.Ordinal))
                {
                    return;
                }

                _kwh1 = value;

                this.NotifyPropertyChanged(nameof(StepBarNextCommand));
                this.NotifyPropertyChanged(nameof(KWh1));

                if (!string.IsNullOrEmpty(value))
                {
                    IsKwh1ErrorVisible = false;
                }

            }
        }

        string _kw1;

        public string KW1
        {
            get => _kw1;
            set
            {
                if (string.Equals(_kw1, value, StringComparison.Ordinal))
                {
                    return;
                }

                _kw1 = value;

                this.NotifyPropertyChanged(nameof(StepBarNextCommand));
                this.NotifyPropertyChanged(nameof(KW1));

                if (!string.IsNullOrEmpty(value))
                {
                    IsKw1ErrorVisible = false;
                }

            }
        }

        string _cum1;

        public string Cum1
        {
            get => _cum1;
            set
            {
                if (string.Equals(_cum1, value, StringComparison.Ordinal))
                {
                    return;
                }
                _cum1 = value;

                this.NotifyPropertyChanged(nameof(StepBarNextCommand));
                this.NotifyPropertyChanged(nameof(Cum1));

                if (!string.IsNullOrEmpty(value))
                {
                    IsCum1ErrorVisible = false;
                }

            }
        }

        /// <summary>
        /// The second-set readings do not notify StepBarNextCommand; they are checked only by
        /// CheckFieldsAsync in the final step.
        /// </summary>
        string _kwh2;

        public string KWh2
        {
            get => _kwh2;
            set
            {
                if (string.Equals(_kwh2, value, StringComparison.Ordinal))
                {
                    return;
                }

                _kwh2 = value;

                NotifyPropertyChanged(nameof(KWh2));

                if (!string.IsNullOrEmpty(value))
                {
                    IsKwh2ErrorVisible = false;
                }

            }
        }

        string _kw2;

        public string KW2
        {
            get => _kw2;
            set
            {
                if (string.Equals(_kw2, value, StringComparison.Ordinal))
                {
                    return;
                }

                _kw2 = value;

                NotifyPropertyChanged(nameof(KW2));

                if (!string.IsNullOrEmpty(value))
                {
                    IsKw2ErrorVisible = false;
                }

            }
        }

        string _cum2;

        public string Cum2
        {
            get => _cum2;
            set
            {
                if (string.Equals(_cum2, value, StringComparison.Ordinal))
                {
                    return;
                }

                _cum2 = value;

                NotifyPropertyChanged(nameof(Cum2));

                if (!string.IsNullOrEmpty(value))
                {
                    IsCum2ErrorVisible = false;
                }

            }
        }

        /// <summary>
        /// TOU readings numbered 4 to 6. GetMetersReading turns them into TOUReading.Tou4 to Tou6
        /// with Convert.ToDecimal.
        /// </summary>
        string _tou4Reading;

        public string TOU4Reading
        {
            get => _tou4Reading;
            set
            {
                if (string.Equals(_tou4Reading, value, StringComparison.Ordinal))
                {
                    return;
                }
                _tou4Reading = value;
                NotifyPropertyChanged(nameof(TOU4Reading));

                if (!string.IsNullOrEmpty(value))
                {
                    IsTou4ErrorVisible = false;
                }

            }
        }

        string _tou5Reading;

        public string TOU5Reading
        {
            get => _tou5Reading;
            set
            {
                if (string.Equals(_tou5Reading, value, StringComparison.Ordinal))
                {
                    return;
                }
                _tou5Reading = value;
                NotifyPropertyChanged(nameof(TOU5Reading));

                if (!string.IsNullOrEmpty(value))
                {
                    IsTou5ErrorVisible = false;
                }

            }
        }

        string _tou6Reading;

        public string TOU6Reading
        {
            get => _tou6Reading;
            set
            {
                if (string.Equals(_tou6Reading, value, StringComparison.Ordinal))
                {
                    return;
                }
                _tou6Reading = value;
                NotifyPropertyChanged(nameof(TOU6Reading));

                if (!string.IsNullOrEmpty(value))
                {
                    IsTou6ErrorVisible = false;
                }

            }
        }

        /// <summary>
        /// Instruction texts and pictures filled by PageSetup for the selected meter. Demand meters
        /// get empty values for all four.
        /// </summary>
        string instruction;

        public string Instruction
        {
            get => instruction;
            set
            {
                if (string.Equals(instruction, value, StringComparison.Ordinal))
                {
                    return;
                }
                instruction = value;
                this.NotifyPropertyChanged(nameof(Instruction));
            }
        }

        string instruction1;

        public string Instruction1
        {
            get => instruction1;
            set
            {
                if (string.Equals(instruction1, value, StringComparison.Ordinal))
                {
                    return;
                }

                instruction1 = value;
                this.NotifyPropertyChanged(nameof(Instruction1));
            }
        }


        /// <summary>
        /// ImageSource values compare with object.Equals, so assigning a new source object always
        /// notifies even when it shows the same picture.
        /// </summary>
        ImageSource imageSource;

        public ImageSource ImageSource
        {


            get => imageSource;
            set
            {
                if (object.Equals(imageSource, value))
                {
                    return;
                }

                imageSource = value;
                this.NotifyPropertyChanged(nameof(ImageSource));
            }
        }

        ImageSource imageSource1;

        public ImageSource ImageSource1
        {

            get => imageSource1;
            set
            {
                if (object.Equals(imageSource1, value))
                {
                    return;
                }

                imageSource1 = value;
                this.NotifyPropertyChanged(nameof(ImageSource1));
            }
        }

        /// <summary>
        /// The guard uses object.Equals. Selecting a meter equal to the current one skips the flag
        /// updates and PageSetup, which is why RefreshViewModelFromAccountAsync calls PageSetup
        /// again itself.
        /// </summary>
        AccountMeter _selectedMeter;

        public AccountMeter SelectedMeter
        {
            get => _selectedMeter;
            set
            {
                if (object.Equals(_selectedMeter, value))
                    return;

                _selectedMeter = value;

                // A null meter, set by ResetForm, only clears the field. The IsElectric, IsGas and
                // meter-kind flags keep the previous meter's values until another meter is
                // selected.
                if (value != null)
                {
                    this.IsElectric = value.Type == ServiceType.Electric;
                    this.IsGas = value.Type == ServiceType.Gas;

                    // Gas meters must not keep StandardMeter set from an earlier electric meter;
                    // see the StandardMeter field for why.
                    if (this.IsGas)
                    {
                        this.StandardMeter = false;
                    }

                    // PageSetup is async void and is not awaited, so for an unknown service type
                    // its alert appears after this setter has already returned and notified.
                    this.PageSetup();
                }
                NotifyPropertyChanged(nameof(SelectedMeter));
            }
        }


        /// <summary>
        /// The command parameter is converted to a string and used as the slot tag ("kwh1", "4" and
        /// so on) by LoadPhotoAsync.
        /// </summary>
        public Command PhotoCaptureCommand { get; }

        /// <summary>
        /// Every captured photo is stored here with its bytes, meter id and reading type. List.Add
        /// and List.Remove raise no property change; only replacing the whole list, as
        /// ClearReadings does, notifies ImageData and RemoveImageCommand. The setter compares
        /// references, so passing the same list object again does nothing.
        /// </summary>
        private List<ImageModel> _imageData = new List<ImageModel>();

        public List<ImageModel> ImageData
        {
            get => _imageData;
            set
            {
                if (object.Equals(ImageData, value))
                {
                    return;
                }

                _imageData = value;
                this.NotifyPropertyChanged(nameof(RemoveImageCommand));
                this.NotifyPropertyChanged(nameof(ImageData));
            }
        }


        /// <summary>
        /// Holds readings across meters during one submission. OnSubmitMeterReadingCommand adds the
        /// current meter's typed readings when the user chooses to add another meter,
        /// NavigateToTermsConditionsPage adds the last meter's readings and the photo uploads, and
        /// ClearReadings replaces it with a new list.
        /// </summary>
        List<BaseReading> tempData = new List<BaseReading>();

        /// <summary>
        /// Bound to the submit button; runs OnSubmitMeterReadingCommand.
        /// </summary>
        public Command SubmitMeterReadingCommand { get; }


        //NotLoggedIn
        string _emailAddress;

        /// <summary>
        /// Email is needed only without an authorized account. Like the readings, a non-empty value
        /// clears its error flag, and the setter also notifies StepBarNextCommand.
        /// </summary>
        public string EmailAddress
        {
            get => _emailAddress;
            set
            {
                if (string.Equals(_emailAddress, value, StringComparison.Ordinal))
                {
                    return;
                }

                _emailAddress = value;
                this.NotifyPropertyChanged(nameof(StepBarNextCommand));
                this.NotifyPropertyChanged(nameof(EmailAddress));

                if (!string.IsNullOrEmpty(value))
                {
                    IsEmailErrorVisible = false;
                }
            }
        }

        /// <summary>
        /// Set to true in OnAppearingAsync when there is no authorized account; nothing in this
        /// class sets it back to false.
        /// </summary>
        bool _isUnAuthenticatedUser;

        public bool IsUnAuthenticatedUser
        {
            get => _isUnAuthenticatedUser;
            set
            {
                if (_isUnAuthenticatedUser == value)
                {
                    return;
                }

                _isUnAuthenticatedUser = value;
                this.NotifyPropertyChanged(nameof(IsUnAuthenticatedUser));
            }
        }

        /// <summary>
        /// Message for load failures or an account without meters. ClearReadings empties it at the
        /// start of each refresh.
        /// </summary>
        string errorMessage;

        public string ErrorMessage
        {
            get => errorMessage;
            set
            {
                if (errorMessage == value)
                {
                    return;
                }
                errorMessage = value;
                this.NotifyPropertyChanged(nameof(ErrorMessage));
            }
        }

        /// <summary>
        /// The base receives the refresh-failure message from the content configuration together
        /// with the shared account info. The services are stored before the commands are created
        /// and LoadText runs.
        /// </summary>
        public AccountMeterReadViewModel(
            AccountInfoViewModel accountInfo,
            IContentConfigService contentConfig,
            IAlertService alertService,
            IAccountApiService accountApiService,
            INavigationService navigationService,
            IEventTrackingService eventTrackingService,
            IFeatureService featureService)
            : base(contentConfig.RefreshFailedMessage(), accountInfo)
        {
            _accountInfo = accountInfo;
            _alertService = alertService;
            _navigationService = navigationService;
            _accountApiService = accountApiService;
            _contentConfigService = contentConfig;
            _eventTrackingService = eventTrackingService;
            _featureService = featureService;

            // Both commands wrap async lambdas. PhotoCaptureCommand passes item?.ToString(), so a
            // command with no parameter reaches LoadPhotoAsync with a null tag.
            this.SubmitMeterReadingCommand = new Command(async item => await this.OnSubmitMeterReadingCommand());


            this.PhotoCaptureCommand = new Command(async item =>
            await this.OnPhotoCaptureCommand(item?.ToString()));

            // Texts are loaded once here and again on every "LanguageChanged" message from
            // LanguageSelectionViewModel, so the labels follow the chosen language without
            // rebuilding the view model.
            this.LoadText();
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, "LanguageChanged", sender =>
            {
                this.LoadText();
            });
        }

        /// <summary>
        /// Copies each localized string into its label property. The key is the property name with
        /// the first letter in lower case, and unchanged values raise no notification.
        /// </summary>
        void LoadText()
        {
            AccountMeterReadViewFindAccountButton = "accountMeterReadViewFindAccountButton".Localized();
            AccountMeterReadViewPleaseFindAccountText = "accountMeterReadViewPleaseFindAccountText".Localized();
            AccountMeterReadViewEmailHint = "accountMeterReadViewEmailHint".Localized();
            AccountMeterReadViewEmailErrorMessage = "accountMeterReadViewEmailErrorMessage".Localized();
            AccountMeterReadViewSelectMeterHint = "accountMeterReadViewSelectMeterHint".Localized();
            AccountMeterReadViewSelectMeterTitle = "accountMeterReadViewSelectMeterTitle".Localized();
            AccountMeterReadViewUploadPhotoRadio = "accountMeterReadViewUploadPhotoRadio".Localized();
            AccountMeterReadViewEnterMeterReadingRadio = "accountMeterReadViewEnterMeterReadingRadio".Localized();
            AccountMeterReadViewEnterMeterReadingTextFieldHint = "accountMeterReadViewEnterMeterReadingTextFieldHint".Localized();
            AccountMeterReadViewEnterMeterReadingTextFieldErrorMesg = "accountMeterReadViewEnterMeterReadingTextFieldErrorMesg".Localized();
            AccountMeterReadViewNo4ReadingHint = "accountMeterReadViewNo4ReadingHint".Localized();
            AccountMeterReadViewNo5ReadingHint = "accountMeterReadViewNo5ReadingHint".Localized();
            AccountMeterReadViewNo6ReadingHint = "accountMeterReadViewNo6ReadingHint".Localized();
            AccountMeterReadViewAddPhotoButton = "accountMeterReadViewAddPhotoButton".Localized();
            AccountMeterReadViewAddPhotoNo4Button = "accountMeterReadViewAddPhotoNo4Button".Localized();
            AccountMeterReadViewAddPhotoNo5Button = "accountMeterReadViewAddPhotoNo5Button".Localized();
            AccountMeterReadViewAddPhotoNo6Button = "accountMeterReadViewAddPhotoNo6Button".Localized();
            AccountMeterReadViewEnterGasReadingTxtFieldHint = "accountMeterReadViewEnterGasReadingTxtFieldHint".Localized();
            AccountMeterReadViewEnterGasAddPhotoButton = "accountMeterReadViewEnterGasAddPhotoButton".Localized();
            AccountMeterReadViewEnterSubmitButton = "accountMeterReadViewEnterSubmitButton".Localized();
            DemandMeterKwhViewMeterMessage1 = "demandMeterKwhViewMeterMessage1".Localized();
            DemandMeterKwhViewMeterMessage2 = "demandMeterKwhViewMeterMessage2".Localized();
            DemandMeterKwhViewKilowattHourInstruction = "demandMeterKwhViewKilowattHourInstruction".Localized();
            DemandMeterKwhViewKilowattTextfieldHint = "demandMeterKwhViewKilowattTextfieldHint".Localized();
            DemandMeterKwhViewKilowattTextfieldErrorMsg = "demandMeterKwhViewKilowattTextfieldErrorMsg".Localized();
            DemandMeterKwhViewAddPhotoKwh = "demandMeterKwhViewAddPhotoKwh".Localized();
            DemandMeterKwhViewNextButton = "demandMeterKwhViewNextButton".Localized();
            DemandMeterKwhViewKilowattHourInstruction1 = "demandMeterKwhViewKilowattHourInstruction1".Localized();
            DemandMeterKWViewInstructionMsg = "demandMeterKWViewInstructionMsg".Localized();
            DemandMeterKWViewKWReadingHint = "demandMeterKWViewKWReadingHint".Localized();
            DemandMeterKWViewKWReadingErrorMsg = "demandMeterKWViewKWReadingErrorMsg".Localized();
            DemandMeterKWViewAddPhotoKWButton = "demandMeterKWViewAddPhotoKWButton".Localized();
            DemandMeterKWViewBackButton = "demandMeterKWViewBackButton".Localized();
            DemandMeterKWViewNextButton = "demandMeterKWViewNextButton".Localized();
            DemandMeterCumViewInstructionMsg = "demandMeterCumViewInstructionMsg".Localized();
            DemandMeterCumViewCumReadingHint = "demandMeterCumViewCumReadingHint".Localized();
            DemandMeterCumViewCumReadingErrorMsg = "demandMeterCumViewCumReadingErrorMsg".Localized();
            DemandMeterCumViewAddPhotoCumButton = "demandMeterCumViewAddPhotoCumButton".Localized();
            DemandMeterCumViewBackButton = "demandMeterCumViewBackButton".Localized();
            DemandMeterCumViewNextButton = "demandMeterCumViewNextButton".Localized();
            DemandMeterFinalViewInstructionMsg = "demandMeterFinalViewInstructionMsg".Localized();
            DemandMeterFinalViewKwhReadingHint = "demandMeterFinalViewKwhReadingHint".Localized();
            DemandMeterFinalViewKwReadingHint = "demandMeterFinalViewKwReadingHint".Localized();
            DemandMeterFinalViewCumReadingHint = "demandMeterFinalViewCumReadingHint".Localized();
            DemandMeterFinalViewKwhReadingErrorMsg = "demandMeterFinalViewKwhReadingErrorMsg".Localized();
            DemandMeterFinalViewAddPhotoKWhButton = "demandMeterFinalViewAddPhotoKWhButton".Localized();
            DemandMeterFinalViewAddPhotoKWButton = "demandMeterFinalViewAddPhotoKWButton".Localized();
            DemandMeterFinalViewAddPhotoCumButton = "demandMeterFinalViewAddPhotoCumButton".Localized();
            DemandMeterFinalViewSubmitButton = "demandMeterFinalViewSubmitButton".Localized();
            DemandMeterFinalViewBackButton = "demandMeterFinalViewBackButton".Localized();
        }

        /// <summary>
        /// The setter is private and compares references, so any new list from a refresh notifies
        /// even if it holds the same meters.
        /// </summary>
        public IList<AccountMeter> Meters
        {
            get => meters;
            private set
            {
                if (object.Equals(Meters, value))
                {
                    return;
                }

                meters = value;

                NotifyPropertyChanged(nameof(Meters));
            }
        }

        /// <summary>
        /// Only RefreshViewModelFromAccountAsync sets these. They are used later as the navigation
        /// argument and to reload after a submission.
        /// </summary>
        public AccountNumber AccountNumber
        {
            get => accountNumber;
            private set
            {
                if (accountNumber == value)
                {
                    return;
                }

                accountNumber = value;
                NotifyPropertyChanged(nameof(AccountNumber));
            }
        }

        public AccountResult Account
        {
            get => account;
            private set
            {
                if (object.Equals(account, value))
                {
                    return;
                }

                account = value;
                NotifyPropertyChanged(nameof(Account));
            }
        }

        /// <summary>
        /// ResetForm runs first, so a guest's earlier lookup is forgotten and no meter is selected.
        /// A guest then goes through FindAccountAsync and is marked unauthenticated; an authorized
        /// user goes through the base appearing logic. ConfigureAwait(true) keeps the continuations
        /// on the UI context, where bound properties are written.
        /// </summary>
        protected override async Task OnAppearingAsync()
        {
            ResetForm();
            if (!this.AccountInfo.HasAuthorizedAccount)
            {
                
                await this.AccountInfo.FindAccountAsync().ConfigureAwait(true); 
                IsUnAuthenticatedUser = true;
            }
            else
            {
                await base.OnAppearingAsync().ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Loads the meters for an account and resets the form. The reset has to happen first:
        /// ClearReadings empties inputs, photos and tempData before any meter is selected, because
        /// selecting a meter calls PageSetup, which relies on the cleared state.
        /// </summary>
        protected override async Task RefreshViewModelFromAccountAsync(AccountNumber accountNumber, AccountResult account)
        {
            AccountNumber = accountNumber;
            Account = account;
            IsPhotoCapture = true;
            // Restarts the counter OnSubmitMeterReadingCommand uses to limit the add-another-meter
            // prompt.
            count = 1;
            IsKw = IsCum = IsFinal = false;
            ClearReadings();

            // The timed analytics event covers the whole load, is tagged with the account number
            // (null if none), and separately measures the API call.
            using (var timedEvent = _eventTrackingService.StartTimedEvent(ZaldaNo.Common.Analytics.EventTypes.RefreshAccountMeterRead, new Dictionary<string, string> { { "account", accountNumber?.Number } }))
            {
                // With only an account number, which is what a guest lookup leaves, the meters
                // come from the meter-reading API. With a full account result, they come from its
                // contracts. When accountNumber is null, neither branch runs and Meters keeps its
                // earlier value.
                if (account == null && accountNumber != null)
                {

                    try
                    {

                        timedEvent.Start("getmeterreadinginfo-api-duration");

                        GetMeterReadingInfoResult result = await _accountApiService.GetMeterReadingInfoAsync(accountNumber, true).ConfigureAwait(true);

                        timedEvent.Stop("getmeterreadinginfo-api-duration");

                        if (result != null)
                        {
                            var meterList = new List<AccountMeter>();
                            // Only the number, service, rate and hardware types from the API are
                            // copied; the other seven AccountMeter constructor arguments are
                            // passed as null.
                            foreach (var meter in result.Meters)
                            {
                                meterList.Add(new AccountMeter(meter.MeterNumber, meter.ServiceType, meter.RateType,
                                    meter.HardwareType, null, null, null, null, null, null, null));
                            }
                            Meters = meterList;
                        }


                        // When result is null, Meters keeps whatever list it held before this
                        // check.
                        if(Meters.Count > 0)
                        {
                            SelectedMeter = Meters[0];

                        }
                        else
                        {
                            // This message is a literal string rather than a localized key, unlike
                            // the other user-facing texts.
                            ErrorMessage = "There are no meters associated with this account";
                        }
                    }
                    catch (BadResponseException ex)
                    {
                        ErrorMessage = _contentConfigService.GetMessageFromReasonCode(ex.Result.Reason);
                        timedEvent.SetResult("bad-server-response").SetProperty(
                            "bad-server-response-reason", ex.Result.Reason.ToString());
                    }
                    catch (Exception exc)
                    {
                        timedEvent.SetResult("unknown-exception");
                        Crashes.TrackError(exc);
                    }

                }

                else if (account != null && accountNumber != null)
                {
                    // Takes the meter of each contract and drops contracts that have none, so an
                    // account whose contracts all lack meters ends up with the no-meters message.
                    Meters = account.Contracts
                        .Select(c => c.Meter)
                        .Where(m => m != null)
                        .ToList();

                    if (Meters.Count > 0)
                    {
                        SelectedMeter = Meters[0];
                    }
                    else
                    {
                        ErrorMessage = "There are no meters associated with this account";
                    }

                }
            }

            // PageSetup runs again here because the SelectedMeter setter skips it when Meters[0]
            // equals the meter already selected. That happens, for example, with the same contract
            // meter after NavigateToTermsConditionsPage refreshes without ResetForm.
            if (SelectedMeter != null)
            {
                PageSetup();
            }
        }

        /// <summary>
        /// Offers camera or gallery in an action sheet. DisplayActionSheet returns the text of the
        /// tapped button, the cancel text, or null, and only exact matches with the freshly
        /// localized camera and gallery labels lead anywhere.
        /// </summary>
        async Task<Task> OnPhotoCaptureCommand(string Param)
        {
            var action = await Application.Current.MainPage.DisplayActionSheet("accountMeterReadViewPhotoSource".Localized(), null, "accountMeterReadViewCancel".Localized(), "accountMeterReadViewCamera".Localized(), "accountMeterReadViewPhotoGallery".Localized());

            if (action == "accountMeterReadViewCamera".Localized())
            {

                await this.TakePhotoAsync(Param);

            }
            else if (action == "accountMeterReadViewPhotoGallery".Localized())
            {
                await this.PickPhotoAsync(Param);
            }

            // The outer task finishes after the photo has been handled; the returned inner task is
            // already complete and carries nothing.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Gallery path. Its results and failures are handled the same way as the camera path,
        /// except that the exception is discarded instead of being sent to Crashes; the user sees
        /// the same generic photo alert.
        /// </summary>
        async Task PickPhotoAsync(string Param)
        {
            try
            {
                // A cancelled pick gives a null MediaFile, which LoadPhotoAsync ignores, so
                // cancelling changes nothing.
                var photo = await CrossMedia.Current.PickPhotoAsync(
                    new PickMediaOptions
                    {
                        PhotoSize = PhotoSize.Custom,CustomPhotoSize=70,CompressionQuality = 90
                    });
                LoadPhotoAsync(photo,Param);
            }
            catch (Exception e)
            {
                _ = e;
                await _alertService.DisplayAlertAsync("accountMeterReadViewError".Localized(), "accountMeterReadViewPhotoErrorMessage".Localized(), "accountMeterReadViewOK".Localized());
            }
        }

        /// <summary>
        /// Camera path: checks the camera permission and asks for it only if it is not yet granted.
        /// </summary>
        async Task TakePhotoAsync(string Param)
        {

            var status = await Permissions.CheckStatusAsync<Permissions.Camera>();

            if (status != PermissionStatus.Granted)
            {
                status = await Permissions.RequestAsync<Permissions.Camera>();

            }

            // If the permission is still not granted, the method returns without a message and
            // without a photo.
            if (status == PermissionStatus.Granted)
            {
                try
                {
                    var photo = await CrossMedia.Current.TakePhotoAsync(
                        new Plugin.Media.Abstractions.StoreCameraMediaOptions
                        {
                            PhotoSize = PhotoSize.Custom,CustomPhotoSize=70,
                            CompressionQuality = 90
                        });
                    LoadPhotoAsync(photo,Param);
                }
                catch (Exception e)
                {
                    Crashes.TrackError(e);
                    await _alertService.DisplayAlertAsync("accountMeterReadViewError".Localized(), "accountMeterReadViewPhotoErrorMessage".Localized(), "accountMeterReadViewOK".Localized());
                }
            }
        }

        /// <summary>
        /// Turns a picked or captured file into an ImageModel, fills the matching slot's file name,
        /// and adds the model to ImageData. A null file, from a cancelled picker or camera, returns
        /// at once.
        /// </summary>
        void LoadPhotoAsync(MediaFile photo, string Param)
        {
            if (photo == null)
            {
                return;
            }

            // The stream is copied into a byte array so the image can be uploaded later by
            // NavigateToTermsConditionsPage, which wraps these bytes in new MemoryStreams, without
            // reading the file again.
            var stream = photo.GetStream();
            string name = System.IO.Path.GetFileName(photo.Path);

            byte[] bytes;
            using (var ms = new System.IO.MemoryStream())
            {
                stream.CopyTo(ms);
                bytes = ms.ToArray();
            }

            // The photo is tagged with SelectedMeter.Id, so a meter must be selected by the time a
            // photo arrives. The name is the file name from the media path, with null replaced by
            // an empty string.
            ImageModel data = new ImageModel()
            {
                MeterID = SelectedMeter.Id,
                FileName = name,
                Name = name ?? string.Empty,
                ImageData = bytes

            };
            // The reading type and slot depend on the first of StandardMeter, IsGas, DemandMeter
            // and TOUMeter that is true. Gas photos are tagged PictureUpload, and a meter with
            // none of these flags set gets the default reading type and no slot.
            if (StandardMeter)
            {
                data.MyReadingType = ReadingTypeEnum.Standard;
                FileName = name;
            }
            else if (IsGas)
            {
                data.MyReadingType = ReadingTypeEnum.PictureUpload;
                GasFileName = name;
            }
            else if (DemandMeter)
            {
                data.MyReadingType = ReadingTypeEnum.Demand;
                // Demand tags map one to one onto the six slots. An unknown tag fills no slot, but
                // the photo is still added to ImageData below.
                if (Param == "kwh1")
                {
                    Kwh1FileName = name;
                }
                else if (Param == "kw1")
                {
                    Kw1FileName = name;
                }
                else if (Param == "cum1")
                {
                    Cum1FileName = name;
                }
                else if (Param == "kwh2")
                {
                    Kwh2FileName = name;
                }
                else if (Param == "kw2")
                {
                    Kw2FileName = name;
                }
                else if (Param == "cum2")
                {
                    Cum2FileName = name;
                }

            }
            else if (TOUMeter)
            {
                data.MyReadingType = ReadingTypeEnum.TOU;
                // TOU tags: "4" and "5" go to their own slots and any other tag, including null,
                // goes to slot 6. For example, tag "7" fills Tou6FileName.
                if (Param == "4")
                {
                    Tou4FileName = name;
                }
                else if (Param == "5")
                {
                    Tou5FileName = name;
                }
                else
                {
                    Tou6FileName = name;
                }
            }

           

            // A second photo for the same slot adds another entry here, while the slot shows only
            // the newest name.
            ImageData.Add(data);
        }

        /// <summary>
        /// Removes one attached photo. The getter builds a new Command on every read, so the
        /// setters that notify RemoveImageCommand make bindings pick up a fresh instance.
        /// </summary>
        public ICommand RemoveImageCommand
        {
            get
            {
                return new Command((data) =>
                {
                    string nam;
                    // The parameter is either a bare file name or "tag,file name". For "
                    // 4,IMG_01.jpg" the split gives [" 4", "IMG_01.jpg"], so the name to match is
                    // "IMG_01.jpg" and slot 4 is cleared.
                    var title = data.ToString().Split(',');
                    if (title.Count() == 1)
                    {
                        nam = data.ToString();
                    }
                    else
                    {
                        nam = title[1].ToString();
                    }
                    // Finds the first stored photo with that file name, ignoring case. If none
                    // matches, nothing changes, not even the slot name.
                    var item = ImageData.Where(x => x.FileName.Equals(nam, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                    if (item != null)
                    {
                        // Standard and gas meters have one slot each, so no tag is needed; they
                        // are checked first, in the same order as in LoadPhotoAsync.
                        if (StandardMeter)
                        {
                            FileName = string.Empty;
                        }

                        else if (IsGas)
                        {
                            GasFileName = string.Empty;
                        }

                        else if (TOUMeter)
                        {
                            // TOU and demand tags are compared with their leading space, exactly
                            // as they appear in front of the comma. A bare file name never matches
                            // a tag, so the photo is removed but no slot is cleared.
                            if (title[0] == " 4")
                            {
                                Tou4FileName = string.Empty;
                            }

                            else if (title[0] == " 5")
                            {
                                Tou5FileName = string.Empty;
                            }

                            else if (title[0] == " 6")
                            {
                                Tou6FileName = string.Empty;
                            }
                        }
                        else if (DemandMeter)
                        {
                            if (title[0] == " kwh1")
                            {
                                Kwh1FileName = string.Empty;
                            }

                            else if (title[0] == " kw1")
                            {
                                Kw1FileName = string.Empty;
                            }

                            else if (title[0] == " cum1")
                            {
                                Cum1FileName = string.Empty;
                            }

                            else if (title[0] == " kwh2")
                            {
                                Kwh2FileName = string.Empty;
                            }

                            else if (title[0] == " kw2")
                            {
                                Kw2FileName = string.Empty;
                            }

                            else if (title[0] == " cum2")
                            {
                                Cum2FileName = string.Empty;
                            }
                        }
                        // Only the first matching entry is removed; another photo with the same
                        // name stays in ImageData.
                        ImageData.Remove(item);
                    }
                    
                });
            }
        }

        /// <summary>
        /// Sets the meter-kind flags, instructions and pictures from the selected meter. It
        /// compares the enum names as strings, so only the exact names "Electric", "Gas",
        /// "Digital", "Dial", "Standard" and "Demand" are recognized. It is async void, and callers
        /// do not wait for it.
        /// </summary>
        private async void PageSetup()
        {
            string serviceType = SelectedMeter.Type.ToString();
            string rateType = SelectedMeter.RateType.ToString();
            string hardwareType = SelectedMeter.HardwareType.ToString();

            if (serviceType == "Electric")
            {
                this.IsElectric = true;
                this.IsGas = false;
              

                // Cleared first; only the standard electric branches turn it back on.
                this.HasDifferentInstructions = false;
               
                // An electric meter whose hardware type is neither Digital nor Dial gets no change
                // to StandardMeter, DemandMeter, TOUMeter, the instructions or the pictures, so
                // the values from the previous meter stay.
                if (hardwareType == "Digital")
                {

                    // The rate type picks the form. Standard shows two instructions with pictures,
                    // Demand starts the step flow at the kWh step, and any other rate becomes TOU.
                    if (rateType == "Standard")
                    {
                        this.StandardMeter = true;
                        this.DemandMeter = false;
                        this.TOUMeter = false;

                        HasDifferentInstructions = true;
                        Instruction = "accountMeterReadViewElectricDigitalStandardInstruction".Localized();
                        ImageSource = MobileAppImageResourceHelper.GetImageSource("images.meter-digital-display.jpg");
                        Instruction1 = "accountMeterReadViewElectricDigitalStandardInstruction1".Localized();
                        ImageSource1 = MobileAppImageResourceHelper.GetImageSource("images.meter-digital-display.jpg");
                    }
                    else if (rateType == "Demand")
                    {
                        this.StandardMeter = false;
                        this.DemandMeter = true;
                        this.TOUMeter = false;
                        IsKwh = true;

                        HasDifferentInstructions = false;
                        Instruction = string.Empty;
                        Instruction1 = string.Empty;
                        // Empty strings are assigned through ImageSource's implicit conversion
                        // from string, the same way for both picture properties.
                        ImageSource = string.Empty;
                        ImageSource1 = string.Empty;
                       
                        
                    }
                    else
                    {
                        this.StandardMeter = false;
                        this.DemandMeter = false;
                        this.TOUMeter = true;

                        HasDifferentInstructions = false;
                        Instruction = "accountMeterReadViewElectricDigitalNonStandardInstruction".Localized();
                        ImageSource = MobileAppImageResourceHelper.GetImageSource("images.meter-digital-display.jpg");
                        Instruction1 = string.Empty;
                        ImageSource1 = string.Empty;
                       
                    }

                }

                else if (hardwareType == "Dial")
                {
                    // Dial meters follow the same three-way rate split. The standard case shows
                    // meter-dial.jpg with the second instruction and meter-dial-display.jpg with
                    // the first.
                    if (rateType == "Standard")
                    {
                        this.StandardMeter = true;
                        this.DemandMeter = false;
                        this.TOUMeter = false;

                        HasDifferentInstructions = true;
                        Instruction1 = "accountMeterReadViewElectricDialStandardInstruction1".Localized();
                        ImageSource1 = MobileAppImageResourceHelper.GetImageSource("images.meter-dial.jpg");
                        Instruction = "accountMeterReadViewElectricDialStandardInstruction".Localized();
                        ImageSource = MobileAppImageResourceHelper.GetImageSource("images.meter-dial-display.jpg");
                    }
                    else if (rateType == "Demand")
                    {
                        this.StandardMeter = false;
                        this.DemandMeter = true;
                        this.TOUMeter = false;
                        IsKwh = true;

                        HasDifferentInstructions = false;
                        Instruction = string.Empty;
                        Instruction1 = string.Empty;
                        ImageSource = string.Empty;
                        ImageSource1 = string.Empty;
                       
                        
                    }
                    else
                    {
                        this.StandardMeter = false;
                        this.DemandMeter = false;
                        this.TOUMeter = true;

                        HasDifferentInstructions = false;
                        Instruction = "accountMeterReadViewElectricDialNonStandardInstruction".Localized();
                        ImageSource = MobileAppImageResourceHelper.GetImageSource("images.meter-dial-display.jpg");
                        Instruction1 = string.Empty;
                        ImageSource1 = string.Empty;
                        
                    }
                }


            }
            else if (serviceType == "Gas")
            {
                // Gas meters always get two instructions with the same gas picture. The meter-kind
                // flags are left as they were, apart from StandardMeter, which the SelectedMeter
                // setter already cleared.
                this.IsGas = true;
                this.IsElectric = false;
              
                this.HasDifferentInstructions = true;
                this.Instruction = "accountMeterReadViewGasInstruction".Localized();
                this.ImageSource = MobileAppImageResourceHelper.GetImageSource("images.meter-gas.jpg");
                this.Instruction1 = "accountMeterReadViewGasInstruction1".Localized();
                this.ImageSource1 = MobileAppImageResourceHelper.GetImageSource("images.meter-gas.jpg");

            }
            else
            {
                // Any other service type only shows an invalid-meter alert; the earlier flags and
                // texts are not changed.
                await this._alertService.DisplayAlertAsync("accountMeterReadViewInvalidMeteErrorTitle".Localized(), "accountMeterReadViewInvalidMeteErrorMsg".Localized(), "accountMeterReadViewOK".Localized());
            }
        }

        /// <summary>
        /// Moves one demand step back. "kw" goes back to kWh, "cum" goes back to kW, and any other
        /// parameter, such as the final step's value, goes back to cumulative. Going back needs no
        /// checks.
        /// </summary>
        public ICommand StepBarBackCommand
        {
            get
            {
                return new Command<string>((data) =>
                {
                    if (data.Equals("kw", StringComparison.OrdinalIgnoreCase))
                    {
                        IsKwh = true;
                        IsCum = IsFinal = IsKw = false;
                    }
                    else if (data.Equals("cum", StringComparison.OrdinalIgnoreCase))
                    {
                        IsKw = true;
                        IsCum = IsFinal = IsKwh = false;
                    }
                    else
                    {
                        IsCum = true;
                        IsKw = IsFinal = IsKwh = false;
                    }

                });
            }
        }

        /// <summary>
        /// Moves one demand step forward once the current step's value or photo is present. Each
        /// branch checks the typed value when IsMeterReading is true, otherwise the photo slot when
        /// IsPhotoCapture is true, and advances when neither mode is set. A parameter other than
        /// "kwh", "kw" or "cum" does nothing.
        /// </summary>
        public ICommand StepBarNextCommand
        {
            get
            {
                return new Command<string>((data) =>
                {
                    if (data.Equals("kwh", StringComparison.OrdinalIgnoreCase))
                    {

                        // Only at the kWh step, a user without an authorized account must first
                        // give an email that is non-empty and passes EmailValidator. An error
                        // keeps the kWh step by clearing the other three flags.
                        if (!AccountInfo.HasAuthorizedAccount)
                        {
                            if (string.IsNullOrEmpty(EmailAddress))
                            {
                                IsEmailErrorVisible = true;
                                IsCum = IsFinal = IsKw = false;
                            }
                            else if (!EmailValidator.IsValid(EmailAddress))
                            {

                                IsEmailErrorVisible = true;
                                IsCum = IsFinal = IsKw = false;
                            }
                            // The error flag is not reset here; it stays true until the
                            // EmailAddress setter receives a non-empty value. So after a failed
                            // check, the user has to edit the email before the kWh check runs
                            // again.
                            if (!IsEmailErrorVisible)
                            {
                                if (IsMeterReading && string.IsNullOrEmpty(KWh1))
                                {
                                    IsKwh1ErrorVisible = true;
                                }
                                else if (IsPhotoCapture && string.IsNullOrEmpty(Kwh1FileName))
                                {
                                    // The alert is not awaited. The step stays unchanged, and the
                                    // command returns while the alert is still on screen.
                                    Application.Current.MainPage.DisplayAlert("accountMeterReadViewImageErrorTitle".Localized(), "accountMeterReadViewImageErrorMsg".Localized(), "accountMeterReadViewOK".Localized());
                                }
                                else
                                {
                                    IsKw = true;
                                    IsCum = IsFinal = IsKwh = false;
                                }
                            }
                        }
                        else if (AccountInfo.HasAuthorizedAccount)
                        {
                            if (IsMeterReading && string.IsNullOrEmpty(KWh1))
                            {
                                IsKwh1ErrorVisible = true;
                            }
                            else if (IsPhotoCapture && string.IsNullOrEmpty(Kwh1FileName))
                            {

                                Application.Current.MainPage.DisplayAlert("accountMeterReadViewImageErrorTitle".Localized(), "accountMeterReadViewImageErrorMsg".Localized(), "accountMeterReadViewOK".Localized());
                            }
                            else
                            {
                                IsKw = true;
                                IsCum = IsFinal = IsKwh = false;
                            }
                        }
                    }
                    else if (data.Equals("kw", StringComparison.OrdinalIgnoreCase))
                    {
                        if (IsMeterReading && string.IsNullOrEmpty(KW1))
                        {
                            IsKw1ErrorVisible = true;
                        }
                        else if (IsPhotoCapture && string.IsNullOrEmpty(Kw1FileName))
                        {
                            Application.Current.MainPage.DisplayAlert("accountMeterReadViewImageErrorTitle".Localized(), "accountMeterReadViewImageErrorMsg".Localized(), "accountMeterReadViewOK".Localized());
                        }
                        else
                        {
                            IsCum = true;
                            IsKw = IsFinal = IsKwh = false;
                        }

                    }
                    else if (data.Equals("cum", StringComparison.OrdinalIgnoreCase))
                    {
                        if (IsMeterReading && string.IsNullOrEmpty(Cum1))
                        {
                            IsCum1ErrorVisible = true;
                        }
                        else if (IsPhotoCapture && string.IsNullOrEmpty(Cum1FileName))
                        {
                            Application.Current.MainPage.DisplayAlert("accountMeterReadViewImageErrorTitle".Localized(), "accountMeterReadViewImageErrorMsg".Localized(), "accountMeterReadViewOK".Localized());
                        }
                        else
                        {
                            IsFinal = true;
                            IsKw = IsCum = IsKwh = false;
                        }

                    }
                });
            }
        }

        /// <summary>
        /// Counts how many times a submission passed validation on the current form. It starts at 1
        /// after each refresh and limits the add-another-meter prompt to Meters.Count minus one
        /// times.
        /// </summary>
        public int count;

        /// <summary>
        /// Validates, then either lets the user add another meter or goes on to confirmation. Any
        /// exception, including a FormatException from Convert.ToDecimal in GetMetersReading, is
        /// reported to Crashes and shown as a generic submission error.
        /// </summary>
        async Task OnSubmitMeterReadingCommand()
        {

            try
            {
               

                if (await CheckFieldsAsync())
                {
                    // With three meters, the first two successful submissions raise count to 2 and
                    // then 3 and ask each time. The third finds count equal to Meters.Count and
                    // navigates straight away; a single meter never sees the prompt.
                    if (Meters.Count > 1 && count!=Meters.Count )
                    {
                        count++;

                        if (!await Application.Current.MainPage.DisplayAlert("accountMeterReadViewMultipleMeterConfirmTitle".Localized(), "accountMeterReadViewMultipleMeterConfirmMsg".Localized(),
                            "accountMeterReadViewMultipleMeterConfirmYes".Localized(), "accountMeterReadViewMultipleMeterConfirmNo".Localized()))
                        {
                            // The cancel button, "No", returns false, which means submit now. The
                            // current readings are added to tempData inside
                            // NavigateToTermsConditionsPage.
                            await NavigateToTermsConditionsPage().ConfigureAwait(true);
                        }
                        else
                        {
                            // "Yes" keeps this page open and sets aside only the typed readings.
                            // Photos stay in ImageData until navigation, and the input fields are
                            // not cleared here.
                            tempData.AddRange(GetMetersReading());
                        }
                      
                    }
                    else
                    {
                        await NavigateToTermsConditionsPage().ConfigureAwait(true);
                    }
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);

                await _alertService.DisplayAlertAsync("accountMeterReadViewError".Localized(), "accountMeterReadViewMeterReadingErrorMsg".Localized(), "accountMeterReadViewOK".Localized());
            }
        }

        /// <summary>
        /// Checks the email for guests and the fields required by the current meter kind and entry
        /// mode. It shows inline errors for typed fields and an alert for missing photos, and
        /// returns whether everything passed. Every check runs, so several errors can show at once.
        /// </summary>
        async Task<bool> CheckFieldsAsync()
        {
            var IsSuccess = true;
            if (!AccountInfo.HasAuthorizedAccount)
            {

                if (string.IsNullOrEmpty(EmailAddress))
                {
                    IsEmailErrorVisible = true;
                    IsSuccess = false;
                }
                else if (!EmailValidator.IsValid(EmailAddress))
                {
                    IsEmailErrorVisible = true;
                    IsSuccess = false;

                }
            }

            // Electric checks depend on the mode. Typed mode checks the meter's reading fields;
            // any other mode checks photo slots. Demand meters in typed mode are checked only at
            // the final step, and only their second set of values.
            if (IsElectric)
            {
                if (IsMeterReading)
                {
                    if (StandardMeter)
                    {
                        if (string.IsNullOrEmpty(MeterReading))
                        {
                            IsMeterErrorVisible = true;
                            IsSuccess = false;
                        }
                    }
                    else if (TOUMeter)
                    {
                        // All three TOU readings are checked separately, so each empty one gets
                        // its own error flag.
                        if (string.IsNullOrEmpty(TOU4Reading))
                        {
                            IsTou4ErrorVisible = true;
                            IsSuccess = false;
                        }

                        if (string.IsNullOrEmpty(TOU5Reading))
                        {
                            IsTou5ErrorVisible = true;
                            IsSuccess = false;
                        }

                        if (string.IsNullOrEmpty(TOU6Reading))
                        {
                            IsTou6ErrorVisible = true;
                            IsSuccess = false;
                        }
                    }
                    else
                    {
                        if (DemandMeter && IsFinal)
                        {
                            if (string.IsNullOrEmpty(KWh2))
                            {
                                IsKwh2ErrorVisible = true;
                                IsSuccess = false;
                            }

                            if (string.IsNullOrEmpty(KW2))
                            {
                                IsKw2ErrorVisible = true;
                                IsSuccess = false;
                            }

                            if (string.IsNullOrEmpty(Cum2))
                            {
                                IsCum2ErrorVisible = true;
                                IsSuccess = false;
                            }
                        }
                    }
                }
                else
                {
                    // Photo-mode failures set no inline flag; the alert below is the only
                    // feedback. For demand meters only the second-set slots are checked here,
                    // because the step commands already checked the first set.
                    if (StandardMeter)
                    {
                        if (string.IsNullOrEmpty(FileName))
                            IsSuccess = false;
                    }
                    else
                    {
                        if (TOUMeter)
                        {
                            if (string.IsNullOrEmpty(Tou4FileName) || string.IsNullOrEmpty(Tou5FileName) || string.IsNullOrEmpty(Tou6FileName))
                                IsSuccess = false;

                        }
                        else
                        {
                            if (DemandMeter)
                            {
                                if (string.IsNullOrEmpty(Kwh2FileName) || string.IsNullOrEmpty(Kw2FileName) || string.IsNullOrEmpty(Cum2FileName))
                                    IsSuccess = false;

                            }
                        }
                    }
                }

            }
            else
            {
                // Non-electric meters are checked only when IsGas is true. Typed mode needs
                // GasReading and photo mode needs a gas photo.
                if (IsGas && IsMeterReading && string.IsNullOrEmpty(GasReading))
                {
                    IsGasErrorVisible = true;
                    IsSuccess = false;
                }
                else if (IsGas && IsPhotoCapture && string.IsNullOrEmpty(GasFileName))
                    IsSuccess = false;

            }
            // Authorized users in photo mode get the image alert for any failure.
            if (AccountInfo.HasAuthorizedAccount && IsPhotoCapture && !IsSuccess)
            {
                await this._alertService.DisplayAlertAsync("accountMeterReadViewImageErrorTitle".Localized(), "accountMeterReadViewImageErrorMsg".Localized(), "accountMeterReadViewOK".Localized());
            }
            // Guests get the image alert only in photo mode and only if the email passed, so an
            // email problem is shown just by its inline error. The inner repeat of the IsSuccess
            // test changes nothing.
            if (!AccountInfo.HasAuthorizedAccount)
                if (IsPhotoCapture && !IsSuccess && !IsEmailErrorVisible)
                    if (!IsSuccess)
                        await this._alertService.DisplayAlertAsync("accountMeterReadViewImageErrorTitle".Localized(), "accountMeterReadViewImageErrorMsg".Localized(), "accountMeterReadViewOK".Localized());



            return IsSuccess;
        }

        /// <summary>
        /// Builds the submission from tempData plus the current form, pushes the confirmation page,
        /// and then reloads the form.
        /// </summary>
        async Task NavigateToTermsConditionsPage()
        {
            // The current meter's typed readings join any readings set aside for earlier meters.
            tempData.AddRange(GetMetersReading());
            if (ImageData.Any())
            {
                // Photos are grouped by their reading type, and each non-empty group becomes one
                // PictureUploadReading. For example, two demand photos and one gas photo give two
                // uploads. Each upload is labelled PictureUpload and carries the meter id of its
                // group's first photo.
                var demandPhotos = ImageData.Where(x => x.MyReadingType == ReadingTypeEnum.Demand).ToList();
                var touPhotos = ImageData.Where(x => x.MyReadingType == ReadingTypeEnum.TOU).ToList();
                var gasPhotos = ImageData.Where(x => x.MyReadingType == ReadingTypeEnum.PictureUpload).ToList();
                var standardPhotos = ImageData.Where(x => x.MyReadingType == ReadingTypeEnum.Standard).ToList();

                if (demandPhotos.Any())
                {
                    PictureUploadReading upload = new PictureUploadReading();
                    upload.ReadingType = ReadingTypeEnum.PictureUpload;
                    upload.MeterNumber = demandPhotos.First().MeterID;
                    upload.Names = demandPhotos.Select(x => x.Name).ToList();
                    List<FileUploadMeta> pictures = new List<FileUploadMeta>();
                    foreach (var photo in demandPhotos)
                    {
                        // Each picture gets a new MemoryStream over its stored bytes, so the
                        // ImageModel entries are not changed.
                        pictures.Add(new FileUploadMeta(photo.Name, new MemoryStream(photo.ImageData)));
                    }

                    upload.Pictures = pictures;
                    tempData.Add(upload);
                }
                if (touPhotos.Any())
                {
                    PictureUploadReading upload = new PictureUploadReading();
                    upload.ReadingType = ReadingTypeEnum.PictureUpload;
                    upload.MeterNumber = touPhotos.First().MeterID;
                    upload.Names = touPhotos.Select(x => x.Name).ToList();
                    List<FileUploadMeta> pictures = new List<FileUploadMeta>();
                    foreach (var photo in touPhotos)
                    {
                        pictures.Add(new FileUploadMeta(photo.Name, new MemoryStream(photo.ImageData)));
                    }

                    upload.Pictures = pictures;
                    tempData.Add(upload);
                }
                if (gasPhotos.Any())
                {
                    PictureUploadReading upload = new PictureUploadReading();
                    upload.ReadingType = ReadingTypeEnum.PictureUpload;
                    upload.MeterNumber = gasPhotos.First().MeterID;
                    upload.Names = gasPhotos.Select(x => x.Name).ToList();
                    List<FileUploadMeta> pictures = new List<FileUploadMeta>();
                    foreach (var photo in gasPhotos)
                    {
                        pictures.Add(new FileUploadMeta(photo.Name, new MemoryStream(photo.ImageData)));
                    }

                    upload.Pictures = pictures;
                    tempData.Add(upload);
                }
                if (standardPhotos.Any())
                {
                    PictureUploadReading upload = new PictureUploadReading();
                    upload.ReadingType = ReadingTypeEnum.PictureUpload;
                    upload.MeterNumber = standardPhotos.First().MeterID;
                    upload.Names = standardPhotos.Select(x => x.Name).ToList();
                    List<FileUploadMeta> pictures = new List<FileUploadMeta>();
                    foreach (var photo in standardPhotos)
                    {
                        pictures.Add(new FileUploadMeta(photo.Name, new MemoryStream(photo.ImageData)));
                    }

                    upload.Pictures = pictures;
                    tempData.Add(upload);
                }

            }

            // Readings are wrapped for the confirmation page; only guests send an email.
            CreateMeterReadingInput input = InitializeMeterSubmission(tempData);
            await _navigationService.PushAccountMeterConfirmationPageAsync(input, AccountNumber);
            // After the push call completes, the form reloads from the stored account number and
            // account. That clears readings, photos and tempData and sets count back to 1.
            await RefreshViewModelFromAccountAsync(AccountNumber, Account);
        }

        /// <summary>
        /// Builds the typed reading for the selected meter; photo mode gives an empty list.
        /// Standard and gas meters are tested first, so in photo mode they also return an empty
        /// list and never reach the TOU or demand branches.
        /// </summary>
        List<BaseReading> GetMetersReading()
        {
            var reading = new List<BaseReading>();
            if (StandardMeter || IsGas)
            {
                if (IsPhotoCapture == false)
                {
                    StandardReading sr = new StandardReading();
                    sr.MeterNumber = this.SelectedMeter.Id;
                    // The reading is set only when one of the two strings is non-empty. The branch
                    // then picks GasReading for gas and MeterReading otherwise, so a gas meter
                    // with only MeterReading filled would parse GasReading.
                    if (!string.IsNullOrEmpty(GasReading) || !string.IsNullOrEmpty(MeterReading))
                    {
                        // Convert.ToDecimal parses with the current culture; for example, "04512"
                        // becomes 4512. It returns 0 for null and throws FormatException for empty
                        // or non-numeric text.
                        sr.Reading = IsGas ? Convert.ToDecimal(GasReading) : Convert.ToDecimal(MeterReading);
                    }
                    sr.ReadingType = ReadingTypeEnum.Standard;
                    reading.Add(sr);
                }
            }
            else if (TOUMeter && IsPhotoCapture == false)
            {
                // CheckFieldsAsync makes sure all three TOU strings are non-empty before this
                // runs; text that is not a number still throws here and ends in the submission
                // error alert.
                TOUReading tou = new TOUReading();
                tou.MeterNumber = this.SelectedMeter.Id;
                tou.Tou4 = Convert.ToDecimal(TOU4Reading);
                tou.Tou5 = Convert.ToDecimal(TOU5Reading);
                tou.Tou6 = Convert.ToDecimal(TOU6Reading);
                tou.ReadingType = ReadingTypeEnum.TOU;
                reading.Add(tou);
            }
            else if (DemandMeter && IsPhotoCapture == false)
            {
                // All six demand values are parsed. The first set was checked by the step commands
                // and the second set by CheckFieldsAsync at the final step.
                DemandReading dmr = new DemandReading();
                dmr.MeterNumber = this.SelectedMeter.Id;
                dmr.KWH1 = Convert.ToDecimal(KWh1);
                dmr.KWH2 = Convert.ToDecimal(KWh2);
                dmr.KW1 = Convert.ToDecimal(KW1);
                dmr.KW2 = Convert.ToDecimal(KW2);
                dmr.CUM1 = Convert.ToDecimal(Cum1);
                dmr.CUM2 = Convert.ToDecimal(Cum2);
                dmr.ReadingType = ReadingTypeEnum.Demand;
                reading.Add(dmr);
            }
            
            return reading;
        }

        /// <summary>
        /// Wraps the readings for the confirmation page. Authorized users send an empty email
        /// because their account already identifies them; guests send the address they typed.
        /// </summary>
        CreateMeterReadingInput InitializeMeterSubmission(List<BaseReading> readings)
        {
            CreateMeterReadingInput input = new CreateMeterReadingInput();
            if (!AccountInfo.HasAuthorizedAccount)
            {
                input.EmailAddress = EmailAddress;
            }
            else
            {
                input.EmailAddress = string.Empty;
            }


            input.Readings = readings;

            return input;
        }

        /// <summary>
        /// Resets every input, slot, photo and pending reading for a fresh form. Error flags are
        /// not touched, because empty values do not clear them.
        /// </summary>
        private void ClearReadings()
        {
            ErrorMessage = string.Empty;

            EmailAddress = "";
            MeterReading = GasReading = "";
            KWh1 = KW1 = Cum1 = "";
            KWh2 = KW2 = Cum2 = "";
            TOU4Reading = TOU5Reading = TOU6Reading = "";

            this.GasFileName = string.Empty;
            this.FileName = string.Empty;
            this.Tou4FileName = this.Tou5FileName = this.Tou6FileName = string.Empty;
            this.Kwh1FileName = this.Kw1FileName = this.Cum1FileName = string.Empty;
            this.Kwh2FileName = this.Kw2FileName = this.Cum2FileName = string.Empty;
            // A new ImageData list raises a change for both ImageData and RemoveImageCommand, so
            // bound views drop the old photos.
            ImageData = new List<ImageModel>();
            this.tempData = new List<BaseReading>();

        }

        /// <summary>
        /// Runs on every appearance. For a guest, forgetting the found account starts a new lookup.
        /// The selection is cleared without running PageSetup, and the page scrolls back to the top
        /// when ScrollToCommand is set.
        /// </summary>
        void ResetForm()
        {
            if (!this.AccountInfo.HasAuthorizedAccount)
            {
                this.AccountInfo.ForgetFoundAccount();
            }
            this.SelectedMeter = null;
            this.ScrollToCommand?.Execute(new ScrollToParameter(0));
        }


    }


}
