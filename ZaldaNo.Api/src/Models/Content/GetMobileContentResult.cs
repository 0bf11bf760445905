/*
 * Gathers the content sections sent to a mobile client into one object, including messages,
 * account, outages, plans, contact, payment locations, links, a minimum version, enabled feature
 * keys and language content. Most sections are getter-only and fixed by the constructor;
 * MinimumVersion and EnabledFeatures also have setters, so they can be replaced after
 * construction.
 */
using ZaldaNo.Common;
using ZaldaNo.Common.Features;
using System.Collections.Generic;

namespace ZaldaNo.Api.Models.Content
{
    public class GetMobileContentResult
    {
        public MessagesContent Messages { get; }
        public AccountContent Account { get; }
        public OutagesContent Outages { get; }
        public InstallmentPlansContent InstallmentPlans { get; }
        public BudgetBillingPlansContent BudgetBillingPlans { get; }
        public ContactContent Contact { get; }
        /// <summary>
        /// The list is stored by reference, not copied, so later changes to the caller's list show
        /// through this property.
        /// </summary>
        public List<PaymentLocationContent> PaymentLocations { get; }
        public LinksContent Links { get; }
        /// <summary>
        /// Declared virtual, so a subclass can override how the minimum version is read or written.
        /// </summary>
        public virtual string MinimumVersion { get; set; }
        public IList<FeatureKeysEnum> EnabledFeatures { get; set; }
        public MobileLanguageContent MobileLanguageContent { get; }

        public GetMobileContentResult(
            MessagesContent messages,
            AccountContent account,
            OutagesContent outages,
            InstallmentPlansContent installmentPlans,
            BudgetBillingPlansContent budgetBillingPlans,
            ContactContent contact,
            List<PaymentLocationContent> paymentLocations,
            LinksContent links,
            string minimumVersion,
            IList<FeatureKeysEnum> enabledFeatures,
            MobileLanguageContent mobileLanguageContent)
        {
            Account = account;
            Outages = outages;
            InstallmentPlans = installmentPlans;
            BudgetBillingPlans = budgetBillingPlans;
            Messages = messages;
            PaymentLocations = paymentLocations;
            Contact = contact;
            Links = links;
            MinimumVersion = minimumVersion;
            EnabledFeatures = enabledFeatures;
            MobileLanguageContent = mobileLanguageContent;
        }
    }
}
