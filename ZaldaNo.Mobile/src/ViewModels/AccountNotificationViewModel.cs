/*
 * Loads a per-account notification-settings link and exposes it for binding, listed as a profile
 * menu entry shown only to signed-in users. The base class calls RefreshViewModelFromAccountAsync
 * with the current account. That method asks the account API for the account's notifications and
 * publishes the returned hashed link through NotifiLinkWithToken. Any failure is reported to crash
 * tracking and shown to the user as an alert.
 */
using System;
using System.Threading.Tasks;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Common;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.AccountApiService;
using ZaldaNo.Mobile.Services.AlertService;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.Services.StateService;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.ViewModels.Navigation;
using Microsoft.AppCenter.Crashes;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// The attribute places this page in the Profile menu at position 4 and shows it only when the
    /// user is authenticated.
    /// </summary>
    [MenuItem(Title = "Notification Settings", Image = "ZaldaNo.Mobile.Resources.svgs.sliders-h.svg", Category = MenuItemCategoryEnum.Profile, Order = 4, Visibility = MenuItemVisibilityEnum.Authenticated)]
    public class AccountNotificationViewModel : BaseControllerRefreshableAccountViewModel, IMenuItem
    {
        private Uri notifiLinkWithToken;
        private readonly IStateService _stateService;
        private readonly IAccountApiService _accountApiService;
        private readonly IAlertService _alertService;

        public Uri NotifiLinkWithToken
        {
            get { return notifiLinkWithToken; }
            private set
            {
                // Assigning an equal value returns early, so bound views are not told to refresh
                // for an unchanged link.
                if (notifiLinkWithToken == value)
                {
                    return;
                }
                notifiLinkWithToken = value;
                NotifyPropertyChanged(nameof(NotifiLinkWithToken));
            }
        }

        public AccountNotificationViewModel(AccountInfoViewModel accountInfo,
                                            IStateService stateService,
                                            IAccountApiService accountApiService,
                                            IAlertService alertService,
                                            IContentConfigService contentConfigService)
                                            : base(contentConfigService.RefreshFailedMessage(), accountInfo)
        {
            _stateService = stateService;
            _accountApiService = accountApiService;
            _alertService = alertService;

            this.Title = LocalizationExtensions.Localized("accountNotificationViewTitle1");
        }

        protected override async Task RefreshViewModelFromAccountAsync(AccountNumber accountNumber, AccountResult account)
        {
            try
            {
                // With no account number, nothing is fetched and the previous link stays in place.
                if (accountNumber != null)
                {
                    // The request uses the account number held by the state service, not the
                    // accountNumber parameter. ConfigureAwait(true) resumes on the captured
                    // context, so the property-changed event is raised there.
                    GetNotificationResult accountNotifications = await _accountApiService.GetAccountNotificationsAsync(_stateService.Account.Number).ConfigureAwait(true);
                    NotifiLinkWithToken = accountNotifications.HashedLink;

                }

            }
            catch (Exception ex)
            {
                // Any exception is caught, including a null result failing at HashedLink. When
                // that happens the link keeps its old value, and the user sees a localized error
                // alert.
                Crashes.TrackError(ex);
                await _alertService.DisplayAlertAsync(LocalizationExtensions.Localized("accountNotificationViewErrorTitle"), LocalizationExtensions.Localized("accountNotificationViewErrorMsg"), LocalizationExtensions.Localized("accountNotificationViewErrorOK"));
            }

        }
    }
}
