using System;
using System.Collections.Generic;
using System.IO;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Api.Models.Accounts.Outage;
using ZaldaNo.Api.Models.Content;
using ZaldaNo.Common.Features;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.ContentApiService;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;

namespace ZaldaNo.Mobile.Services.ContentConfigService
{
    /// <summary>
    /// Holds the mobile content configuration in memory and mirrors it to a JSON file so the last
    /// good copy can be used when the API call fails.
    /// </summary>
    public class DefaultContentConfigService : IContentConfigService
    {
        /// <summary>
        /// Storing the content configuration loaded from Console Api.
        /// </summary>
        private GetMobileContentResult _config;
        /// <summary>
        /// Source of fresh content; a failure here is tolerated and answered from the local file.
        /// </summary>
        private readonly IContentApiService _contentApiService;
        private readonly string _filePath;
        
        /// <summary>
        /// DefaultContentConfigService class. This is an injectable class to Content Configuration service.
        /// </summary>
        public DefaultContentConfigService(IContentApiService contentApiService)
        {
            _contentApiService = contentApiService;
            // The cache lives in the user's documents folder as "content.json" and is overwritten
            // on every successful fetch.
            _filePath = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "content.json");
        }


        /// <summary>
        /// Initialize the Content Configuration Service from Backend API.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> InitializeAsync(bool forceUpdate = false)
        {
            // Grabbing the current application language
            var language = LocalizationService.Instance().getCurrentAutomaticApplicationLanguageTwoLetters();

            // Attempting to call the API to get the content configuration
            try
            {
                // A failed call leaves _config as it was, so on a repeat call an earlier in-memory
                // copy can still be saved back to disk below.
                _config = await _contentApiService.GetMobileContentAsync(language);
            }
            catch (Exception e)
            {
                // NOTE: Nothing is done here since there is a local storage copy of the config.
                // https://docs.microsoft.com/en-us/appcenter/crashes/custom-log-acquisition/xamarin
                Crashes.TrackError(e);
            }
            
            // The result returned a valid object, so persist it locally
            if (_config != null)
            {
                // Only a non-null result is persisted, so a failed call never wipes an existing
                // file.
                string content = JsonConvert.SerializeObject(_config);
                File.WriteAllText(_filePath, content);
            }
            // If the API call failed and no forced update was requested, fall back to the locally stored copy.
            else if (!forceUpdate && File.Exists(_filePath))
            {
                // A corrupt or unreadable file is only reported, leaving _config null and making
                // the method return false.
                try
                {
                    string json = File.ReadAllText(_filePath);
                    _config = JsonConvert.DeserializeObject<GetMobileContentResult>(json);
                } 
                catch (Exception e)
                {
                    // https://docs.microsoft.com/en-us/appcenter/crashes/custom-log-acquisition/xamarin
                    Crashes.TrackError(e);
                }

            }
            
            // True means some configuration is available, fresh or cached; the getters below
            // dereference _config without a null check, so they assume this returned true first.
            return _config != null;
        }

        /// <summary>
        /// Obtain a string message for a given soap service reason code.
        /// </summary>
        /// <param name="reasonCode"></param>
        /// <returns>Returns a string value of the message.</returns>
        public string GetMessageFromReasonCode(uint reasonCode)
        {
            // Codes missing from the table fall back to the generic error message instead of
            // returning null.
            if (_config.Messages.ReasonMessages.TryGetValue(reasonCode, out var message))
            {
                return message;
            }
            
            // If invalid, return a generic message
            return _config.Messages.GenericErrorMessage;
        }
        
        /// <summary>
        /// Obtains an error message to give user context as to issue.
        /// </summary>
        /// <returns>Returns a string value for the generic error message.</returns>
        public string GetGenericErrorMessage()
        {
            return _config.Messages.GenericErrorMessage;
        }

        /// <summary>
        /// Obtains the message for the global alert.
        /// </summary>
        /// <returns>Returns a string value for the global alert message.</returns>
        public string GetGlobalAlertMessage()
        {
            return _config.Messages.GlobalAlert;
        }

        /// <summary>
        /// Like the other getters, this assumes InitializeAsync has loaded a configuration.
        /// </summary>
        public string RefreshFailedMessage()
        {
            return _config.Messages.RefreshFailedMessage;
        }

        /// <summary>
        /// Obtains the message for a given outage status.
        /// </summary>
        /// <returns>Returns a string value for the status message.</returns>
        public string GetOutageStatusMessage(StatusEnum status)
        {
            // Any status not listed, including new values added to the enum later, maps to the
            // "unknown" text.
            switch (status)
            {
                case StatusEnum.Assigned:
                    return _config.Outages.StatusAssigned;
                case StatusEnum.EnRoute:
                    return _config.Outages.StatusEnRoute;
                case StatusEnum.OnSite:
                    return _config.Outages.StatusOnSite;
                case StatusEnum.Restored:
                    return _config.Outages.StatusRestored;
                case StatusEnum.Unassigned:
                    return _config.Outages.StatusUnassigned;
                default:
                    return _config.Outages.StatusUnknown;
            }
        }

        /// <summary>
        /// Obtains the message for a given installment plan payment status.
        /// </summary>
        /// <returns>Returns a string value of the message.</returns>
        public string GetInstallmentPlanPaymentStatusMessage(AccountInstallmentPlanPaymentStatusEnum status)
        {
            // Unlisted statuses fall through to the "unknown" payment text.
            switch (status)
            {
                case AccountInstallmentPlanPaymentStatusEnum.Defaulted:
                    return _config.InstallmentPlans.PaymentStatusDefaulted;
                case AccountInstallmentPlanPaymentStatusEnum.NoGoodCheck:
                    return _config.InstallmentPlans.PaymentStatusNoGoodCheck;
                case AccountInstallmentPlanPaymentStatusEnum.Paid:
                    return _config.InstallmentPlans.PaymentStatusPaid;
                case AccountInstallmentPlanPaymentStatusEnum.PartialPayment:
                    return _config.InstallmentPlans.PaymentStatusPartialPayment;
                case AccountInstallmentPlanPaymentStatusEnum.Unpaid:
                    return _config.InstallmentPlans.PaymentStatusUnpaid;
                default:
                    return _config.InstallmentPlans.PaymentStatusUnknown;
            }
        }

        /// <summary>
        /// Obtains the account contents.
        /// </summary>
        /// <returns>Returns an account content class object.</returns>
        public AccountContent GetAccountContent()
        {
            return _config.Account;
        }
        
        /// <summary>
        /// Obtains the contact contents.
        /// </summary>
        /// <returns>Returns a contact content class object.</returns>
        public ContactContent GetContactContent()
        {
            return _config.Contact;
        }
        
        /// <summary>
        /// Obtains the Budget Billing Plans contents.
        /// </summary>
        /// <returns>Returns a Budget Billing Plans content class object.</returns>
        public BudgetBillingPlansContent GetBudgetBillPlansContent()
        {
            return _config.BudgetBillingPlans;
        }

        /// <summary>
        /// Obtains the payment locations contents.
        /// </summary>
        /// <returns>Returns a List of Payment Locations Content.</returns>
        public List<PaymentLocationContent> GetPaymentLocationsContent()
        {
            return _config.PaymentLocations;
        }
        
        /// <summary>
        /// Obtains the terms & conditions url from content API
        /// </summary>
        /// <returns>URL For Terms and Conditions</returns>
        public Uri GetTermsConditionsUrl()
        {
            return _config.Links.TermsConditionsUrl;
        }
        
        /// <summary>
        /// Obtains the privacy policy url from content API
        /// </summary>
        /// <returns>URL For Privacy Policy</returns>
        public Uri GetPrivacyPolicyUrl()
        {
            return _config.Links.PrivacyPolicyUrl;
        }
        
        /// <summary>
        /// Obtains the email url from content API
        /// </summary>
        /// <returns>URL For Email</returns>
        public Uri GetContactEmailUrl()
        {
            return _config.Links.ContactEmailUrl;
        }

        /// <summary>
        /// Obtains the non-account url from content API
        /// </summary>
        /// <returns>URL For Non-Account</returns>
        public Uri GetNonAccountUrl()
        {
            return _config.Links.NoAccountsFoundUrl;
        }
        
        /// <summary>
        /// Obtains the storm central url from content API
        /// </summary>
        /// <returns>URL For Storm Central</returns>
        public Uri GetStormCentralUrl()
        {
            return _config.Links.StormCentralUrl;
        }
        /// <summary>
        /// Obtains the text message alerts url from content API
        /// </summary>
        /// <returns>URL to enroll user to text message alerts</returns>
        public Uri GetTextMessageAlertsUrl()
        {
            return _config.Links.TextMessageAlertsUrl;
        }
        /// <summary>
        /// Text to show alongside the minimum version below.
        /// </summary>
        public string GetMinimumVersionMessage()
        {
            return _config.Messages.MinimumVersionMessage;
        }
        /// <summary>
        /// Returned as the raw string from the content; comparing it with the running version is
        /// left to the caller.
        /// </summary>
        public string GetMinimumVersion()
        {
            return _config.MinimumVersion;
        }

        /// <summary>
        /// The enabled features.
        /// </summary>
        /// <returns>
        /// The <see cref="IList{T}"/>.
        /// </returns>
        public IList<FeatureKeysEnum> GetEnabledFeatures()
        {
            // Returns the list held in the configuration itself, so changes made by a caller
            // affect later calls.
            return _config.EnabledFeatures;
        }

        /// <summary>
        /// Language-specific content for the language chosen when the configuration was loaded.
        /// </summary>
        public MobileLanguageContent GetMobileLanguageContent()
        {
            return _config.MobileLanguageContent;
        }

		
    }
}
