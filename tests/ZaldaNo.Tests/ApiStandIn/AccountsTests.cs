/*
 * Exercises the accounts API client end to end against a local test server. Each test starts its
 * own server with await using and signs in as the first user, whose customer owns accounts
 * 1234567890 and 2345678901. It then checks either the returned models or the server's Printed
 * log. Writes are verified by reading the account back from the same server. FailsAsync asserts
 * the reason code of a refused call and returns the error, so some tests also check its HTTP
 * status.
 */
using System.Net;
using UglyToad.PdfPig;
using ZaldaNo.Api.Models;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Api.Models.Accounts.Activity;
using ZaldaNo.Api.Models.Accounts.BudgetBilling;
using ZaldaNo.Api.Models.Accounts.MeterReading;
using ZaldaNo.Api.Models.Accounts.Outage;
using ZaldaNo.Api.Models.Accounts.Paperless;
using ZaldaNo.Api.Models.Accounts.Payments;
using ZaldaNo.Common;
using Xunit;
using static ZaldaNo.Tests.ApiStandIn.StandIn;

namespace ZaldaNo.Tests.ApiStandIn
{
    public class AccountsTests
    {
        /// <summary>
        /// Main and Second both belong to the signed-in customer; 3456789012, used below, belongs
        /// to a different customer.
        /// </summary>
        static readonly AccountNumber Main = new AccountNumber("1234567890"), Second = new AccountNumber("2345678901");

        [Fact]
        public async Task SearchByEmailFindsTheCustomersAccounts()
        {
            await using var server = await StartAsync();
            var found = await (await server.SignInAsync()).Accounts.ListAccountsAsync(email: Ana);
            Assert.Equal(new[] { "1234567890", "2345678901" }, found.Accounts.Select(a => a.Number.Number));
            // 184.37 is Main's starting amount due; the bill PDF and ACH payment tests rely on the
            // same figure.
            Assert.Equal(184.37m, found.Accounts[0].AmountDue);
        }

        [Fact]
        public async Task AccountComesWithPlansAndTransactionsInItsLanguage()
        {
            await using var server = await StartAsync();
            // Asking with "es" localizes display labels, so the single transaction's DisplayType
            // reads "Factura". The second account's installment plan still requires a signature
            // and has none.
            var account = await (await server.SignInAsync()).Accounts.GetAccountAsync(Second, "es");
            Assert.True(account.InstallmentPlan.RequireSignature);
            Assert.Null(account.InstallmentPlan.DateSigned);
            Assert.Equal(110m, account.BudgetBilling.Plan.MonthlyAmount);
            Assert.Equal(new DateTime(2024, 6, 10), account.LastBill.BillDate);
            Assert.Equal("Factura", account.Transactions.Single().DisplayType);
        }

        [Fact]
        public async Task AnotherCustomersAccountIsRefused()
        {
            await using var server = await StartAsync();
            var client = await server.SignInAsync();
            // An account of another customer is refused with InvalidAccountNumber rather than
            // returned.
            await FailsAsync(() => client.Accounts.GetAccountAsync(new AccountNumber("3456789012"), "en"), ReasonCodeEnum.InvalidAccountNumber);
        }

        [Fact]
        public async Task UpdatedMailingAddressAndPhonesAreKept()
        {
            await using var server = await StartAsync();
            var client = await server.SignInAsync();
            // The address's first field reads back as POBox, the first phone as Telephone, and the
            // chosen default phone as PrimaryPhone.
            await client.Accounts.UpdateAccountAsync(Main, new UpdateAccountInput(new Address("9", "Albany", "NY", "12201"), "5185550199", "5185550198", DefaultPhoneEnum.Mobile));
            var account = await client.Accounts.GetAccountAsync(Main, "en");
            Assert.Equal("9", account.MailingAddress.POBox);
            Assert.Equal("5185550199", account.Telephone.Compressed);
            Assert.Equal(DefaultPhoneEnum.Mobile, account.PrimaryPhone);
        }

        [Fact]
        public async Task EmergencyContactAndCoTenantAreListedAsRelationships()
        {
            await using var server = await StartAsync();
            var client = await server.SignInAsync();
            // These calls take the account number as a plain string rather than an AccountNumber,
            // and each returns true when the contact is stored.
            Assert.True(await client.Accounts.UpdateAccountEmergencyContactAsync("1234567890", new AccountOtherContact { FirstName = "Rosa", Phone = "5185550111" }));
            Assert.True(await client.Accounts.UpdateAccountCoTenantAsync("1234567890", new AccountOtherContact { FirstName = "Luis" }));
            // Both contacts come back in one list and are told apart only by RelationshipType.
            var contacts = (await client.Accounts.GetAccountRelationShipsAsync("1234567890")).ToList();
            Assert.Equal("Rosa", contacts.Single(c => c.RelationshipType == RelationshipTypeEnum.EmergencyContact).FirstName);
            Assert.Equal("Luis", contacts.Single(c => c.RelationshipType == RelationshipTypeEnum.CoTentant).FirstName);
        }

        [Fact]
        public async Task PaperlessSwitchesTheBillingMethod()
        {
            await using var server = await StartAsync();
            var client = await server.SignInAsync();
            // The paperless flag is echoed in the response and also switches the account's
            // BillingMethod.
            Assert.True((await client.Accounts.UpdatePaperlessAsync(Main, new UpdatePaperlessInput(true))).IsPaperless);
            Assert.Equal(BillingMethodEnum.Paperless, (await client.Accounts.GetAccountAsync(Main, "en")).BillingMethod);
        }

        [Fact]
        public async Task PaymentDetailsOfADay()
        {
            await using var server = await StartAsync();
            // The day is passed as a yyyy-MM-dd string, and the one payment made on it carries
            // confirmation K-55120.
            var details = await (await server.SignInAsync()).Accounts.GetPaymentDetails("1234567890", "2024-05-20");
            Assert.Equal("K-55120", details.Payments.Single().ConfirmationCode);
        }

        [Fact]
        public async Task AcceptedBudgetProposalBecomesThePlan()
        {
            await using var server = await StartAsync();
            var client = await server.SignInAsync();
            // The proposal's plan is sent back unchanged to accept it. The account then becomes a
            // budget biller paying 142 a month, and asking for a new proposal is refused.
            var proposal = await client.Accounts.GetBudgetBillingProposalAsync(Main);
            await client.Accounts.AcceptBudgetBillingProposalAsync(Main, new CreateBudgetBillingProposalInput(proposal.Plan));
            var account = await client.Accounts.GetAccountAsync(Main, "en");
            Assert.Equal(142m, account.BudgetBilling.Plan.MonthlyAmount);
            Assert.Equal(AccountStatusEnum.Budget, account.Status);
            await FailsAsync(() => client.Accounts.GetBudgetBillingProposalAsync(Main), ReasonCodeEnum.BudgetBillingAlreadyBudgetBiller);
        }

        [Fact]
        public async Task ReportedOutageIsTheOutageStatus()
        {
            await using var server = await StartAsync();
            var client = await server.SignInAsync();
            Assert.Null((await client.Accounts.GetOutageAsync(Main)).Outage);
            // Main starts with no outage. The report's callback phone is kept and the outage
            // begins Unassigned, and a second report on the same account is refused.
            await client.Accounts.CreateOutageAsync(Main, new CreateOutageInput(null, true, new PhoneNumber("5185550177")));
            var status = await client.Accounts.GetOutageAsync(Main);
            Assert.Equal(StatusEnum.Unassigned, status.Outage.Status);
            Assert.Equal("5185550177", status.CallbackPhoneNumber);
            await FailsAsync(() => client.Accounts.CreateOutageAsync(Main, new CreateOutageInput(null, false, null)), ReasonCodeEnum.CreateOutageCouldNotCreate);
        }

        [Fact]
        public async Task CardPaymentAndNotificationLinksNameTheAccount()
        {
            await using var server = await StartAsync();
            var client = await server.SignInAsync();
            // Card payment links carry the account as a query parameter, and each account gets its
            // own notification link.
            Assert.Contains("account=1234567890", (await client.Accounts.GetCardPaymentAsync(Main)).Url.ToString());
            Assert.NotEqual((await client.Accounts.GetAccountNotificationsAsync(Main)).HashedLink, (await client.Accounts.GetAccountNotificationsAsync(Second)).HashedLink);
        }

        [Fact]
        public async Task AchPaymentAddsAPendingTransactionAndLowersTheAmountDue()
        {
            await using var server = await StartAsync();
            var client = await server.SignInAsync();
            var before = await client.Accounts.GetACHPaymentAsync(Main);
            // Timestamp comes from the preceding read and is sent back with the payment. The
            // amount due of 184.37, less the 50 paid, gives 134.37, so the fee of 1 is not taken
            // from the amount due. The newest transaction is listed first as -50 pending, and the
            // confirmation code appears in the server's log.
            var input = new CreateACHPaymentInput(null, DateTime.Today, "021000021", "123456789", 50m, 1m, Ana, before.Timestamp);
            var paid = await client.Accounts.CreateACHPaymentAsync(Main, input);
            Assert.Equal(134.37m, (await client.Accounts.GetACHPaymentAsync(Main)).AmountDue);
            var latest = (await client.Accounts.ListAccountTransactionsAsync(Main)).Transactions.First();
            Assert.Equal((-50m, TransactionStatusEnum.Pending, "Pending"), (latest.Amount, latest.Status, latest.DisplayStatus));
            Assert.Contains(paid.Confirmation, server.Printed);
            // Posting the identical input again, its timestamp included, is refused as already
            // posted.
            await FailsAsync(() => client.Accounts.CreateACHPaymentAsync(Main, input), ReasonCodeEnum.CreateACHPaymentAlreadyPosted);
        }

        [Fact]
        public async Task AchPaymentWithABadRoutingNumberIsRefused()
        {
            await using var server = await StartAsync();
            var client = await server.SignInAsync();
            var before = await client.Accounts.GetACHPaymentAsync(Main);
            // This routing number differs from the accepted one only in its last digit, and it is
            // refused with the invalid-routing reason.
            await FailsAsync(() => client.Accounts.CreateACHPaymentAsync(Main, new CreateACHPaymentInput(null, DateTime.Today, "021000022", "1", 5m, 0m, null, before.Timestamp)),
                ReasonCodeEnum.CreateACHPaymentInvalidRouting);
        }

        [Fact]
        public async Task BillPdfShowsThatBillsFigures()
        {
            await using var server = await StartAsync();
            // The requested date includes an afternoon time of day, and the bill is still found.
            using var stream = await (await server.SignInAsync()).Accounts.GetBillAsync(Main, new DateTime(2024, 6, 3, 15, 0, 0));
            var bytes = new MemoryStream();
            await stream.CopyToAsync(bytes);
            using var pdf = PdfDocument.Open(bytes.ToArray());
            // The text of all pages is joined. It must show the amount due and the account number
            // in its dashed display form.
            var text = string.Join(" ", pdf.GetPages().Select(p => p.Text));
            Assert.Contains("184.37", text);
            Assert.Contains("1234-5678-90", text);
        }

        [Fact]
        public async Task BillThatDoesNotExistIsNotFound()
        {
            await using var server = await StartAsync();
            var client = await server.SignInAsync();
            // A date with no bill gives the bill-not-found reason together with HTTP 404.
            var e = await FailsAsync(() => client.Accounts.GetBillAsync(Main, new DateTime(2020, 1, 1)), ReasonCodeEnum.GetBillPdfBillNotFound);
            Assert.Equal(HttpStatusCode.NotFound, e.StatusCode);
        }

        [Fact]
        public async Task MeterReadingInfoListsTheActiveMeters()
        {
            await using var server = await StartAsync();
            var info = await (await server.SignInAsync()).Accounts.GetMeterReadingInfoAsync(Main, true);
            // The meters come back electric first, then gas, and the gas meter is typed
            // ServiceType.Gas.
            Assert.Equal(new[] { "E100200", "G300400" }, info.Meters.Select(m => m.MeterNumber));
            Assert.Equal(ServiceType.Gas, info.Meters[1].ServiceType);
        }

        [Fact]
        public async Task MeterReadingWithAPictureIsAccepted()
        {
            await using var server = await StartAsync();
            var client = await server.SignInAsync();
            // One typed reading and one picture reading go in a single request; the server's log
            // line then counts 2 readings and 1 picture.
            var input = new CreateMeterReadingInput
            {
                EmailAddress = Ana,
                Readings = new List<BaseReading>
                {
                    new StandardReading { MeterNumber = "E100200", ReadingType = ReadingTypeEnum.Standard, Reading = 4321 },
                    new PictureUploadReading { MeterNumber = "G300400", ReadingType = ReadingTypeEnum.PictureUpload,
                        Pictures = new List<ZaldaNo.Api.Models.FileUploadMeta> { new("dial.jpg", new MemoryStream(new byte[] { 1, 2, 3 })) } },
                },
            };
            await client.Accounts.CreateMeterReadingAsync(Main, input);
            Assert.Contains("Readings for account 1234567890: 2, pictures: 1", server.Printed);
        }

        [Fact]
        public async Task MeterReadingForAMeterOfAnotherAccountIsRefused()
        {
            await using var server = await StartAsync();
            var client = await server.SignInAsync();
            // E500600 is a meter of the Second account, so submitting a reading for it under Main
            // is refused as invalid input.
            var input = new CreateMeterReadingInput { Readings = new List<BaseReading> { new StandardReading { MeterNumber = "E500600", Reading = 1 } } };
            await FailsAsync(() => client.Accounts.CreateMeterReadingAsync(Main, input), ReasonCodeEnum.InvalidInput);
        }
    }
}
