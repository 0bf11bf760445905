/*
 * Checks the Pay By Check payment form for a signed-in user and for a guest. The shared helper
 * signs in, opens the form, checks the balance header and fills the bank and e-mail fields. Tests
 * then submit it and check the confirmation and the API's remaining balance. They also check that
 * a single faulty field disables the submit button.
 */
using Xunit;
using ZaldaNo.Common;
using ZaldaNo.Tests.ApiStandIn;

namespace ZaldaNo.Tests.PaymentsOutagesContact
{
    /// <summary>Payments, Pay By Check: the ACH payment form, its rules, and the confirmation.</summary>
    [Collection("Device")]
    public class PayByCheckTests
    {
        /// <summary>
        /// Returns the started session. The caller owns it and disposes it with await using.
        /// </summary>
        static async Task<AppSession> OpenFilledFormAsync()
        {
            var app = await AppSession.StartAsync();
            app.SignIn();
            var screen = app.Open("Payments", "Pay By Check");
            Assert.Contains("Total due: $184.37 06/24/2024", screen);
            Assert.Contains("Your last payment of $120.00 was made on 05/20/2024", screen);
            app.Phone.Run("type routing = 021000021");
            app.Phone.Run("type Bank account = 12345678");
            app.Phone.Run("type E-mail for = ana@example.com");
            return app;
        }

        [Fact]
        public async Task OtherAmountIsPaidAndConfirmed()
        {
            await using var app = await OpenFilledFormAsync();
            app.Phone.Run("pick Payment amount = Other amount");
            app.Phone.Run("type Amount to pay = 50");

            var screen = app.Phone.Run("tap Submit payment");
            Assert.Contains("== Payment Confirmation ==", screen);
            Assert.Contains("Confirmation number: ACH000001", screen);
            Assert.Contains("A confirmation was sent to ana@example.com", screen);
            Assert.Contains($"Payment date: {DateTime.Today:MM/dd/yyyy}", screen);
            // 184.37 due minus the 50 paid leaves 134.37.
            Assert.Equal(134.37m, (await app.Api.Client().Accounts.GetACHPaymentAsync(new AccountNumber("1234567890"))).AmountDue);
            Assert.Contains("Payment of 50.00 for account 1234567890", app.Api.Printed);
        }

        [Fact]
        public async Task FullAmountCarriesTheGoodNeighborFundContribution()
        {
            await using var app = await OpenFilledFormAsync();
            app.Phone.Run("type Contribute = 5");

            // Leaving the amount unchanged pays the full 184.37.
            Assert.Contains("Confirmation number:", app.Phone.Run("tap Submit payment"));
            var client = await app.Api.SignInAsync();
            var account = await client.Accounts.GetAccountAsync(new AccountNumber("1234567890"));
            // The full payment brings the balance to 0, and the 5 is recorded as the last
            // contribution.
            Assert.Equal(0m, account.Balance);
            Assert.Equal(5m, account.GoodNeighborFund.LastPaymentContribution);
        }

        [Theory]
        [InlineData("type routing = 021000022")]        // check digit wrong
        [InlineData("type routing = 02100002")]         // eight digits
        [InlineData("type E-mail for = ana@example")]
        [InlineData("pick Payment amount = Other amount", "type Amount to pay = 0")]
        [InlineData("pick Payment amount = Other amount", "type Amount to pay = 12", "type Amount to pay = -")]
        public async Task FormWithAFaultCannotBeSubmitted(params string[] commands)
        {
            await using var app = await OpenFilledFormAsync();
            // Checked before the faulty command, so the disabled state comes from that command
            // alone.
            Assert.Contains("[Submit payment]\n", app.Phone.Screen());

            var screen = "";
            foreach (var command in commands)
            {
                // Only the screen from the last command is checked. In the last row, an amount of
                // 12 is replaced by a lone minus sign.
                screen = app.Phone.Run(command);
            }
            Assert.True(screen.Contains("[Submit payment] (disabled)"), screen);
        }

        [Fact]
        public async Task GuestFindsTheAccountAndPaysIt()
        {
            await using var app = await AppSession.StartAsync();
            app.EnterAsGuest();
            app.Open("Payments", "Pay By Check");

            var screen = app.FindAccount(StandIn.Ana, "12508");
            // The guest's account owes 310.50, which is different from the signed-in user's
            // balance.
            Assert.Contains("Total due: $310.50", screen);
            app.Phone.Run("type routing = 021000021");
            app.Phone.Run("type Bank account = 12345678");
            app.Phone.Run("type E-mail for = guest@example.com");

            Assert.Contains("A confirmation was sent to guest@example.com", app.Phone.Run("tap Submit payment"));
            // The guest paid the full amount, so nothing is due on that account.
            Assert.Equal(0m, (await app.Api.Client().Accounts.GetACHPaymentAsync(new AccountNumber("2345678901"))).AmountDue);
        }
    }
}
