using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Api.Models.Accounts.Activity;
using ZaldaNo.Api.Models.Accounts.MeterReading;
using ZaldaNo.Api.Models.Accounts.Outage;
using ZaldaNo.Api.Models.Accounts.Payments;
using ZaldaNo.Common;
using ZaldaNo.Mobile.Services.ZaldaNoClientService;
using System;
using System.IO;
using System.Threading.Tasks;

namespace ZaldaNo.Mobile.Services.AccountApiService
{
    /// <summary>
    /// Thin wrapper over the shared client's account endpoints; no validation or retry is added
    /// here.
    /// </summary>
    public class DefaultAccountApiService : IAccountApiService
    {
        /// <summary>
        /// Private backend service injected variable.
        /// </summary>
        private readonly IZaldaNoClientService _backendService;
        
        /// <summary>
        /// DefaultAccountApiService method that receives the backend service that is injected into the framework.
        /// </summary>
        public DefaultAccountApiService(IZaldaNoClientService backendService)
        {
            // The injected service supplies the shared client and its token state.
            _backendService = backendService;
        }

		/// <summary>
		/// Listing accounts that match the optional search parameters
		/// </summary>
		/// <param name="key">One of the account lookup mechanisms.</param>
		/// <param name="accountNumber">The GMS account number.</param>
		/// <param name="email">The email address of the customer account holder.</param>
		/// <param name="phoneNumber">The phone number of the customer account holder.</param>
		/// <returns>Returns a List Accounts Result class object.</returns>
        public Task<ListAccountsResult> ListAccountsAsync(string key = null,
                                                                AccountNumber accountNumber = null,
                                                                string email = null,
                                                                PhoneNumber phoneNumber = null)
        {
            // Any mix of filters may be null; how they combine is up to the back end.
            return _backendService.Client.Accounts.ListAccountsAsync(key, accountNumber, email, phoneNumber);
        }
		
		/// <summary>
		/// Obtains the information of the selected account.
		/// </summary>
		/// <param name="accountNumber">The account to be searched.</param>
		/// <returns>Returns an Account Result class object.</returns>
        public Task<AccountResult> GetAccountAsync(AccountNumber accountNumber)
        {
            // Fetches the details of one account by its number.
            return _backendService.Client.Accounts.GetAccountAsync(accountNumber);
        }

		/// <summary>
		/// Retrieves the outage information for a specific account number.
		/// </summary>
		/// <param name="accountNumber">The account to be searched.</param>
		/// <returns>Returns a Get Outage Result class object.</returns>
        public Task<GetOutageResult> GetOutageStatusAsync(AccountNumber accountNumber)
        {
            // Reads the current outage status for the account.
            return _backendService.Client.Accounts.GetOutageAsync(accountNumber);
        }

		/// <summary>
		/// Creates an outage report based on the outage input properties.
		/// </summary>
		/// <param name="accountNumber">The account number to have the outage report created.</param>
		/// <param name="input">Properties on the outage (e.g. hazard, stormDamage).</param>
		/// <returns>Returns a Create Outage Result class object.</returns>
        public Task<CreateOutageResult> ReportOutageAsync(AccountNumber accountNumber, CreateOutageInput input)
        {
            // Submits an outage report for the account; calling again may send a second report.
            return _backendService.Client.Accounts.CreateOutageAsync(accountNumber, input);
        }

		/// <summary>
		/// Retrieve the card payment information for a specific account number.
		/// </summary>
		/// <param name="accountNumber">The account number to search under.</param>
		/// <returns>Returns the card payment information in the form of a Get Card Payment Result object.</returns>
        public Task<GetCardPaymentResult> GetCardPaymentAsync(AccountNumber accountNumber)
        {
            // Fetches stored card payment details for the account.
            return _backendService.Client.Accounts.GetCardPaymentAsync(accountNumber);
        }

		/// <summary>
		/// Retrieve the bank payment information for a specific account number.
		/// </summary>
		/// <param name="accountNumber">The account number to search under.</param>
		/// <returns>Returns the bank payment information in the form of a Get Bank Payment Result object.</returns>
        public Task<GetACHPaymentResult> GetACHPaymentAsync (AccountNumber accountNumber)
        {
            // Fetches stored bank payment details for the account.
            return _backendService.Client.Accounts.GetACHPaymentAsync(accountNumber);
        }
		
		/// <summary>
		/// Create the bank payment for a specific account number
		/// </summary>
		/// <param name="accountNumber">The account number to search under</param>
		/// <returns>Returns the bank payment information in the form of a Create Bank Payment Result object</returns>
        public Task<CreateACHPaymentResult> CreateACHPaymentAsync(AccountNumber accountNumber, CreateACHPaymentInput input)
        {
            // Starts a bank payment; a retry after a failure may submit it twice.
            return _backendService.Client.Accounts.CreateACHPaymentAsync(accountNumber, input);
        }
		
		/// <summary>
		/// Retrieve the notification information for a specific account number.
		/// </summary>
		/// <param name="accountNumber">The account number to search under.</param>
		/// <returns>Returns the notification information in the form of a Get Notification Result object.</returns>
        public Task<GetNotificationResult> GetAccountNotificationsAsync(AccountNumber accountNumber)
        {
            // Fetches the account's notifications.
            return _backendService.Client.Accounts.GetAccountNotificationsAsync(accountNumber);
        }

		/// <summary>
		/// Fetch history of transactions posted to an account.
		/// </summary>
		/// <param name="accountNumber">The account to be queried.</param>
		/// <returns>Returns a List Transactions Result class object.</returns>
        public Task<ListTransactionsResult> ListAccountTransactionsAsync(AccountNumber accountNumber = null)
        {
            // A null account number is passed to the client as it is.
            return _backendService.Client.Accounts.ListAccountTransactionsAsync(accountNumber);
        }

        /// <summary>
        /// Get PDF stream of the account bill.
        /// </summary>
        /// <param name="accountNumber">The account.</param>
        /// <param name="billDate">The date of the bill.</param>
        /// <returns>The file stream.</returns>
        public Task<Stream> GetBillAsync(AccountNumber accountNumber, DateTime billDate)
        {
            // The caller owns the returned stream and must dispose it.
            return _backendService.Client.Accounts.GetBillAsync(accountNumber, billDate);
        }

       /// <summary>
       /// Get meter reading info for the account.
       /// </summary>
       /// <param name="accountNumber">The account number.</param>
       /// <param name="chkWindow">Whether or not to check the submisson window.</param>
       /// <returns>Returns a Get Meter Reading Info Result class object.</returns>
        public Task<GetMeterReadingInfoResult> GetMeterReadingInfoAsync(AccountNumber accountNumber, bool chkWindow)
        {
            // chkWindow asks the back end to also check the submission window.
            return _backendService.Client.Accounts.GetMeterReadingInfoAsync(accountNumber, chkWindow);
        }
        
       /// <summary>
       /// Create meter reading for the account.
       /// </summary>
       /// <param name="accountNumber">The account number.</param>
       /// <param name="input">You may submit one reading and up to three registers per reading.</param>
       /// <returns>Returns a Create Meter Reading Result class object.</returns>
        public Task<CreateMeterReadingResult> CreateMeterReadingAsync(AccountNumber accountNumber, CreateMeterReadingInput input)
        {
            // Submits a meter reading for the account.
            return _backendService.Client.Accounts.CreateMeterReadingAsync(accountNumber, input);
        }
    }
}
