/*
 * Reason codes, written in hexadecimal and grouped by operation: the digits above the last four
 * select the group, and the low digits count up from 1, as in 0x10001 to 0x10007 for the
 * GetACHPayment codes. The general codes from 0 to 8 sit outside any group.
 */
namespace ZaldaNo.Api.Models
{
    public enum ReasonCodeEnum
    {
        /// <summary>
        /// Unknown is 0, so a default or unset value of this enum reads as Unknown rather than as
        /// any specific reason.
        /// </summary>
        Unknown=0,
        InvalidInput = 1,
        FeatureUnavailable = 2,
        InvalidAccountNumber = 3,
        InvalidCustomerNumber = 4,
        InvalidToken = 5,
        InvalidUser = 6,
        InvalidEmail = 7,
        CustomerNotFound = 8,
        /// <summary>
        /// The group can be recovered by shifting right 16 bits: 0x10007 (65543) &gt;&gt; 16 gives
        /// 1.
        /// </summary>
        GetACHPaymentPastDue = 0x10001,
        GetACHPaymentInvalidAccount = 0x10002,
        GetACHPaymentAccountNotActive = 0x10003,
        GetACHPaymentDSSAccount = 0x10004,
        GetACHPaymentServiceTurnedOff = 0x10005,
        GetACHPaymentPastNonNegotiablePayments = 0x10006,
        GetACHPaymentServiceInEmergencyMode = 0x10007,
        CreateACHPaymentInvalidRouting = 0x20001,
        CreateACHPaymentBankAccountBlocked = 0x20002,
        CreateACHPaymentAlreadyPosted = 0x20003,
        /// <summary>
        /// Sits in the 0x2 group with the creation codes, even though its name lacks the Create
        /// prefix.
        /// </summary>
        ACHPaymentCallCustomerService = 0x20004,
        CreateACHPaymentChildAccount = 0x20005,
        RecoverPasswordCouldNotRecover = 0x30001,
        CreateOutageCouldNotCreate = 0x40001,
        CreateTokenInvalidLogin = 0x50001,
        RefreshTokenInvalidOrExpired = 0x50002,
        GetBillPdfBillNotFound = 0x60001,
        SetAccountRelationshipBadRelationshipType = 0x80001,
        SetAccountRelationshipFailedUnknown = 0x80002,
        SetAccountRelationshipInvalidTokenAccount = 0x80003,
        SetAccountRelationshipAccountDoesNotMatch = 0x80004,
        RemoveAccountRelationshipFailedUnknown = 0x90001,
        RemoveAccountRelationshipAccountNotAssociated = 0x90002,
        RemoveAccountRelationshipAccountNotAllowed = 0x90003,
        LinkCustomerFailedUnknown = 0xA0001,
        LinkCustomerInvalidToken = 0xA0002,
        LinkCustomerUnauthorizedToken = 0xA0003,
        UnlinkCustomerFailedUnknown = 0xB0001,
        IncidentReportMissingAccountNo = 0xC0001,
        IncidentReportMissingContactName = 0xC0002,
        IncidentReportMissingContactNo = 0xC0003,
        IncidentReportMissingHasWireDownStatus = 0xC0004,
        IncidentReportMissingRoadClosedStatus = 0xC0005,
        IncidentReportMissingHasTreeCondition = 0xC0006,
        IncidentReportMissingBrokenPoleCount = 0xC0007,
        IncidentReportMissingLeaningPoleCount = 0xC0008,
        IncidentReportMissingIncidentId = 0xC0009,
        /// <summary>
        /// Being hex, 0xC0009 is 786441 and 0xC0010 is 786448, so the values 0xC000A to 0xC000F are
        /// skipped.
        /// </summary>
        IncidentReportMissingLogNo = 0xC0010,
        IncidentReportMissingComments = 0xC0011,
        IncidentReportMissingLocation = 0xC0012,
        IncidentReportMissingLatitude = 0xC0013,
        IncidentReportMissingLongitude = 0xC0014,
        GetOutageNoElectricService = 0xD0001,
        GetOutageCallCustomerService = 0xD0002,
        GetOutageInvalidAccount = 0xD0003,
        RegisterUserUnknownError = 0xE0001,
        RegisterUserEmailAlreadyExists = 0xE0002,
        UpdatePasswordSameAsOld = 0xF0001,
        UpdatePasswordIncorrectOld = 0xF0002,
        /// <summary>
        /// From here the group takes two hex digits: 0x100001 is group 0x10 (16), not group 1.
        /// </summary>
        OTPCreateOptionsInvalidToken = 0x100001,
        OTPCreateCodeInvalidToken = 0x110001,
        OTPSendCodeTextNotAvailable = 0x110002,
        OTPSendCodeVoiceNotAvailable = 0x110003,
        OTPSendCodeEmailNotAvailable = 0x110004,
        OTPSendCodeEmailFailed = 0x110005,
        OTPCreateAccountAuthorizationInvalidRequestToken = 0x120001,
        OTPCreateAccountAuthorizationErrorValidatingCode = 0x120002,
        OTPCreateAccountAuthorizationInvalidCode = 0x120003,
        UpdateEmailAddressInUse = 0x130001,
        UpdateEmailSendEmailFailed = 0x130002,
        UpdatePasswordSendEmailFailed = 0x130002,
        BudgetBillingInvalidAccount = 0x140001,
        BudgetBillingAlreadyBudgetBiller = 0x140002,
        EmailDoesntExist = 0x150001,
        UnableToVerifyNewCustomer = 0x160001,
        UnableToCreateNewCustomer = 0x160002,
        UnableToAddCustomerCommunicationInfo = 0x160003,
        UnableToCreateContractAccount=0x160004,
        /// <summary>
        /// This name also exists in MoveServiceErrorEnum, where its value is 0.
        /// </summary>
        SubmitFailedDueToSharedMeterOwnerAllocation = 0x160005,
        SubmitFailedDueToInactiveServiceForMoreThan2Years=0x160006,
        SubmitFailedDueToRequestAlreadyExists=0x160007,
        UnableToUpdateCustomerInfo=0x160008,
        UnableToUpdateCustomerAdditionalInfo=0x160009,
        UnableToDeleteOktaUser=0x170001,
        UnableToDeleteKubraInformation=0x170002,
        UnableToUnenrollAccounts=0x170003,
        /// <summary>
        /// 0x10000001 is 268435457, far above the highest group 0x17, so no other member reaches
        /// it.
        /// </summary>
        UnknownValue = 0x10000001
    }
}
