using ZaldaNo.Api;
using ZaldaNo.Api.Models;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Api.Models.Customers;
using ZaldaNo.Common;
using Xunit;
using static ZaldaNo.Tests.ApiStandIn.StandIn;

namespace ZaldaNo.Tests.ApiStandIn
{
    public class CustomersTests
    {
        /// <summary>
        /// The customer of the signed-in user. GetCustomerAsync returns that user's e-mail and two
        /// accounts for it.
        /// </summary>
        static readonly CustomerNumber AnaCustomer = new CustomerNumber("100000001");
        /// <summary>
        /// An account of customer 100000002, as AccountIsVerifiedByCode shows, so it is not one of
        /// the signed-in customer's accounts until it is linked.
        /// </summary>
        static readonly AccountNumber BensAccount = new AccountNumber("3456789012");

        [Fact]
        public async Task SearchByLastNameFindsTheLinkedCustomer()
        {
            await using var server = await StartAsync();
            var found = (await (await server.SignInAsync()).Customers.ListCustomersAsync(lastName: "rivera", zip: "12508")).Customers.Single();
            Assert.True(found.IsLinkedToUser);
            Assert.Equal("c-7f3a91", found.Token);
            Assert.Equal(2, found.ServiceAddresses.Count);
        }

        [Fact]
        public async Task CustomerComesWithItsAccountsAndUser()
        {
            await using var server = await StartAsync();
            var customer = await (await server.SignInAsync()).Customers.GetCustomerAsync(AnaCustomer);
            Assert.Equal(Ana, customer.UserEmail);
            // Assert.Equal on sequences also checks order, so the accounts must come back in this
            // order.
            Assert.Equal(new[] { "1234567890", "2345678901" }, customer.Accounts.Select(a => a.Number.Number));
        }

        /// <summary>
        /// Requests a voice code for the account token, then trades the request token and the sent
        /// code for an access token. SetAccountRelationshipAsync takes that token as proof that the
        /// account was verified.
        /// </summary>
        static async Task<string> VerifyAccountAsync(StandIn server, ZaldaNoClient client, string accountToken)
        {
            var request = await client.OTP.GetAccountOtpCodeAsync(accountToken, "voice");
            return (await client.OTP.AccountAuthorizationAsync(request.RequestToken, server.LastCode())).AccessToken;
        }

        [Fact]
        public async Task VerifiedAccountCanBeAddedAndRemoved()
        {
            await using var server = await StartAsync();
            var client = await server.SignInAsync();
            var proof = await VerifyAccountAsync(server, client, "a-c41b77");
            // The proof belongs to the verified account, so using it for a different account
            // (2345678901) is refused. The same proof still works on the next call, so a refused
            // attempt does not use it up.
            await FailsAsync(() => client.Customers.SetAccountRelationshipAsync(AnaCustomer, new AccountNumber("2345678901"),
                new SetAccountRelationshipInput { RelationshipType = RelationshipTypeEnum.CoResponsible, AccessToken = proof }), ReasonCodeEnum.SetAccountRelationshipAccountDoesNotMatch);
            await client.Customers.SetAccountRelationshipAsync(AnaCustomer, BensAccount,
                new SetAccountRelationshipInput { RelationshipType = RelationshipTypeEnum.CoResponsible, AccessToken = proof });
            Assert.Equal(RelationshipTypeEnum.CoResponsible, (await client.Customers.GetCustomerAsync(AnaCustomer)).Accounts.Single(a => a.Number == BensAccount).RelationshipType);
            // Once linked as co-responsible, the account is visible to the signed-in user but
            // reports IsActive as false.
            Assert.False((await client.Accounts.GetAccountAsync(BensAccount, "en")).IsActive);

            await client.Customers.RemoveAccountRelationshipAsync(AnaCustomer, BensAccount);
            // Removing the link brings the customer back to two accounts, and the account then
            // answers as unknown to this user.
            Assert.Equal(2, (await client.Customers.GetCustomerAsync(AnaCustomer)).Accounts.Count);
            await FailsAsync(() => client.Accounts.GetAccountAsync(BensAccount, "en"), ReasonCodeEnum.InvalidAccountNumber);
        }

        /// <summary>
        /// An account never linked to the customer gives NotAssociated. The customer's own first
        /// account gives NotAllowed instead.
        /// </summary>
        [Theory]
        [InlineData("3456789012", ReasonCodeEnum.RemoveAccountRelationshipAccountNotAssociated)]
        [InlineData("1234567890", ReasonCodeEnum.RemoveAccountRelationshipAccountNotAllowed)]
        public async Task OnlyAnAssociatedNonOwnerAccountCanBeRemoved(string account, ReasonCodeEnum reason)
        {
            await using var server = await StartAsync();
            var client = await server.SignInAsync();
            await FailsAsync(() => client.Customers.RemoveAccountRelationshipAsync(AnaCustomer, new AccountNumber(account)), reason);
        }
    }

    public class OtpTests
    {
        [Fact]
        public async Task CustomerIsVerifiedByTheCodeSentToTheChosenOption()
        {
            await using var server = await StartAsync();
            var otp = server.Client().OTP;
            var options = await otp.GetCustomerOtpOptionsAsync("c-7f3a91");
            // Compared in order, so the options must be offered as text, voice and then e-mail.
            Assert.Equal(new[] { "text", "voice", "email" }, options.Options.Select(o => o.Id));
            var request = await otp.GetCustomerOtpCodeAsync("c-7f3a91", "text");
            Assert.Contains("[to 5185550102] Your ZaldaNo code", server.Printed);
            var proof = await otp.CustomerAuthorizationAsync(request.RequestToken, server.LastCode());
            Assert.Equal("100000001", proof.CustomerNumber.Number);
            Assert.NotNull(proof.AccessToken);
        }

        [Fact]
        public async Task AccountIsVerifiedByCode()
        {
            await using var server = await StartAsync();
            var otp = server.Client().OTP;
            // This account does not offer a text option, unlike the customer above.
            Assert.DoesNotContain((await otp.GetAccountOtpOptionsAsync("a-c41b77")).Options, o => o.Id == "text");
            var request = await otp.GetAccountOtpCodeAsync("a-c41b77", "email");
            var proof = await otp.AccountAuthorizationAsync(request.RequestToken, server.LastCode());
            // The tuple comparison checks the account number and the customer number in one
            // assertion.
            Assert.Equal(("3456789012", "100000002"), (proof.AccountNumber.Number, proof.CustomerNumber.Number));
        }

        [Fact]
        public async Task WrongCodeIsRefusedAndTheRightOneStillWorks()
        {
            await using var server = await StartAsync();
            var otp = server.Client().OTP;
            var request = await otp.GetCustomerOtpCodeAsync("c-91be04", "email");
            // The wrong code is picked so that it can never equal the sent one: 000001 if the sent
            // code is 000000, otherwise 000000.
            var wrong = server.LastCode() == "000000" ? "000001" : "000000";
            await FailsAsync(() => otp.CustomerAuthorizationAsync(request.RequestToken, wrong), ReasonCodeEnum.OTPCreateAccountAuthorizationInvalidCode);
            // A wrong code leaves the request usable, so the right code still succeeds afterwards.
            await otp.CustomerAuthorizationAsync(request.RequestToken, server.LastCode());
            // A successful check uses up the request, so sending the same correct code again is
            // refused as an invalid request token.
            await FailsAsync(() => otp.CustomerAuthorizationAsync(request.RequestToken, server.LastCode()), ReasonCodeEnum.OTPCreateAccountAuthorizationInvalidRequestToken);
        }

        /// <summary>
        /// An unknown customer token is refused as invalid. A known customer asking for an option
        /// it is not offered (text) gets the option-specific reason instead.
        /// </summary>
        [Theory]
        [InlineData("no-such-token", "text", ReasonCodeEnum.OTPCreateCodeInvalidToken)]
        [InlineData("c-91be04", "text", ReasonCodeEnum.OTPSendCodeTextNotAvailable)]
        public async Task CodeNeedsAKnownTokenAndAnOfferedOption(string token, string option, ReasonCodeEnum reason)
        {
            await using var server = await StartAsync();
            await FailsAsync(() => server.Client().OTP.GetCustomerOtpCodeAsync(token, option), reason);
        }
    }
}
