/*
 * Lists the feature keys as an enum whose members each carry a readable label through the
 * DataAnnotations Display attribute, with JSON handling delegated to DefaultEnumConverter. Every
 * member has an explicit integer value, so each number stays fixed regardless of declaration order
 * and can be stored or sent as a plain integer.
 */
using ZaldaNo.Common.JsonConverters;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ZaldaNo.Common.Features
{
    /// <summary>
    /// Newtonsoft.Json uses this converter for every FeatureKeysEnum value it reads or writes, in
    /// place of its built-in enum handling, which writes the integer value.
    /// </summary>
    [JsonConverter(typeof(DefaultEnumConverter))]
    public enum FeatureKeysEnum
    {
        /// <summary>
        /// Debug is zero, so it is also default(FeatureKeysEnum): an unassigned field of this type
        /// reads as Debug, not as UnknownValue.
        /// </summary>
        [Display(Name = "Debug")]
        Debug = 0,
        [Display(Name = "Account Association")]
        AccountAssociation = 1,
        [Display(Name = "Account Disassociation")]
        AccountDisassociation = 2,
        [Display(Name = "Automatic Payments (Setup and Landing Page)")]
        AutoPay = 3,
        [Display(Name = "Authenticated Pay")]
        AuthenticatedPay = 4,
        [Display(Name = "Budget Billing Enrollment")]
        BudgetBillingEnrollment = 5,
        [Display(Name = "Budget Billing Proposal")]
        BudgetBillingProposal = 6,
        [Display(Name = "Change Email")]
        ChangeEmail = 7,
        [Display(Name = "CIS-2")]
        CIS2 = 8,
        [Display(Name = "Kubra Synchronization")]
        KubraSync = 9,
        [Display(Name = "Kubra Sync on Login to My Account page")]
        KubraSyncOnMyAccountPage = 10,
        [Display(Name = "Identity Verification")]
        IdentityVerification = 11,
        [Display(Name = "Long Term Installment Plans")]
        LongTermInstallmentPlans = 12,
        [Display(Name = "Notifications")]
        Notifications = 13,
        [Display(Name = "Outage Reporting")]
        OutageReporting = 14,
        [Display(Name = "Outage Status")]
        OutageStatus = 15,
        [Display(Name = "Registraation")]
        Registration = 16,
        [Display(Name = "Short Term Installment Plans")]
        ShortTermInstallmentPlans = 17,
        [Display(Name = "Unauthenticated Pay By Check")]
        UnauthenticatedPayByCheck = 18,
        [Display(Name = "Unauthenticated Pay By Card")]
        UnauthenticatedPayByCard = 19,
        [Display(Name = "View Bill")]
        ViewBill = 20,
        [Display(Name = "View Pending Payments")]
        ViewPendingPayments = 21,
        [Display(Name = "View Payment Details")]
        ViewPayDetails = 22,
        /// <summary>
        /// UnknownValue sits at 23 among ordinary features and is not the enum default; its label
        /// says it is not to be offered as an available feature.
        /// </summary>
        [Display(Name = "Unknown Feature (Do Not Use as an Available Feature)")]
        UnknownValue = 23,
        [Display(Name = "Create Customer")]
        CreateCustomer = 24,
        [Display(Name = "One Time Password SMS")]
        OneTimePasswordSMS = 25,
        [Display(Name = "One Time Password Voice")]
        OneTimePasswordVoice = 26,
        [Display(Name = "One Time Password Email")]
        OneTimePasswordEmail = 27,
        [Display(Name = "Find Account By Phone")]
        FindAccountByPhone = 28,
        [Display(Name = "Find Account By Email")]
        FindAccountByEmail = 29,
        [Display(Name = "Find Account By Number")]
        FindAccountByNumber = 30,
        [Display(Name = "Storm Mode")]
        StormMode = 31,
        [Display(Name = "Use Emergency Mode")]
        UseEmergencyMode = 32,
        [Display(Name = "Disable MeterReading Time Window Check")]
        DisableMeterReadingTimeWindowCheck = 33,
        [Display(Name = "Use new Grant Access Flow")]
        UseGrantAccessEmail = 34,
        [Display(Name = "Message Center Link")]
        MessageCenterLink = 35,
        [Display(Name = "Update Emergency Contact")]
        UpdateEmergencyContact = 36,
        [Display(Name = "Update Cotenant Info")]
        UpdateCotenantInfo = 37,
        [Display(Name = "Hide Blance column on Activity page for OBF, DPA, BB accounts")]
        HideBalanceColumn = 38,
        [Display(Name = "Move Service Db Log")]
        MoveServiceDbLog = 39,
        [Display(Name = "Browser Console Logs")]
        BrowserConsoleLogs = 40,
        [Display(Name = "Enable V2 Api")]
        EnableV2Api = 41,
        /// <summary>
        /// PayByCheck holds the highest value, 42, so a new member takes 43 rather than reusing a
        /// number, since reuse would make an existing integer mean a different feature.
        /// </summary>
        [Display(Name = "Pay By Check")]
        PayByCheck = 42
    }
}
