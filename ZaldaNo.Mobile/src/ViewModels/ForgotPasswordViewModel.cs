/*
 * Runs the forgot-password form. ResetAsync runs only while CanSubmit holds, then marks the screen
 * busy and sends the trimmed address to RecoverPasswordAsync inside a timed analytics event. On
 * success it sets IsSuccess; a BadResponseException shows the message for the server's reason
 * code, and any other exception is reported to Crashes and shows a generic message. Afterwards the
 * guard and busy state are cleared. The texts are loaded in the constructor and again on each
 * LanguageChanged message.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;
using ZaldaNo.Api;
using ZaldaNo.Api.Models.Auth;
using ZaldaNo.Api.Models;
using ZaldaNo.Common.Analytics;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.AlertService;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.Services.EventTrackingService;
using ZaldaNo.Mobile.Services.TokenApiService;
using ZaldaNo.Mobile.Validation;
using ZaldaNo.Mobile.ViewModels.Common;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// Asks the server to mail a password-reset link to the e-mail given; on success the form
    /// gives way to the message that the mail is on its way.
    /// </summary>
    public class ForgotPasswordViewModel : BaseControllerViewModel
    {
        private readonly IAuthApiService _authApiService;
        private readonly IAlertService _alertService;
        private readonly IContentConfigService _contentConfigService;
        private readonly IEventTrackingService _eventTrackingService;

        public string ForgotpasswordviewEmailHint { get; private set; }
        public string ForgotpasswordviewEmailErrormessage { get; private set; }
        public string ForgotpasswordviewMessage { get; private set; }
        public string ForgotpasswordviewSubmitButton { get; private set; }

        public string Email { get; set; }

        /// <summary>
        /// An empty field is not flagged; only a typed address that is not one.
        /// </summary>
        public bool IsEmailValid => string.IsNullOrEmpty(Email) || EmailValidator.IsValid(Email);

        /// <summary>
        /// Asks the validator alone, without the empty-field allowance of IsEmailValid, and is
        /// false while a request runs, so a second tap during a call returns at once.
        /// </summary>
        public bool CanSubmit => EmailValidator.IsValid(Email) && !IsSubmitting;

        public bool IsSuccess { get; private set; }

        /// <summary>
        /// Private re-entry guard, read through CanSubmit.
        /// </summary>
        private bool IsSubmitting { get; set; }

        public Command ResetCommand { get; }

        public ForgotPasswordViewModel(IAuthApiService authApiService,
                                       IAlertService alertService,
                                       IContentConfigService contentConfigService,
                                       IEventTrackingService eventTrackingService)
        {
            _authApiService = authApiService;
            _alertService = alertService;
            _contentConfigService = contentConfigService;
            _eventTrackingService = eventTrackingService;

            // The command has no CanExecute, so ResetAsync checks CanSubmit itself.
            ResetCommand = new Command(async () => await ResetAsync());

            LoadText();
            // With this as subscriber, each LanguageChanged from the language screen reruns
            // LoadText.
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, LanguageCommonConstant.LanguageChanged, sender => LoadText());
        }

        public async Task ResetAsync()
        {
            if (!CanSubmit)
            {
                return;
            }

            IsSubmitting = true;
            BusyStatus = BusyStatusEnum.Executing;

            // The trimmed address is used both as the event property and in the request.
            var email = Email.Trim();
            // The using block ends the timed event after the try/catch, once a result has been set
            // on it.
            using (var timedEvent = _eventTrackingService.StartTimedEvent(EventTypes.ResetPassword, new Dictionary<string, string> { { EventPropertyTypes.Email, email } }))
            {
                try
                {
                    // Start and Stop bracket only the API call, so the duration leaves out any
                    // alert time; a throwing call never reaches Stop.
                    timedEvent.Start(EventPropertyTypes.RecoverPasswordApiDuration);
                    await _authApiService.RecoverPasswordAsync(new CreateRecoverPasswordInput(email)).ConfigureAwait(true);
                    timedEvent.Stop(EventPropertyTypes.RecoverPasswordApiDuration);
                    timedEvent.SetResult(EventPropertyTypes.ResultOfSuccess);
                    IsSuccess = true;
                }
                catch (BadResponseException ex)
                {
                    timedEvent.SetResult(EventPropertyTypes.ResultOfBadServerResponse);
                    // A response with no Result, or no reason in it, falls back to the Unknown
                    // reason code.
                    await _alertService.DisplayAlertAsync(ForgotpasswordviewSubmitButton, _contentConfigService.GetMessageFromReasonCode(ex.Result?.Reason ?? (uint)ReasonCodeEnum.Unknown), "forgotpasswordviewErrorOk".Localized()).ConfigureAwait(true);
                }
                catch (Exception ex)
                {
                    timedEvent.SetResult(EventPropertyTypes.ResultOfUnknownException);
                    Crashes.TrackError(ex);
                    await _alertService.DisplayAlertAsync(ForgotpasswordviewSubmitButton, _contentConfigService.GetGenericErrorMessage(), "forgotpasswordviewErrorOk".Localized()).ConfigureAwait(true);
                }
            }

            // Clears the guard so CanSubmit can turn true again, and returns the screen to
            // awaiting a command.
            IsSubmitting = false;
            BusyStatus = BusyStatusEnum.AwaitingCommand;
        }

        private void LoadText()
        {
            // Title goes through SetProperty; the other four texts are plain auto-properties.
            Title = "forgotpasswordviewTitle".Localized();
            ForgotpasswordviewEmailHint = "forgotpasswordviewEmailHint".Localized();
            ForgotpasswordviewEmailErrormessage = "forgotpasswordviewEmailErrormessage".Localized();
            ForgotpasswordviewMessage = "forgotpasswordviewMessage".Localized();
            ForgotpasswordviewSubmitButton = "forgotpasswordviewSubmitButton".Localized();
        }
    }
}
