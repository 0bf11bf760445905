/*
 * Sends account requests under the "accounts" route. Each method turns an account number, and any
 * input, into a relative path. It then hands that path to one of BaseClient's GET, PUT, POST,
 * multipart POST or stream helpers, which puts "accounts" in front and runs the call through the
 * parent client. Account numbers come in two forms: AccountNumber values, whose Number text is
 * inserted, and plain strings, which are inserted as given. The class keeps no state of its own
 * beyond the route name.
 */
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Api.Models.Accounts.Outage;
using System;
using System.IO;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using ZaldaNo.Common;
using System.Collections.Generic;
using System.Collections.Immutable;
using ZaldaNo.Api.Models.Accounts.Paperless;
using ZaldaNo.Api.Models.Accounts.Payments;
using ZaldaNo.Api.Models.Accounts.Activity;
using ZaldaNo.Api.Models.Accounts.BudgetBilling;
using ZaldaNo.Api.Models.Accounts.MeterReading;
using System.Linq;
using System.Web;

namespace ZaldaNo.Api.Internal
{
    /// <summary>
    /// Methods return the helper's task without awaiting it, so request failures appear when the
    /// caller awaits. A null AccountNumber is different: it throws at once, while the path is being
    /// built.
    /// </summary>
    internal class AccountsClient : BaseClient, IAccountsClient
    {
        /// <summary>
        /// This route segment is passed to BaseClient, and every relative path below is appended to
        /// it, so "/123" is requested as "accounts/123".
        /// </summary>
        private const string Path = "accounts";

        public AccountsClient(ZaldaNoClient parent) : base(parent, Path) { }

        /// <summary>
        /// Only the arguments that are set become filters. Null values and blank strings are left
        /// out, so a call with no arguments sends no filters.
        /// </summary>
        public Task<ListAccountsResult> ListAccountsAsync(string key = null, AccountNumber accountNumber = null, string email = null, PhoneNumber phoneNumber = null)
        {
            UriBuilder uriBuilder = new UriBuilder();
            // A new UriBuilder has an empty query, so ParseQueryString starts an empty collection.
            // Its ToString later writes the set keys URL-encoded and joined by "&".
            var query = HttpUtility.ParseQueryString(uriBuilder.Query);

            if (!string.IsNullOrWhiteSpace(key))
            {
                query["key"] = key;
            }

            if (accountNumber != null)
            {
                query["accountNumber"] = accountNumber.Number;
            }

            if (!string.IsNullOrWhiteSpace(email))
            {
                query["email"] = email;
            }

            if (phoneNumber != null)
            {
                // The phone number is sent in its Compressed form, and PhoneNumber decides that
                // format.
                query["phoneNumber"] = phoneNumber.Compressed;
            }

            // The builder's default path comes before "?". The pairs then follow in the order they
            // were set, so with key and email given, key comes first.
            return GetAs<ListAccountsResult>(uriBuilder.Path + "?" + query.ToString());
        }

        public Task<AccountResult> GetAccountAsync(AccountNumber accountNumber, string languageParameter)
        {
            // The language value goes into the query as passed, with no escaping, so callers must
            // supply a query-safe value.
            return GetAs<AccountResult>($"/{accountNumber.Number}?language={languageParameter}");
        }

        public Task<UpdateAccountResult> UpdateAccountAsync(AccountNumber accountNumber, UpdateAccountInput input)
        {
            return PutAs<UpdateAccountInput, UpdateAccountResult>($"/{accountNumber.Number}", input);
        }

        public Task <bool> UpdateAccountEmergencyContactAsync(string accountNumber, AccountOtherContact input)
        {
            // This account number is a plain string placed in the path as given, and the POST
            // response is read as a bool.
            return PostAs<AccountOtherContact, bool>($"/{accountNumber}/emergencycontact", input);
        }

        public Task<bool> UpdateAccountCoTenantAsync(string accountNumber, AccountOtherContact input)
        {
            return PostAs<AccountOtherContact, bool>($"/{accountNumber}/cotenant", input);
        }

        public Task <IEnumerable<AccountOtherContact>> GetAccountRelationShipsAsync(string accountNumber)
        {
            // The response is read directly as a sequence of contacts; the cotenant and emergency
            // contact posts above send the same contact type.
            return GetAs<IEnumerable<AccountOtherContact>>($"/{accountNumber}/relationships");
        }

        public Task<UpdatePaperlessResult> UpdatePaperlessAsync(AccountNumber accountNumber, UpdatePaperlessInput input)
        {
            return PutAs<UpdatePaperlessInput, UpdatePaperlessResult>($"/{accountNumber.Number}/paperless", input);
        }

        public Task<PaymentActivityResult> GetPaymentDetails(string accountNumber, string transactionDate)
        {
            // The transaction date string becomes a path segment exactly as passed, with no
            // formatting or escaping.
            return GetAs<PaymentActivityResult>($"/{accountNumber}/kubrapaymenthistory/{transactionDate}");
        }

        public Task<BudgetBillingProposalResult> GetBudgetBillingProposalAsync(AccountNumber accountNumber)
        {
            return GetAs<BudgetBillingProposalResult>($"/{accountNumber.Number}/budget/proposal");
        }

        public Task<CreateBudgetBillingProposalResult> AcceptBudgetBillingProposalAsync(AccountNumber accountNumber, CreateBudgetBillingProposalInput input)
        {
            // This POST uses the same "budget/proposal" path that GetBudgetBillingProposalAsync
            // reads with GET.
            return PostAs<CreateBudgetBillingProposalInput, CreateBudgetBillingProposalResult>($"/{accountNumber.Number}/budget/proposal", input);
        }

        public Task<CreateOutageResult> CreateOutageAsync(AccountNumber accountNumber, CreateOutageInput input)
        {
            return PostAs<CreateOutageInput, CreateOutageResult>($"/{accountNumber.Number}/outage", input);
        }

        public Task<GetCardPaymentResult> GetCardPaymentAsync(AccountNumber accountNumber)
        {
            return GetAs<GetCardPaymentResult>($"/{accountNumber.Number}/payments/card");
        }

        public Task<CreateACHPaymentResult> CreateACHPaymentAsync(AccountNumber accountNumber, CreateACHPaymentInput input)
        {
            return PostAs<CreateACHPaymentInput, CreateACHPaymentResult>($"/{accountNumber.Number}/payments/ach", input);
        }

        public Task<GetNotificationResult> GetAccountNotificationsAsync(AccountNumber accountNumber)
        {
            return GetAs<GetNotificationResult>($"/{accountNumber.Number}/notifications");
        }

        public Task<ListTransactionsResult> ListAccountTransactionsAsync(AccountNumber accountNumber, string languageParameter)
        {
            return GetAs<ListTransactionsResult>($"/{accountNumber.Number}/transactions?language={languageParameter}");
        }

        public Task <System.IO.Stream> GetBillAsync(AccountNumber accountNumber, DateTime billDate)
        {
            // The bill date is written as four-digit year, two-digit month and two-digit day, and
            // its time part is dropped.
            return GetAsStream($"/{accountNumber.Number }/bills/{billDate.ToString("yyyy-MM-dd")}/pdf");
        }

        public Task<GetMeterReadingInfoResult> GetMeterReadingInfoAsync(AccountNumber accountNumber, bool chkWindow)
        {
            // bool.ToString gives "True" or "False", and lowering it sends "true" or "false".
            return GetAs<GetMeterReadingInfoResult>($"/{accountNumber.Number}/meterreading?chkWindow={chkWindow.ToString().ToLowerInvariant()}");
        }

        /// <summary>
        /// The input goes as the JSON part; the pictures of every picture-upload reading follow it
        /// as file parts.
        /// </summary>
        public Task<CreateMeterReadingResult> CreateMeterReadingAsync(AccountNumber accountNumber, CreateMeterReadingInput input)
        {
            // Null Readings counts as no readings, and a picture reading with null Pictures adds
            // no parts. For example, two picture readings holding 2 and 1 pictures give 3 parts,
            // all named "pictures".
            var pictures = (input.Readings ?? new List<BaseReading>()).OfType<PictureUploadReading>()
                .SelectMany(r => r.Pictures ?? new List<Models.FileUploadMeta>())
                .Select(p => new MultiPartContent("pictures", p.FileName, p.Stream));
            // ToList runs the query once here, so the set of parts is fixed before the guarded
            // request starts.
            return PostAsMultiPart<CreateMeterReadingInput, CreateMeterReadingResult>($"/{accountNumber.Number}/meterreading", input, pictures.ToList());
        }

        public Task<GetOutageResult> GetOutageAsync(AccountNumber accountNumber)
        {
            // This GET shares the "outage" path that CreateOutageAsync posts to.
            return GetAs<GetOutageResult>($"/{accountNumber.Number}/outage");
        }

        public Task<GetACHPaymentResult> GetACHPaymentAsync(AccountNumber accountNumber)
        {
            // This GET shares the "payments/ach" path that CreateACHPaymentAsync posts to.
            return GetAs<GetACHPaymentResult>($"/{accountNumber.Number}/payments/ach");
        }
        private byte[] ToByteArray(Stream stream)
        {
            stream.Position = 0;
            byte[] buffer = new byte[stream.Length];
            for (int totalBytesCopied = 0; totalBytesCopied < stream.Length;)
                totalBytesCopied += stream.Read(buffer, totalBytesCopied, Convert.ToInt32(stream.Length) - totalBytesCopied);
            return buffer;
        }

    }
}
