using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Api.Models.Accounts.Activity;
using ZaldaNo.Api.Models.Accounts.MeterReading;
using ZaldaNo.Api.Models.Accounts.Outage;
using ZaldaNo.Api.Models.Accounts.Payments;
using ZaldaNo.Common;
using System;
using System.IO;
using System.Threading.Tasks;

namespace ZaldaNo.Mobile.Services.AccountApiService
{
    /// <summary>
    /// Account calls the app makes for one customer account at a time.
    /// </summary>
    public interface IAccountApiService
    {
        /// <summary>
        /// Request for a collection of accounts.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="accountNumber"></param>
        /// <param name="email"></param>
        /// <param name="phoneNumber"></param>
        /// <returns></returns>
        Task<ListAccountsResult> ListAccountsAsync(string key = null, AccountNumber accountNumber = null, string email = null, PhoneNumber phoneNumber = null);

        /// <summary>
        /// Retrieve details for a specific customer account.
        /// </summary>
        /// <param name="accountNumber"></param>
        /// <returns></returns>
        Task<AccountResult> GetAccountAsync(AccountNumber accountNumber);

        /// <summary>
        /// Request details for an account's outage.
        /// </summary>
        /// <param name="accountNumber"></param>
        /// <returns></returns>
        Task<GetOutageResult> GetOutageStatusAsync(AccountNumber accountNumber);

        /// <summary>
        /// Report an outage for a given customer account.
        /// </summary>
        /// <param name="accountNumber"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        Task<CreateOutageResult> ReportOutageAsync(AccountNumber accountNumber, CreateOutageInput input);

        /// <summary>
        /// Request readonly access to a customers card payments.
        /// </summary>
        /// <param name="accountNumber"></param>
        /// <returns></returns>
        Task<GetCardPaymentResult> GetCardPaymentAsync(AccountNumber accountNumber);

        /// <summary>
        /// Request readonly access to a customers ACH (Automated Clearing House) payments.
        /// </summary>
        /// <param name="accountNumber"></param>
        /// <returns></returns>
        Task<GetACHPaymentResult> GetACHPaymentAsync(AccountNumber accountNumber);

        /// <summary>
        /// Add a new ACH (Automated Clearing House) payment for a given account number.
        /// </summary>
        /// <param name="accountNumber"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        Task<CreateACHPaymentResult> CreateACHPaymentAsync(AccountNumber accountNumber, CreateACHPaymentInput input);

        /// <summary>
        /// Request a customer's notifications.
        /// </summary>
        /// <param name="accountNumber"></param>
        /// <returns></returns>
        Task<GetNotificationResult> GetAccountNotificationsAsync(AccountNumber accountNumber);

        /// <summary>
        /// Request account transaction activity from the past 13 months.
        /// </summary>
        /// <param name="accountNumber"></param>
        /// <returns></returns>
        Task<ListTransactionsResult> ListAccountTransactionsAsync(AccountNumber accountNumber);

        /// <summary>
        /// Request a bill for a given bill date.
        /// </summary>
        /// <param name="accountNumber"></param>
        /// <param name="billDate"></param>
        /// <returns></returns>
        Task<Stream> GetBillAsync(AccountNumber accountNumber, DateTime billDate);

        /// <summary>
        /// Request readonly access to a customers meter reading information.
        /// </summary>
        /// <param name="accountNumber"></param>
        /// <param name="chkWindow"></param>
        /// <returns></returns>
        Task<GetMeterReadingInfoResult> GetMeterReadingInfoAsync(AccountNumber accountNumber, bool chkWindow);


        /// <summary>
        /// Add a new meter reading for a given account number.
        /// </summary>
        /// <param name="accountNumber"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        Task<CreateMeterReadingResult> CreateMeterReadingAsync(AccountNumber accountNumber, CreateMeterReadingInput input);

    }
}
