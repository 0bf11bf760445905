/*
 * Shows the outage status for the current account and sends an outage report with optional
 * callback details. On appearing, it resets the form. It then either asks AccountInfo to find an
 * account or hands off to the base class, whose refresh hook RefreshViewModelFromAccountAsync
 * fills Outage, ServiceAddress, CallbackNumber and the error and status messages, either from an
 * already loaded account or from a status fetch by account number. The callback toggles and the
 * phone field drive the computed CanReport and IsCallbackPhoneNumberValid. ReportOutageCommand
 * runs ReportOutageAsync, which posts the report, navigates to a confirmation page and refreshes.
 * All visible labels are localized strings that are reloaded whenever a language change message
 * arrives.
 */
using ZaldaNo.Api.Models.Accounts.Outage;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZaldaNo.Common;
using ZaldaNo.Mobile.Services;
using ZaldaNo.Mobile.ViewModels.Navigation;
using Xamarin.Forms;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.Controls;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.AccountApiService;
using ZaldaNo.Mobile.Services.AlertService;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.Services.EventTrackingService;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Mobile.Services.UserSettingsService;
using Microsoft.AppCenter.Crashes;
using Xamarin.Essentials;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// Registers the screen as a menu entry in the Outages category at order 0. The title and the
    /// embedded SVG resource path are plain strings, so renaming the resource means updating Image
    /// here as well.
    /// </summary>
    [MenuItem(
        Category = MenuItemCategoryEnum.Outages,
        Order = 0,
        Title = "Outage Status / Report Outage",
        Image = "ZaldaNo.Mobile.Resources.svgs.exclamation-triangle.svg",
        Visibility = MenuItemVisibilityEnum.Both)]
    public class AccountOutageViewModel : BaseControllerRefreshableAccountViewModel, IMenuItem
    {
        /// <summary>
        /// Holds the current outage, or null when none was returned, the account is inactive or a
        /// fetch failed. The guard skips the notification when Equals reports the same value, so a
        /// refresh that returns an equal object raises no change.
        /// </summary>
        OutageResult outage;
        public OutageResult Outage
        {
            get => outage;
            private set
            {
                if (Equals(outage, value)) return;
                outage = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Holds the service address for the outage. A null here at the end of a refresh is one of
        /// the two conditions that lead RefreshViewModelFromAccountAsync to set the generic error.
        /// </summary>
        Address serviceAddress;
        public Address ServiceAddress
        {
            get => serviceAddress;
            private set
            {
                if (Equals(serviceAddress, value)) return;
                serviceAddress = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Holds the phone number on file, taken directly from a loaded account or parsed from the
        /// fetch response string. ReportOutageAsync never sends it: it only sends a typed
        /// alternative, and only when ShouldCallNumberOnAccount is false.
        /// </summary>
        PhoneNumber callbackNumber;
        public PhoneNumber CallbackNumber
        {
            get => callbackNumber;
            private set
            {
                if (callbackNumber == value) return;
                callbackNumber = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Notifies CanReport as well as itself, because CanReport is computed from this flag and
        /// has no backing field of its own.
        /// </summary>
        bool wantsCallback;
        public bool WantsCallback
        {
            get => wantsCallback;
            set
            {
                if (wantsCallback == value) return;
                wantsCallback = value;
                NotifyPropertyChanged(nameof(CanReport));
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Chooses between the number on file and a typed alternative. While this is true, both
        /// CanReport and ReportOutageAsync ignore the typed CallbackPhoneNumber.
        /// </summary>
        bool shouldCallNumberOnAccount;
        public bool ShouldCallNumberOnAccount
        {
            get => shouldCallNumberOnAccount;
            set
            {
                if (shouldCallNumberOnAccount == value) return;
                shouldCallNumberOnAccount = value;
                NotifyPropertyChanged(nameof(CanReport));
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Holds the raw text of the alternative number as typed. Each change re-raises
        /// IsCallbackPhoneNumberValid and CanReport, since both read this string.
        /// </summary>
        string callbackPhoneNumber;
        public string CallbackPhoneNumber
        {
            get => callbackPhoneNumber;
            set
            {
                if (string.Equals(callbackPhoneNumber, value, StringComparison.Ordinal)) return;
                callbackPhoneNumber = value;
                NotifyPropertyChanged(nameof(IsCallbackPhoneNumberValid));
                NotifyPropertyChanged(nameof(CanReport));
                NotifyPropertyChanged();
            }
        }

        public bool IsCallbackPhoneNumberValid
        {
            get
            {
                // Blank input counts as valid, so the field shows no error before anything is
                // typed; any other text must pass PhoneNumber.TryCreatePhoneNumber. This is why
                // CanReport also checks for non-blank text: an empty field is valid here but still
                // not reportable.
                return string.IsNullOrWhiteSpace(CallbackPhoneNumber) || PhoneNumber.TryCreatePhoneNumber(CallbackPhoneNumber, out _);
            }
        }

        /// <summary>
        /// Built in the constructor without a canExecute delegate, so CanReport does not disable
        /// the command by itself.
        /// </summary>
        public Command ReportOutageCommand { get; }

        /// <summary>
        /// Holds the message shown when loading the outage status fails or the account is inactive.
        /// ResetForm clears it, as does each successful branch of the refresh.
        /// </summary>
        string getOutageErrorMessage;
        public string GetOutageErrorMessage
        {
            get => getOutageErrorMessage;
            private set
            {
                if (string.Equals(getOutageErrorMessage, value, StringComparison.Ordinal)) return;
                getOutageErrorMessage = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Holds the message shown when submitting a report fails. It is kept separate from
        /// GetOutageErrorMessage so each message can be set and cleared on its own.
        /// </summary>
        string reportOutageErrorMessage;
        public string ReportOutageErrorMessage
        {
            get => reportOutageErrorMessage;
            private set
            {
                if (string.Equals(reportOutageErrorMessage, value, StringComparison.Ordinal)) return;
                reportOutageErrorMessage = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Set to false for an inactive loaded account and true for an active one. After a
        /// successful fetch it takes AccountInfo.HasAnyAccount, and the fetch's catch blocks leave
        /// it unchanged.
        /// </summary>
        bool isValidAccount;
        public bool IsValidAccount
        {
            get => isValidAccount;
            private set
            {
                if (isValidAccount == value) return;
                isValidAccount = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Reporting is allowed when no callback is wanted, when the number on file is used, or
        /// when a non-blank valid alternative is typed. Example: WantsCallback true,
        /// ShouldCallNumberOnAccount false and a CallbackPhoneNumber of only spaces gives false.
        /// The blank check fails even though IsCallbackPhoneNumberValid is true.
        /// </summary>
        public bool CanReport
        {
            get
            {
                return !WantsCallback || ShouldCallNumberOnAccount || (!string.IsNullOrWhiteSpace(CallbackPhoneNumber) && IsCallbackPhoneNumberValid);
            }
        }

        /// <summary>
        /// Holds the localized text for Outage.Status. It is set only when a refresh ends with a
        /// non-null Outage, and ResetForm clears it only when there is no authorized account.
        /// </summary>
        string outageStatusMessage;
        public string OutageStatusMessage
        {
            get => outageStatusMessage;
            private set
            {
                if (string.Equals(outageStatusMessage, value, StringComparison.Ordinal)) return;
                outageStatusMessage = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// This label and the ones that follow are set only by LoadText. The ordinal comparison in
        /// each setter means that reloading the same language raises no notifications.
        /// </summary>
        string outageViewFindAccountToCheckButton;
        public string OutageViewFindAccountToCheckButton
        {
            get => outageViewFindAccountToCheckButton;
            private set
            {
                if (string.Equals(outageViewFindAccountToCheckButton, value, StringComparison.Ordinal)) return;
                outageViewFindAccountToCheckButton = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewPleaseFindToContinueText;
        public string OutageViewPleaseFindToContinueText
        {
            get => outageViewPleaseFindToContinueText;
            private set
            {
                if (string.Equals(outageViewPleaseFindToContinueText, value, StringComparison.Ordinal)) return;
                outageViewPleaseFindToContinueText = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewNoActiveOutageAtText;
        public string OutageViewNoActiveOutageAtText
        {
            get => outageViewNoActiveOutageAtText;
            private set
            {
                if (string.Equals(outageViewNoActiveOutageAtText, value, StringComparison.Ordinal)) return;
                outageViewNoActiveOutageAtText = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewWePredictOutageAtText;
        public string OutageViewWePredictOutageAtText
        {
            get => outageViewWePredictOutageAtText;
            private set
            {
                if (string.Equals(outageViewWePredictOutageAtText, value, StringComparison.Ordinal)) return;
                outageViewWePredictOutageAtText = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewOutageReportedAtText;
        public string OutageViewOutageReportedAtText
        {
            get => outageViewOutageReportedAtText;
            private set
            {
                if (string.Equals(outageViewOutageReportedAtText, value, StringComparison.Ordinal)) return;
                outageViewOutageReportedAtText = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewReportOutageThisLocationText;
        public string OutageViewReportOutageThisLocationText
        {
            get => outageViewReportOutageThisLocationText;
            private set
            {
                if (string.Equals(outageViewReportOutageThisLocationText, value, StringComparison.Ordinal)) return;
                outageViewReportOutageThisLocationText = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewConfirmOutageThisLocationText;
        public string OutageViewConfirmOutageThisLocationText
        {
            get => outageViewConfirmOutageThisLocationText;
            private set
            {
                if (string.Equals(outageViewConfirmOutageThisLocationText, value, StringComparison.Ordinal)) return;
                outageViewConfirmOutageThisLocationText = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewIsText;
        public string OutageViewIsText
        {
            get => outageViewIsText;
            private set
            {
                if (string.Equals(outageViewIsText, value, StringComparison.Ordinal)) return;
                outageViewIsText = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewTheBestNumberText;
        public string OutageViewTheBestNumberText
        {
            get => outageViewTheBestNumberText;
            private set
            {
                if (string.Equals(outageViewTheBestNumberText, value, StringComparison.Ordinal)) return;
                outageViewTheBestNumberText = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewEnterAlternativeNumberText;
        public string OutageViewEnterAlternativeNumberText
        {
            get => outageViewEnterAlternativeNumberText;
            private set
            {
                if (string.Equals(outageViewEnterAlternativeNumberText, value, StringComparison.Ordinal)) return;
                outageViewEnterAlternativeNumberText = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewAlternativeNumberHint;
        public string OutageViewAlternativeNumberHint
        {
            get => outageViewAlternativeNumberHint;
            private set
            {
                if (string.Equals(outageViewAlternativeNumberHint, value, StringComparison.Ordinal)) return;
                outageViewAlternativeNumberHint = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewAlternativeNumberErrorMessage;
        public string OutageViewAlternativeNumberErrorMessage
        {
            get => outageViewAlternativeNumberErrorMessage;
            private set
            {
                if (string.Equals(outageViewAlternativeNumberErrorMessage, value, StringComparison.Ordinal)) return;
                outageViewAlternativeNumberErrorMessage = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewDonotCallText;
        public string OutageViewDonotCallText
        {
            get => outageViewDonotCallText;
            private set
            {
                if (string.Equals(outageViewDonotCallText, value, StringComparison.Ordinal)) return;
                outageViewDonotCallText = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewYouWillReceiveCallText;
        public string OutageViewYouWillReceiveCallText
        {
            get => outageViewYouWillReceiveCallText;
            private set
            {
                if (string.Equals(outageViewYouWillReceiveCallText, value, StringComparison.Ordinal)) return;
                outageViewYouWillReceiveCallText = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewReportOutageButton;
        public string OutageViewReportOutageButton
        {
            get => outageViewReportOutageButton;
            private set
            {
                if (string.Equals(outageViewReportOutageButton, value, StringComparison.Ordinal)) return;
                outageViewReportOutageButton = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewConfirmOutageButton;
        public string OutageViewConfirmOutageButton
        {
            get => outageViewConfirmOutageButton;
            private set
            {
                if (string.Equals(outageViewConfirmOutageButton, value, StringComparison.Ordinal)) return;
                outageViewConfirmOutageButton = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewEtrText;
        public string OutageViewEtrText
        {
            get => outageViewEtrText;
            private set
            {
                if (string.Equals(outageViewEtrText, value, StringComparison.Ordinal)) return;
                outageViewEtrText = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewPendingText;
        public string OutageViewPendingText
        {
            get => outageViewPendingText;
            private set
            {
                if (string.Equals(outageViewPendingText, value, StringComparison.Ordinal)) return;
                outageViewPendingText = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewStatusText;
        public string OutageViewStatusText
        {
            get => outageViewStatusText;
            private set
            {
                if (string.Equals(outageViewStatusText, value, StringComparison.Ordinal)) return;
                outageViewStatusText = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewNotesText;
        public string OutageViewNotesText
        {
            get => outageViewNotesText;
            private set
            {
                if (string.Equals(outageViewNotesText, value, StringComparison.Ordinal)) return;
                outageViewNotesText = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewNA;
        public string OutageViewNA
        {
            get => outageViewNA;
            private set
            {
                if (string.Equals(outageViewNA, value, StringComparison.Ordinal)) return;
                outageViewNA = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewYesToggle;
        public string OutageViewYesToggle
        {
            get => outageViewYesToggle;
            private set
            {
                if (string.Equals(outageViewYesToggle, value, StringComparison.Ordinal)) return;
                outageViewYesToggle = value;
                NotifyPropertyChanged();
            }
        }

        string outageViewNoToggle;
        public string OutageViewNoToggle
        {
            get => outageViewNoToggle;
            private set
            {
                if (string.Equals(outageViewNoToggle, value, StringComparison.Ordinal)) return;
                outageViewNoToggle = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Services injected through the constructor and kept for the lifetime of the view model.
        /// </summary>
        readonly IContentConfigService _contentConfigService;
        readonly IAccountApiService _accountApiService;
        readonly INavigationService _navigationService;
        readonly IEventTrackingService _eventTrackingService;
        readonly IAlertService _alertService;
        readonly IUserSettingsService _userSettingsService;

        /// <summary>
        /// The base class receives the content service's refresh failure message along with the
        /// shared AccountInfo. AccountInfo supplies the account number and the authorization state
        /// used throughout this class.
        /// </summary>
        public AccountOutageViewModel(
            AccountInfoViewModel accountInfo,
            INavigationService navigationService,
            IAccountApiService accountApiService,
            IContentConfigService contentConfigService,
            IEventTrackingService eventTrackingService,
            IAlertService alertService,
            IUserSettingsService userSettingsService)
            : base(contentConfigService.RefreshFailedMessage(), accountInfo)
        {
            _navigationService = navigationService;
            _contentConfigService = contentConfigService;
            _accountApiService = accountApiService;
            _eventTrackingService = eventTrackingService;
            _alertService = alertService;
            _userSettingsService = userSettingsService;
            // The lambda awaits ReportOutageAsync, which catches its own API and general
            // exceptions, so failures from the report surface as ReportOutageErrorMessage.
            ReportOutageCommand = new Command(async () => await ReportOutageAsync());
            // Load text to user defualt language
            LoadText();
            // Register language selection change event
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, "LanguageChanged", sender =>
            {
                // Load text to user selected language
                LoadText();
            });

        }

        /// <summary>
        /// Resets the form first, so stale input and errors from an earlier visit are gone before
        /// any lookup starts.
        /// </summary>
        protected override async Task OnAppearingAsync()
        {
            ResetForm();
            // Without an authorized account, the user goes through AccountInfo.FindAccountAsync
            // instead of the base appearing logic, so this method loads no status in that case.
            if (!AccountInfo.HasAuthorizedAccount)
            {
                await AccountInfo.FindAccountAsync().ConfigureAwait(true);
            }
            else
            {
                await base.OnAppearingAsync().ConfigureAwait(true);
            } 
        }

        /// <summary>
        /// Base refresh hook with three cases. When an account object is passed, its data is used
        /// as is and no API call is made. When only an account number is passed, the status is
        /// fetched. When both are null, only the final fallback check runs, against the values
        /// already held.
        /// </summary>
        protected override async Task RefreshViewModelFromAccountAsync(AccountNumber accountNumber, Api.Models.Accounts.AccountResult account)
        {
            // The timed event is tagged with the account number, and the tag's value is null when
            // accountNumber is null.
            var timedEvent = _eventTrackingService.StartTimedEvent("Refresh Account Outage Status", new Dictionary<string, string>
            {
                { "account", accountNumber?.Number }
            });
            try
            {
                // Loaded-account path: the callback number and address come straight from the
                // account, and any earlier report error is cleared.
                if (account != null)
                {
                    CallbackNumber = account.Telephone;
                    ServiceAddress = account.ServiceAddress;
                    ReportOutageErrorMessage = null;

                    // An inactive account shows no outage and a localized error, and marks the
                    // account as invalid.
                    if (account.IsActive == false)
                    {
                        Outage = null;
                        GetOutageErrorMessage = "accountOutageViewErrorMsg1".Localized();
                        IsValidAccount = false;
                    }
                    else
                    {
                        Outage = account.Outage;
                        GetOutageErrorMessage = null;
                        IsValidAccount = true;
                    }
                }
                else if (accountNumber != null)
                {
                    try
                    {
                        // API duration is measured between Start and Stop. If the call throws,
                        // Stop is skipped, and the event only records a result before it is
                        // disposed.
                        timedEvent.Start("getoutagestatus-api-duration");
                        var response = await _accountApiService.GetOutageStatusAsync(accountNumber).ConfigureAwait(true);
                        // A null response yields a null Outage, ServiceAddress and CallbackNumber
                        // without throwing. The callback number arrives as a string here and is
                        // parsed with SafeCreatePhoneNumber, unlike the loaded-account path.
                        Outage = response?.Outage;
                        ServiceAddress = response?.ServiceAddress;
                        CallbackNumber = PhoneNumber.SafeCreatePhoneNumber(response?.CallbackPhoneNumber);
                        timedEvent.Stop("getoutagestatus-api-duration");
                        GetOutageErrorMessage = null;
                        ReportOutageErrorMessage = null;
                        // After a fetch, validity comes from AccountInfo.HasAnyAccount, rather
                        // than from an active flag as in the loaded-account path.
                        IsValidAccount = AccountInfo.HasAnyAccount;
                    }
                    catch (Api.BadResponseException e)
                    {
                        // The server's reason code picks the user message, and the same reason is
                        // attached to the timed event. ServiceAddress and CallbackNumber keep the
                        // values they had before the fetch.
                        GetOutageErrorMessage = _contentConfigService.GetMessageFromReasonCode(e.Result.Reason);
                        Outage = null;
                        timedEvent
                            .SetResult("bad-server-response")
                            .SetProperty("bad-server-response-reason", e.Result.Reason.ToString());
                    }
                    catch (Exception e)
                    {
                        // Any other failure is reported to App Center Crashes before a message is
                        // chosen.
                        Crashes.TrackError(e);
                        
                        // Any access level other than full internet (None, Local,
                        // ConstrainedInternet or Unknown) takes the first branch. Both branches
                        // record the same unknown-exception result and differ only in the message
                        // they set.
                        if (Xamarin.Essentials.Connectivity.NetworkAccess != NetworkAccess.Internet)
                        {
                            GetOutageErrorMessage = "accountOutageViewErrorMsg1".Localized();

                            timedEvent
                                .SetResult("unknown-exception");
                        }
                        else
                        {
                            GetOutageErrorMessage = _contentConfigService.GetGenericErrorMessage();

                            timedEvent
                                .SetResult("unknown-exception");
                        }
                        Outage = null;

                        
                    }
                }

                // Runs after either path. When nothing came back (no service address) and no error
                // is set so far, as when a null response comes back from the fetch, the generic
                // error is shown so the screen never stays blank. No outage is no error.
                if (Outage != null)
                {
                    // Only a present outage gets a status message. When Outage is null,
                    // OutageStatusMessage keeps whatever value it already had.
                    OutageStatusMessage = _contentConfigService.GetOutageStatusMessage(Outage.Status);
                }
                else if(ServiceAddress == null && string.IsNullOrWhiteSpace(GetOutageErrorMessage))
                {
                    GetOutageErrorMessage = _contentConfigService.GetGenericErrorMessage();
                }
            }
            finally
            {
                // Disposed on every exit from the method, including when an exception escapes the
                // outer try, since that try has no catch of its own.
                timedEvent?.Dispose();
            }
        }

        /// <summary>
        /// Returns the form to its defaults: callback wanted, number on file used, no typed number
        /// and no errors. With these defaults, CanReport is true.
        /// </summary>
        private void ResetForm()
        {
            // Without an authorized account, the found account and its outage are dropped, so each
            // visit starts a fresh lookup. With an authorized account, the displayed outage stays
            // until the refresh replaces it.
            if(!AccountInfo.HasAuthorizedAccount)
            {
                Outage = null;
                OutageStatusMessage = null;
                AccountInfo.ForgetFoundAccount();
            }
            WantsCallback = true;
            ShouldCallNumberOnAccount = true;
            CallbackPhoneNumber = null;
            GetOutageErrorMessage = null;
            ReportOutageErrorMessage = null;

            // Scrolls the page back to the start. The null check covers the case where
            // ScrollToCommand is not set.
            ScrollToCommand?.Execute(new ScrollToParameter(0, 0, false));
        }

        /// <summary>
        /// Marks the view model busy and submits a report for AccountInfo.AccountNumber. On success
        /// it waits, pushes the confirmation page and refreshes; on failure it sets
        /// ReportOutageErrorMessage instead.
        /// </summary>
        public async Task ReportOutageAsync()
        {
            BusyStatus = BusyStatusEnum.Executing;
            var timedEvent = _eventTrackingService.StartTimedEvent("Report Outage", new Dictionary<string, string>
            {
                {"account", AccountInfo.AccountNumber?.Number}
            });
            try
            {
                // The alternative number is parsed only when the number on file is not chosen.
                // With ShouldCallNumberOnAccount true the request carries null, and WantsCallback
                // alone tells the server whether a callback is wanted.
                PhoneNumber outageCallbackNumber = ShouldCallNumberOnAccount ? null : PhoneNumber.SafeCreatePhoneNumber(CallbackPhoneNumber);
                try
                {
                    // The request is built with no token and the mobile app channel.
                    var request = new CreateOutageInput(
                        token: null,
                        wantsCallback: WantsCallback,
                        alternativePhoneNumber: outageCallbackNumber,
                        channel: ApiChannel.MobileApp);

                    timedEvent.Start("reportoutage-api-duration");
                    // ConfigureAwait(true) resumes on the captured context, so the property
                    // setters after each await run there as well.
                    await _accountApiService.ReportOutageAsync(AccountInfo.AccountNumber, request).ConfigureAwait(true);
                    timedEvent.Stop("reportoutage-api-duration");
                    
                    //  Allow user to read Outage Reported notification
                    await Task.Delay(3000);
                    // Navigation happens only after the API call has succeeded and the 3000 ms
                    // pause above has passed.
                    await _navigationService.PushAccountOutageConfirmationPageAsync();

                    ReportOutageErrorMessage = null;

                    // Refreshes through the base class so the outage data is loaded again after
                    // the report. An exception from the pause, the navigation or this refresh
                    // lands in the catch blocks below and is shown as a report error.
                    await RefreshViewModelAsync().ConfigureAwait(true);
                }
                catch (Api.BadResponseException e)
                {
                    // A bad response maps its reason code to the shown message and logs the reason
                    // with the event. No navigation or refresh takes place.
                    ReportOutageErrorMessage = _contentConfigService.GetMessageFromReasonCode(e.Result.Reason);
                    timedEvent
                        .SetResult("bad-server-response")
                        .SetProperty("bad-server-response-reason", e.Result.Reason.ToString());
                }
                catch (Exception e)
                {
                    // Other failures are sent to App Center Crashes and show the generic error.
                    Crashes.TrackError(e);
                    ReportOutageErrorMessage = _contentConfigService.GetGenericErrorMessage();
                    timedEvent
                        .SetResult("unknown-exception");
                }
            }
            finally
            {
                timedEvent?.Dispose();
            }

            // Runs after the finally block. Because both catch blocks handle their exceptions
            // without rethrowing, the busy state is cleared after success and after handled
            // failures alike.
            BusyStatus = BusyStatusEnum.AwaitingCommand;
        }

        /// <summary>
        /// Looks up each label by a key equal to its property name with a lowercase first letter.
        /// It runs from the constructor and again for every LanguageChanged message, so all labels
        /// switch language together.
        /// </summary>
        private void LoadText()
        {
            OutageViewFindAccountToCheckButton = "outageViewFindAccountToCheckButton".Localized();
            OutageViewPleaseFindToContinueText = "outageViewPleaseFindToContinueText".Localized();
            OutageViewNoActiveOutageAtText = "outageViewNoActiveOutageAtText".Localized();
            OutageViewWePredictOutageAtText = "outageViewWePredictOutageAtText".Localized();
            OutageViewOutageReportedAtText = "outageViewOutageReportedAtText".Localized();
            OutageViewReportOutageThisLocationText = "outageViewReportOutageThisLocationText".Localized();
            OutageViewConfirmOutageThisLocationText = "outageViewConfirmOutageThisLocationText".Localized();
            OutageViewIsText = "outageViewIsText".Localized();
            OutageViewTheBestNumberText = "outageViewTheBestNumberText".Localized();
            OutageViewEnterAlternativeNumberText = "outageViewEnterAlternativeNumberText".Localized();
            OutageViewAlternativeNumberHint = "outageViewAlternativeNumberHint".Localized();
            OutageViewAlternativeNumberErrorMessage = "outageViewAlternativeNumberErrorMessage".Localized();
            OutageViewDonotCallText = "outageViewDonotCallText".Localized();
            OutageViewYouWillReceiveCallText = "outageViewYouWillReceiveCallText".Localized();
            OutageViewReportOutageButton = "outageViewReportOutageButton".Localized();
            OutageViewConfirmOutageButton = "outageViewConfirmOutageButton".Localized();
            OutageViewEtrText = "outageViewEtrText".Localized();
            OutageViewPendingText = "outageViewPendingText".Localized();
            OutageViewStatusText = "outageViewStatusText".Localized();
            OutageViewNotesText = "outageViewNotesText".Localized();
            OutageViewNA = "outageViewNA".Localized();
            OutageViewYesToggle = "outageViewYesToggle".Localized();
            OutageViewNoToggle = "outageViewNoToggle".Localized();
        }

    }
}
