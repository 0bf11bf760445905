/*
 * Drives the app's account screens by scripted taps and checks the text each screen renders. Each
 * test starts its own signed-in session, some with SignedInPhone.Second, and opens one screen with
 * app.Open. It then taps further with app.Phone.Run, whose returned text is what the assertions
 * read. The figures checked here match those the accounts API tests read, such as the second
 * account's unsigned payment agreement.
 */
using Xunit;

namespace ZaldaNo.Tests.AccountScreens
{
    /// <summary>
    /// The account screens other than activity, each opened from the home dashboard (or the
    /// Profile menu) on the device stand-in against the API stand-in, doing its job.
    /// </summary>
    [Collection("Device")]
    public class AccountScreensTests
    {
        [Fact]
        public async Task UsageShowsEachMetersTotalsChartAndTable()
        {
            await using var app = await SignedInPhone.StartAsync();
            var screen = app.Open("View usage", "Bill cost");
            Assert.Contains("Electric usage: 1,267 kWh", screen);
            Assert.Contains("Gas usage: 41 CCF", screen);
            Assert.Contains("Electric usage (kWh)", screen);
            Assert.Contains("Usage (kWh)", screen);
            // Rows are checked as runs of consecutive trimmed lines: IndexOf finds the label and
            // the next cells must follow it directly, so a table row reads date, days 30.0, usage
            // 612 and cost $98.11 in that order. If a label is missing, IndexOf gives -1, Skip
            // treats that as zero and the comparison starts at the top of the screen, so the
            // assertion fails.
            var lines = screen.Split('\n').Select(l => l.Trim()).ToList();
            Assert.Equal(new[] { "May 2024", "612" }, lines.Skip(lines.IndexOf("May 2024")).Take(2));
            Assert.Equal(new[] { "05/29/2024", "30.0", "612", "$98.11" }, lines.Skip(lines.IndexOf("05/29/2024")).Take(4));

            // Tapping > moves to the gas meter, shown in CCF; with two meters the control is gone
            // once the last one is showing.
            screen = app.Phone.Run("tap >");
            Assert.Contains("G300400", screen);
            Assert.Contains("Usage (CCF)", screen);
            Assert.DoesNotContain("[>]", screen);
        }

        [Fact]
        public async Task DetailsShowServiceFactsAndMetersInSections()
        {
            await using var app = await SignedInPhone.StartAsync();
            var screen = app.Open("Account details", "Meter information");
            Assert.Contains("Account number: 1234567890", screen);
            Assert.Contains("Residential account", screen);
            // Meter numbers appear only after the Meter information heading is tapped.
            Assert.DoesNotContain("E100200", screen);

            screen = app.Phone.Run("tap Meter information");
            Assert.Contains("- Electric | : | Non-heating | Electric point of delivery: E100200 | Electric meter number: E100200", screen);
            Assert.Contains("- Gas | : | Heating |", screen);
            Assert.Contains("ERT opt-out: No", screen);

            screen = app.Phone.Run("tap Rates and supply");
            Assert.Contains("Electric supplier: ZaldaNo", screen);
        }

        [Fact]
        public async Task DetailsAfterASwitchShowTheSwitchedAccountsSupplierAndMeters()
        {
            // After switching to the second account, the screens must show its own data and not
            // the first account's meter E100200.
            await using var app = await SignedInPhone.StartAsync(SignedInPhone.Second);
            Assert.Contains("Non-residential account", app.Open("Account details", "Meter information"));
            Assert.Contains("Electric supplier: Hudson Valley Power Choice", app.Phone.Run("tap Rates and supply"));
            var screen = app.Phone.Run("tap Meter information");
            Assert.Contains("E500600", screen);
            Assert.DoesNotContain("E100200", screen);
        }

        [Fact]
        public async Task BudgetBillingShowsThePlanAndExplainsItsFigures()
        {
            await using var app = await SignedInPhone.StartAsync(SignedInPhone.Second);
            var screen = app.Open("Budget billing", "Adjustment month");
            Assert.Contains("January", screen);
            Assert.Contains("$110.00", screen);
            Assert.Contains("$640.00", screen);
            Assert.Contains("$550.00", screen);

            screen = app.Phone.Run("tap image");
            Assert.Contains("The charges billed for your actual use", screen);
            // Going back hides the explanation again, and the third image opens a different one.
            Assert.DoesNotContain("The charges billed", app.Phone.Run("back"));
            Assert.Contains("settled in the adjustment month", app.Phone.Run("tap image #3"));
        }

        [Fact]
        public async Task PaymentAgreementShowsItsDatesAndPayments()
        {
            await using var app = await SignedInPhone.StartAsync(SignedInPhone.Second);
            var screen = app.Open("Payment agreement", "Date offered");
            Assert.Contains("06/11/2024", screen);
            // The second account's agreement has no signed date, so that label is left out while
            // the payment dates and amount still show.
            Assert.DoesNotContain("Date signed", screen);
            Assert.Contains("07/01/2024", screen);
            Assert.Contains("08/01/2024", screen);
            Assert.Contains("$48.00", screen);
        }

        [Fact]
        public async Task ProgramsListTheEnrolledPrograms()
        {
            await using var app = await SignedInPhone.StartAsync();
            var screen = app.Open("Programs", "Programs you are enrolled in");
            Assert.Contains("Good Neighbor Fund contributor", screen);
        }

        [Fact]
        public async Task NotificationsShowTheAccountsNotificationPage()
        {
            await using var app = await SignedInPhone.StartAsync();
            app.Phone.Run("tap Profile");
            var screen = app.Open("Notification Settings", "web: http");
            // The shown web address must equal the account's own notification link, not merely any
            // http link.
            Assert.Contains("web: " + await app.NotificationLinkAsync(), screen);
        }
    }
}
