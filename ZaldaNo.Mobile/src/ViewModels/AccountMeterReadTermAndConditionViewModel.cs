/*
 * Backs a meter-reading terms screen: it holds localized display strings, sends a meter reading
 * when the user agrees, and exposes the outcome for binding. The caller fills AccountNumber and
 * MeterReadingInputs, then runs OnAgree. OnAgree passes both to the account API inside a timed
 * tracking event and flips IsInputSuccessful and Title on a non-null result. On failure it shows
 * an alert and records a result on the event. The label strings are read once at construction and
 * again on every LanguageChanged message, and CloseCommand returns the app to its root and account
 * view.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using ZaldaNo.Api;
using ZaldaNo.Api.Models.Accounts.MeterReading;
using ZaldaNo.Common;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.AccountApiService;
using ZaldaNo.Mobile.Services.AlertService;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.Services.EventTrackingService;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Mobile.Services.UserSettingsService;
using ZaldaNo.Mobile.ViewModels.Common;
using Microsoft.AppCenter.Crashes;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// Title, BusyStatus and NotifyPropertyChanged come from the base class; this class only sets
    /// them.
    /// </summary>
    public class AccountMeterReadTermAndConditionViewModel : BaseControllerViewModel
    {
        readonly IAccountApiService _accountApiService;
        readonly IEventTrackingService _eventTrackingService;
        readonly INavigationService _navigationService;
        readonly IAlertService _alertService;
        readonly IContentConfigService _contentConfigService;

        /// <summary>
        /// Plain public fields with no change notification: OnAgree reads them as they are at call
        /// time, and AccountNumber.Number is read outside any try block, so a failure there escapes
        /// OnAgree uncaught.
        /// </summary>
        public CreateMeterReadingInput MeterReadingInputs;
        public AccountNumber AccountNumber;

        private bool _isInputSuccessful;
        /// <summary>
        /// True only after the API returns a non-null result and false after a null one; an
        /// exception leaves the previous value in place. The setter raises PropertyChanged only
        /// when the value actually changes.
        /// </summary>
        public bool IsInputSuccessful
        {
            get { return _isInputSuccessful; }
            set { if (_isInputSuccessful == value) return; _isInputSuccessful = value; NotifyPropertyChanged(nameof(IsInputSuccessful)); }
        }

        private string _errorMessage;
        public string ErrorMessage
        {
            get { return _errorMessage; }
            // Ordinal comparison treats two nulls as equal, so repeated null or identical
            // assignments raise no notification.
            set { if (string.Equals(_errorMessage, value, StringComparison.Ordinal)) return; _errorMessage = value; NotifyPropertyChanged(nameof(ErrorMessage)); }
        }

        /// <summary>
        /// Each label below is filled by LoadText from its matching localization key.
        /// </summary>
        private string _accountMeterReadTermAndConditionViewMsg1;
        public string AccountMeterReadTermAndConditionViewMsg1
        {
            get { return _accountMeterReadTermAndConditionViewMsg1; }
            set { if (string.Equals(_accountMeterReadTermAndConditionViewMsg1, value, StringComparison.Ordinal)) return; _accountMeterReadTermAndConditionViewMsg1 = value; NotifyPropertyChanged(nameof(AccountMeterReadTermAndConditionViewMsg1)); }
        }

        private string _accountMeterReadTermAndConditionViewMsg2;
        public string AccountMeterReadTermAndConditionViewMsg2
        {
            get { return _accountMeterReadTermAndConditionViewMsg2; }
            set { if (string.Equals(_accountMeterReadTermAndConditionViewMsg2, value, StringComparison.Ordinal)) return; _accountMeterReadTermAndConditionViewMsg2 = value; NotifyPropertyChanged(nameof(AccountMeterReadTermAndConditionViewMsg2)); }
        }

        private string _accountMeterReadTermAndConditionViewThankYouLbl;
        public string AccountMeterReadTermAndConditionViewThankYouLbl
        {
            get { return _accountMeterReadTermAndConditionViewThankYouLbl; }
            set { if (string.Equals(_accountMeterReadTermAndConditionViewThankYouLbl, value, StringComparison.Ordinal)) return; _accountMeterReadTermAndConditionViewThankYouLbl = value; NotifyPropertyChanged(nameof(AccountMeterReadTermAndConditionViewThankYouLbl)); }
        }

        private string _accountMeterReadTermAndConditionViewSuccessLbl;
        public string AccountMeterReadTermAndConditionViewSuccessLbl
        {
            get { return _accountMeterReadTermAndConditionViewSuccessLbl; }
            set { if (string.Equals(_accountMeterReadTermAndConditionViewSuccessLbl, value, StringComparison.Ordinal)) return; _accountMeterReadTermAndConditionViewSuccessLbl = value; NotifyPropertyChanged(nameof(AccountMeterReadTermAndConditionViewSuccessLbl)); }

        }

        private string _accountMeterReadTermAndConditionViewCloseBtn;
        public string AccountMeterReadTermAndConditionViewCloseBtn
        {
            get { return _accountMeterReadTermAndConditionViewCloseBtn; }
            set { if (string.Equals(_accountMeterReadTermAndConditionViewCloseBtn, value, StringComparison.Ordinal)) return; _accountMeterReadTermAndConditionViewCloseBtn = value; NotifyPropertyChanged(nameof(AccountMeterReadTermAndConditionViewCloseBtn)); }

        }

        private string _accountMeterReadTermAndConditionViewAgreeBtn;
        public string AccountMeterReadTermAndConditionViewAgreeBtn
        {
            get { return _accountMeterReadTermAndConditionViewAgreeBtn; }
            set { if (string.Equals(_accountMeterReadTermAndConditionViewAgreeBtn, value, StringComparison.Ordinal)) return; _accountMeterReadTermAndConditionViewAgreeBtn = value; NotifyPropertyChanged(nameof(AccountMeterReadTermAndConditionViewAgreeBtn)); }

        }

        public AccountMeterReadTermAndConditionViewModel(IContentConfigService contentConfigService,
                                                         IAlertService alertService,
                                                         IAccountApiService accountApi,
                                                         IUserSettingsService userSettingsService,
                                                         IEventTrackingService eventTrackingService,
                                                         INavigationService navigationService)
        {
            _accountApiService = accountApi;
            _eventTrackingService = eventTrackingService;
            _alertService = alertService;
            _contentConfigService = contentConfigService;
            _navigationService = navigationService;

            // Title is localized only here, not in LoadText, and OnAgree later replaces it with
            // the thank-you text on success.
            Title = "accountMeterReadTermAndConditionViewTitle".Localized();
            BusyStatus = BusyStatusEnum.AwaitingCommand;
            LoadText();
            // Registered with this instance as subscriber; each LanguageChanged sent by a
            // LanguageSelectionViewModel rereads every label, and only labels whose text differs
            // raise PropertyChanged.
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, "LanguageChanged", (sender) =>
            {
                LoadText();
            });

        }

        private void LoadText()
        {
            AccountMeterReadTermAndConditionViewMsg1 = "accountMeterReadTermAndConditionViewMsg1".Localized();
            AccountMeterReadTermAndConditionViewMsg2 = "accountMeterReadTermAndConditionViewMsg2".Localized();
            AccountMeterReadTermAndConditionViewAgreeBtn = "accountMeterReadTermAndConditionViewAgreeBtn".Localized();
            AccountMeterReadTermAndConditionViewThankYouLbl = "accountMeterReadTermAndConditionViewThankYouLbl".Localized();
            AccountMeterReadTermAndConditionViewSuccessLbl = "accountMeterReadTermAndConditionViewSuccessLbl".Localized();
            AccountMeterReadTermAndConditionViewCloseBtn = "accountMeterReadTermAndConditionViewCloseBtn".Localized();
        }
        /// <summary>
        /// Marks the view model busy, then submits the reading. The outer finally restores
        /// AwaitingCommand even if an alert inside a catch block throws.
        /// </summary>
        internal async Task OnAgree()
        {
            BusyStatus = BusyStatusEnum.Executing;
            // The timed event is tagged with the account number and is disposed when the using
            // block ends, after the outcome has been recorded.
            using (var timedEvent = _eventTrackingService.StartTimedEvent("Account Meter Reading", new Dictionary<string, string> { { "account", AccountNumber.Number } }))
            {
                try
                {
                    try
                    {
                        // Starts a named sub-timing just before the API call so the request
                        // duration is measured separately within the overall event.
                        timedEvent.Start("createmeterreading-api-duration");
                        // Any non-null response counts as success. A null response sets
                        // IsInputSuccessful to false without showing an alert or recording a
                        // result.
                        if (await _accountApiService.CreateMeterReadingAsync(AccountNumber, MeterReadingInputs) != null)
                        {
                            Title = "accountMeterReadTermAndConditionViewThankYouLbl".Localized();
                            IsInputSuccessful = true;
                        }
                        else
                        {
                            IsInputSuccessful = false;
                        }
                    }
                    catch (BadResponseException bre)
                    {
                        // The generic error alert is awaited first. ErrorMessage and the tracking
                        // reason are set only when the exception carries a Result; with no Result,
                        // the event gets no result at all.
                        await _alertService.DisplayAlertAsync("accountMeterReadTermAndConditionViewErrorTitle".Localized(), "accountMeterReadTermAndConditionViewErrorMsg1".Localized(), "accountMeterReadTermAndConditionViewErrorOK".Localized());
                        if (bre.Result != null)
                        {
                            ErrorMessage = _contentConfigService.GetMessageFromReasonCode(bre.Result.Reason);
                            // SetResult returns an object that SetProperty chains onto, so the
                            // reason code's string form is attached to the same event.
                            timedEvent.SetResult("bad-server-response").SetProperty("bad-server-response-reason", bre.Result.Reason.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        // Every exception other than BadResponseException is reported to App
                        // Center before the user is told anything.
                        Crashes.TrackError(ex);
                        // With no internet access, the user sees a localized connectivity message;
                        // otherwise the raw exception message is shown. Both branches record the
                        // same "unknown-exception" result.
                        if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                        {
                            await _alertService.DisplayAlertAsync("accountMeterReadTermAndConditionViewErrorTitle".Localized(), "accountMeterReadTermAndConditionViewErrorMsg2".Localized(),"accountMeterReadTermAndConditionViewErrorOK".Localized());
                            timedEvent.SetResult("unknown-exception");
                        }
                        else
                        {
                            await _alertService.DisplayAlertAsync("accountMeterReadTermAndConditionViewErrorTitle".Localized(), ex.Message, "accountMeterReadTermAndConditionViewErrorOK".Localized());
                            timedEvent.SetResult("unknown-exception");
                        }
                    }
                }
                finally
                {
                    BusyStatus = BusyStatusEnum.AwaitingCommand;
                }
            }
            BusyStatus = BusyStatusEnum.AwaitingCommand;
        }
        /// <summary>
        /// The getter builds a new Command on every read.
        /// </summary>
        public ICommand CloseCommand => new Command(() =>
        {
            _ = ((App.Instance.MainPage as NavigationPage).RootPage).BindingContext;
            // Neither navigation call is awaited, so the command returns while the pop to root and
            // the account view display may still be running.
            Application.Current.MainPage.Navigation.PopToRootAsync();
            _navigationService.ShowAccountViewOnMainPageAsync();
        });
    }
}
