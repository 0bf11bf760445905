/*
 * Tests sign in on a phone through HomeDevice and drive the signed-in home: transaction rows, the
 * home buttons, switching accounts, finding an account for a user without one, and
 * pull-to-refresh. Most checks read the view model of the screen on top, through Shown, rather
 * than screen text. The Device collection keeps these tests from running alongside the other
 * device tests.
 */
using ZaldaNo.Api.Models.Accounts.Payments;
using ZaldaNo.Common;
using ZaldaNo.Mobile.ViewModels;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Tests.ApiStandIn;
using Xunit;

namespace ZaldaNo.Tests.MobileHome
{
    /// <summary>The signed-in home and the account header's prompts, from the app's start.</summary>
    [Collection("Device")]
    public class HomeTests : HomeDevice
    {
        [Fact]
        public async Task HomeButtonsOpenTheirScreensAndARowShowsItsDetails()
        {
            await using var api = await StandIn.StartAsync();
            var phone = SignIn(api);

            // Tapping a transaction row by its date opens that row's details.
            var row = phone.Run("tap 06/03/2024");
            Assert.Contains("Type Bill", row);
            Assert.Contains("Status Applied", row);

            phone.Run("tap View last bill");
            var bill = Assert.IsType<AccountBillViewModel>(Shown(phone));
            Assert.Equal(new DateTime(2024, 6, 3), bill.BillDate);
            Assert.Equal("1234567890", bill.AccountNumber.Number);
            foreach (var (button, screen) in new[]
            {
                ("View usage", typeof(AccountUsageViewModel)),
                ("Account details", typeof(AccountDetailsViewModel)),
                ("Programs", typeof(ProgramEnrollmentAndEligibilityViewModel)),
                ("View all activity", typeof(AccountActivityViewModel)),
            })
            {
                // Each pass first goes back to the account home, so every button is tapped from
                // the same screen. The first back leaves the bill screen.
                phone.Run("back");
                Assert.IsType<AccountViewModel>(Shown(phone));
                phone.Run("tap " + button);
                Assert.IsType(screen, Shown(phone));
            }
        }

        [Fact]
        public async Task SwitchAccountShowsTheChosenAccountAndCancelKeepsTheShownOne()
        {
            await using var api = await StandIn.StartAsync();
            var phone = SignIn(api);

            // Tapping the account number in the header opens the switch prompt, which lists each
            // account with its address.
            var prompt = phone.Run("tap 1234-5678-90-3");
            Assert.Contains("== Switch account ==", prompt);
            Assert.Contains("40 Main St Apt 2", prompt);
            // Choosing the second account's address shows its balance and its budget billing.
            var home = phone.Run("tap 40 Main St");
            Assert.Contains("$310.50", home);
            Assert.Contains("Budget billing", home);

            phone.Run("tap 2345-6789-01-7");
            // The header now shows the second account. Tapping the image on its prompt closes it
            // with no change, so that account stays shown.
            Assert.Contains("$310.50", phone.Run("tap image"));
            Assert.IsType<AccountViewModel>(Shown(phone));
        }

        [Fact]
        public async Task FindAccountByEmailAndZipGivesTheFoundAccount()
        {
            await using var api = await StandIn.StartAsync();
            // This user's home shows the search form, so sign-in waits for "Search by:" instead of
            // a balance.
            var phone = SignIn(api, StandIn.Ben, StandIn.BenPassword, home: "Search by:");
            phone.Run("back");
            var accountInfo = ((AccountViewModel)Shown(phone)).AccountInfo;
            // The find command runs on the main thread straight from the view model, not through a
            // tap.
            phone.OnMain(() => accountInfo.FindAccountCommand.Execute(null));
            Assert.True(phone.WaitFor("Find your account"), phone.Screen());

            phone.Run("toggle By e-mail");
            phone.Run($"type E-mail = {StandIn.Ana}");
            phone.Run("type ZIP code = 12601");
            // A ZIP code that does not match the e-mail gives a not-found alert. It must be
            // dismissed with OK before retrying.
            Assert.Contains("No account found", phone.Run("tap Find by e-mail"));
            phone.Run("tap OK");
            phone.Run("type ZIP code = 12207");
            phone.Run("tap Find by e-mail");

            // The found account is set on the AccountInfo captured before the search, and it is
            // read on the main thread.
            Assert.Equal("1234567890", phone.OnMain(() => accountInfo.AccountNumber?.Number));
            Assert.IsType<AccountViewModel>(Shown(phone));
        }

        [Fact]
        public async Task PullToRefreshShowsTheAccountAsTheServerNowHasIt()
        {
            await using var api = await StandIn.StartAsync();
            var phone = SignIn(api);
            var client = await api.SignInAsync();
            var account = new AccountNumber("1234567890");
            var ach = await client.Accounts.GetACHPaymentAsync(account);
            // The payment is made through a separate API client, so the phone only learns of it on
            // refresh. The Timestamp from the GET is passed back with the payment.
            await client.Accounts.CreateACHPaymentAsync(account, new CreateACHPaymentInput(null, DateTime.Today, "021000021", "123456789", 100m, 0m, null, ach.Timestamp));

            var screen = phone.Run("refresh");

            // The signed-in balance of 184.37 less the 100 paid gives 84.37. The payment appears
            // as a -$100.00 row.
            Assert.Contains("$84.37", screen);
            Assert.Contains("-$100.00", screen);
        }
    }
}
