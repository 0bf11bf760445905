/*
 * Holds a fixed set of web links as Uri values that callers read after construction. Every
 * property is get-only and is assigned exactly once in the constructor, so an instance cannot
 * change after it is built. The constructor only stores what it is given, with no checks, so a
 * null or relative Uri passed in is kept as it is.
 */
using Newtonsoft.Json;
using System;

namespace ZaldaNo.Api.Models.Content
{
    public class LinksContent
    {
        /// <summary>
        /// These get-only properties can only be set in the constructor, so a changed link requires
        /// a new instance.
        /// </summary>
        public Uri TermsConditionsUrl { get; }
        public Uri StartServicePageUrl { get; }
        public Uri StopServicePageUrl { get; }
        public Uri TransferServicePageUrl { get; }
        public Uri ProfilePageUrl { get; }
        public Uri PrivacyPolicyUrl { get; }
        public Uri StormCentralUrl { get; }
        public Uri EVChargingLocationsUrl { get; }
        public Uri ContactEmailUrl { get; }
        public Uri TextMessageAlertsUrl { get; }
        public Uri DPAUrl { get; }
        public Uri ContactUsUrl { get; }
        public Uri NoAccountsFoundUrl { get; }
        public Uri CallBackUrl { get; }
        public Uri LiveChatUrl { get; }
        public Uri FacebookUrl { get; }
        public Uri InstagramUrl { get; }
        public Uri YouTubeUrl { get; }
        public Uri LinkedInUrl { get; }
        public Uri VOCUrl { get; }
        public Uri TwitterUrl { get; }
        public Uri BudgetBillingLearnMoreUrl { get; }
        public Uri LifeSupportEquipmentUrl { get; }
        public Uri ReportStreetlightOutageUrl { get; }

        /// <summary>
        /// The parameter order differs from the property order: noAccountsFoundUrl is 11th, and
        /// dPAUrl and contactUsUrl come 22nd and 23rd, just before reportStreetlightOutageUrl. All
        /// 24 parameters have the same Uri type, so a positional call with arguments in property
        /// order still compiles but stores links under the wrong properties.
        /// </summary>
        public LinksContent(Uri termsConditionsUrl, Uri startServicePageUrl, Uri stopServicePageUrl, Uri transferServicePageUrl, Uri profilePageUrl, Uri privacyPolicyUrl, Uri stormCentralUrl, Uri eVChargingLocationsUrl, Uri contactEmailUrl, Uri textMessageAlertsUrl, Uri noAccountsFoundUrl,
            Uri callBackUrl, Uri liveChatUrl, Uri facebookUrl, Uri instagramUrl, Uri youTubeUrl, Uri linkedInUrl, Uri vOCUrl, Uri twitterUrl, Uri budgetBillingLearnMoreUrl, Uri lifeSupportEquipmentUrl, Uri dPAUrl, Uri contactUsUrl, Uri reportStreetlightOutageUrl)
        {
            // Each assignment pairs a parameter with the property of the same name, whatever
            // position the parameter has.
            TermsConditionsUrl = termsConditionsUrl;
            StartServicePageUrl = startServicePageUrl;
            StopServicePageUrl = stopServicePageUrl;
            TransferServicePageUrl = transferServicePageUrl;
            ProfilePageUrl = profilePageUrl;
            PrivacyPolicyUrl = privacyPolicyUrl;
            StormCentralUrl = stormCentralUrl;
            EVChargingLocationsUrl = eVChargingLocationsUrl;
            ContactEmailUrl = contactEmailUrl;
            TextMessageAlertsUrl = textMessageAlertsUrl;
            NoAccountsFoundUrl = noAccountsFoundUrl;
            CallBackUrl = callBackUrl;
            LiveChatUrl = liveChatUrl;
            FacebookUrl = facebookUrl;
            InstagramUrl = instagramUrl;
            YouTubeUrl = youTubeUrl;
            LinkedInUrl = linkedInUrl;
            VOCUrl = vOCUrl;
            TwitterUrl = twitterUrl;
            BudgetBillingLearnMoreUrl = budgetBillingLearnMoreUrl;
            LifeSupportEquipmentUrl = lifeSupportEquipmentUrl;
            DPAUrl = dPAUrl;
            ContactUsUrl = contactUsUrl;
            ReportStreetlightOutageUrl = reportStreetlightOutageUrl;
        }
    }
}
