/*
 * Contract for account-level calls: lookup and listing, profile and contact updates, paperless and
 * budget billing, payments, outages, meter readings, notifications, transaction history and bill
 * documents. Most members take an AccountNumber, but the contact, relationship and payment-detail
 * members take the number as a plain string. GetBillAsync is the only member that returns a raw
 * Stream instead of a result model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Api.Models.Accounts.Activity;
using ZaldaNo.Api.Models.Accounts.BudgetBilling;
using ZaldaNo.Api.Models.Accounts.MeterReading;
using ZaldaNo.Api.Models.Accounts.Outage;
using ZaldaNo.Api.Models.Accounts.Paperless;
using ZaldaNo.Api.Models.Accounts.Payments;
using ZaldaNo.Common;

namespace ZaldaNo.Api
{
    public interface IAccountsClient
    {
        /// <summary>
        /// All four filters default to null, so a caller passes only the ones it holds, usually by
        /// name.
        /// </summary>
        Task<ListAccountsResult> ListAccountsAsync(string key = null, AccountNumber accountNumber = null,
            string email = null, PhoneNumber phoneNumber = null);

        /// <summary>
        /// languageParameter defaults to "en", as it does in ListAccountTransactionsAsync.
        /// </summary>
        Task<AccountResult> GetAccountAsync(AccountNumber accountNumber, string languageParameter = "en");
        Task<UpdateAccountResult> UpdateAccountAsync(AccountNumber accountNumber, UpdateAccountInput input);
        /// <summary>
        /// This member and the co-tenant update return only a success flag, unlike the other update
        /// members, which return result models.
        /// </summary>
        Task<bool> UpdateAccountEmergencyContactAsync(string accountNumber, AccountOtherContact input);
        Task<bool> UpdateAccountCoTenantAsync(string accountNumber, AccountOtherContact input);
        Task<UpdatePaperlessResult> UpdatePaperlessAsync(AccountNumber accountNumber, UpdatePaperlessInput input);
        Task<PaymentActivityResult> GetPaymentDetails(string accountNumber, string transactionDate);
        Task<BudgetBillingProposalResult> GetBudgetBillingProposalAsync(AccountNumber accountNumber);
        Task<CreateBudgetBillingProposalResult> AcceptBudgetBillingProposalAsync(AccountNumber accountNumber, CreateBudgetBillingProposalInput input);
        Task<CreateOutageResult> CreateOutageAsync(AccountNumber accountNumber, CreateOutageInput input);
        Task<GetCardPaymentResult> GetCardPaymentAsync(AccountNumber accountNumber);
        Task<CreateACHPaymentResult> CreateACHPaymentAsync(AccountNumber accountNumber, CreateACHPaymentInput input);
        Task<GetNotificationResult> GetAccountNotificationsAsync(AccountNumber accountNumber);
        Task<ListTransactionsResult> ListAccountTransactionsAsync(AccountNumber accountNumber, string languageParameter = "en");
        /// <summary>
        /// The caller owns the returned stream and should dispose it.
        /// </summary>
        Task<Stream> GetBillAsync(AccountNumber accountNumber, DateTime billDate);
        Task<GetMeterReadingInfoResult> GetMeterReadingInfoAsync(AccountNumber accountNumber, bool chkWindow);
        Task<CreateMeterReadingResult> CreateMeterReadingAsync(AccountNumber accountNumber, CreateMeterReadingInput input);
        Task<GetOutageResult> GetOutageAsync(AccountNumber accountNumber);
        Task<GetACHPaymentResult> GetACHPaymentAsync(AccountNumber accountNumber);
        /// <summary>
        /// Returns a bare sequence of AccountOtherContact, the type the emergency contact and
        /// co-tenant updates take as input.
        /// </summary>
        Task<IEnumerable<AccountOtherContact>> GetAccountRelationShipsAsync(string accountNumber);
    }
}
