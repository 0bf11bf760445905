using Xunit;
using ZaldaNo.Mobile.ViewModels;

namespace ZaldaNo.Tests.AccountScreens
{
    /// <summary>
    /// The activity screen on the device stand-in: the account's transactions, a row's details,
    /// the filters and the search, and the bill and payment pages a row opens.
    /// </summary>
    [Collection("Device")]
    public class AccountActivityTests
    {
        /// <summary>
        /// Transaction dates the default account shows, newest first. Each date stands for one row,
        /// so a filter or search is checked by which dates are still on screen.
        /// </summary>
        static readonly string[] Dates = { "06/05/2024", "06/03/2024", "05/20/2024", "05/10/2024", "05/02/2024" };

        /// <summary>
        /// Signs in with the first account and taps the dashboard's activity button. It then waits
        /// until the oldest date, 05/02/2024, appears, so the list is on screen before a test reads
        /// it. If that never happens, the assertion fails and reports the screen text.
        /// </summary>
        static async Task<SignedInPhone> OpenActivityAsync()
        {
            var app = await SignedInPhone.StartAsync();
            app.Open("View all activity", "05/02/2024");
            return app;
        }

        [Fact]
        public async Task ActivityListsTransactionsAndATapShowsOneRowsDetails()
        {
            await using var app = await OpenActivityAsync();
            var screen = app.Phone.Screen();
            Assert.All(Dates, d => Assert.Contains(d, screen));
            // $184.37 appears only in the 06/03/2024 row's details, so it must be absent until
            // that row is tapped.
            Assert.DoesNotContain("$184.37", screen);

            screen = app.Phone.Run("tap 06/03/2024");
            Assert.Contains("Applied", screen);
            Assert.Contains("$184.37", screen);

            // Tapping a second row must replace the first row's details rather than add to them,
            // so $184.37 has to disappear.
            screen = app.Phone.Run("tap 05/20/2024");
            Assert.Contains("$120.00", screen);
            Assert.DoesNotContain("$184.37", screen);
        }

        [Theory]
        [InlineData("Bills", "06/03/2024,05/02/2024")]
        [InlineData("Payments", "06/05/2024,05/20/2024")]
        [InlineData("On-Bill Financing", "05/10/2024")]
        [InlineData("All", "06/05/2024,06/03/2024,05/20/2024,05/10/2024,05/02/2024")]
        public async Task FilterShowsOnlyItsKindOfTransaction(string filter, string shown)
        {
            await using var app = await OpenActivityAsync();
            // For "All", Bills is chosen first, so the toggle of All below is a switch back from
            // another filter.
            if (filter == "All")
            {
                app.Phone.Run("toggle Bills");
            }
            var screen = app.Phone.Run("toggle " + filter);
            foreach (var date in Dates)
            {
                // Each date must be on screen exactly when the expected list names it. For
                // example, with Payments, 06/05 and 05/20 show and 06/03, 05/10 and 05/02 do not.
                // The dates have a fixed width, so this substring check on the comma-joined list
                // cannot match the wrong date.
                Assert.Equal(shown.Contains(date), screen.Contains(date));
            }
        }

        /// <summary>
        /// The queries match different parts of a row: its text, a signed amount and a partial
        /// date. Each query should leave only its one row.
        /// </summary>
        [Theory]
        [InlineData("LOAN", "05/10/2024")]
        [InlineData("scheduled", "06/05/2024")]
        [InlineData("-120", "05/20/2024")]
        [InlineData("05/02/", "05/02/2024")]
        public async Task SearchKeepsTheRowsThatMatchIt(string query, string shown)
        {
            await using var app = await OpenActivityAsync();
            app.Phone.Run("type Search = " + query);
            foreach (var date in Dates.Where(d => d != shown))
            {
                // Search results are checked by waiting for each other date to leave the screen,
                // up to 5 s each, rather than by a single read. If the wait fails, the message
                // shows the screen at that moment.
                Assert.True(app.WaitForGone(date), app.Phone.Screen());
            }
            Assert.Contains(shown, app.Phone.Screen());
        }

        [Fact]
        public async Task SearchLooksOnlyWithinTheChosenFilter()
        {
            await using var app = await OpenActivityAsync();
            app.Phone.Run("toggle Bills");
            app.Phone.Run("type Search = loan");
            // 06/03/2024 is a bill row that the Bills filter keeps, so its disappearance shows the
            // search has been applied. Only after that does the missing loan row 05/10/2024 show
            // that the search stayed within the filter.
            Assert.True(app.WaitForGone("06/03/2024"), app.Phone.Screen());
            Assert.DoesNotContain("05/10/2024", app.Phone.Screen());
        }

        [Fact]
        public async Task BillRowOpensTheBillPdfWhichSaves()
        {
            await using var app = await OpenActivityAsync();
            app.Phone.Run("tap 06/03/2024");
            app.Phone.Run("tap image");
            Assert.True(app.Phone.WaitFor("Bill date 2024-06-03"), app.Phone.Screen());

            var screen = app.Phone.Run("tap Save");
            Assert.Contains("** ALERT Document Saved", screen);
            // Single requires exactly one file. This works because every session gets a fresh
            // temporary data folder, so the saved folder starts empty.
            var saved = Directory.GetFiles(app.SavedFolder).Single();
            Assert.Contains(saved, screen);
            // A saved bill must begin with the PDF header "%PDF".
            Assert.StartsWith("%PDF", File.ReadAllText(saved));
        }

        [Fact]
        public async Task PaymentRowOpensThePaymentPage()
        {
            await using var app = await OpenActivityAsync();
            app.Phone.Run("tap 06/05/2024");
            app.Phone.Run("tap image");
            // TopModel reads the Child property of the top page's binding context, so this checks
            // which screen model is shown, not the page type.
            Assert.IsType<AccountPaymentViewModel>(app.TopModel());
        }
    }
}
