/*
 * InitializeAsync requests and loads content, with forceUpdate asking for a fresh load and a bool
 * reporting the outcome. The other members are synchronous getters: message texts keyed by reason
 * code or status enum, content sections, several URIs, minimum-version strings, a global alert
 * message and the enabled feature keys.
 */
using ZaldaNo.Api.Models.Accounts.Outage;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Api.Models.Content;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZaldaNo.Common.Features;

namespace ZaldaNo.Mobile.Services.ContentConfigService
{
    public interface IContentConfigService
    {
        /// <summary>
        /// Request and load all content.
        /// </summary>
        /// <param name="forceUpdate"></param>
        /// <returns></returns>
        Task<bool> InitializeAsync(bool forceUpdate = false);

        string GetMessageFromReasonCode(uint reasonCode);

        string GetGenericErrorMessage();

        string RefreshFailedMessage();

        string GetOutageStatusMessage(StatusEnum status);

        string GetInstallmentPlanPaymentStatusMessage(AccountInstallmentPlanPaymentStatusEnum status);

        AccountContent GetAccountContent();

        ContactContent GetContactContent();

        BudgetBillingPlansContent GetBudgetBillPlansContent();

        List<PaymentLocationContent> GetPaymentLocationsContent();

        Uri GetTermsConditionsUrl();

        Uri GetPrivacyPolicyUrl();

        Uri GetStormCentralUrl();

        Uri GetContactEmailUrl();

        Uri GetTextMessageAlertsUrl();

        string GetMinimumVersionMessage();

        string GetMinimumVersion();

        Uri GetNonAccountUrl();

        string GetGlobalAlertMessage();

        /// <summary>
        /// Uses the same IList&lt;FeatureKeysEnum&gt; type as IFeatureService.Enabled.
        /// </summary>
        IList<FeatureKeysEnum> GetEnabledFeatures();

        MobileLanguageContent GetMobileLanguageContent();
    }
}
