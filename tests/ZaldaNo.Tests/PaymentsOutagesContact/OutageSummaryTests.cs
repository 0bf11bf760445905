/*
 * Checks the guest's outage summary, which lists counties first and shows a county's towns only
 * after it is tapped. It also checks that an outage created through the API client shows up as
 * pending in its town. A theory covers the map and streetlight entries, each of which opens its
 * own page.
 */
using Xunit;
using ZaldaNo.Api.Models.Accounts.Outage;
using ZaldaNo.Common;

namespace ZaldaNo.Tests.PaymentsOutagesContact
{
    /// <summary>Outages: the summary by county with its towns, the storm-center map, the street light page.</summary>
    [Collection("Device")]
    public class OutageSummaryTests
    {
        [Fact]
        public async Task SummaryShowsCountiesAndATappedCountysTownsWithTheirRestorationTime()
        {
            await using var app = await AppSession.StartAsync();
            app.EnterAsGuest();

            var screen = app.Open("Outages", "Outage Summary");
            Assert.Contains("Total customers out: 35", screen);
            Assert.Contains("Last updated:", screen);
            // Towns are hidden until their county is tapped.
            Assert.DoesNotContain("Catskill", screen);

            screen = app.Phone.Run("tap Albany");
            Assert.Contains("Town", screen);
            Assert.Contains("Jun 20, 6:00 PM", screen);
            Assert.Contains("Catskill", screen);
        }

        [Fact]
        public async Task ReportedOutageCountsInItsTownAsPending()
        {
            await using var app = await AppSession.StartAsync();
            // The report is created through the API before the guest enters, so the summary loads
            // with it already counted.
            await app.Api.Client().Accounts.CreateOutageAsync(new AccountNumber("2345678901"), new CreateOutageInput(null, false, null, ApiChannel.MobileApp));
            app.EnterAsGuest();

            app.Open("Outages", "Outage Summary");
            var screen = app.Phone.Run("tap Dutchess");
            // Each town's row is its name, then its count, then its restoration time, each on its
            // own line. Trimming strips the indentation so IndexOf can match the name.
            var lines = screen.Split('\n').Select(l => l.Trim()).ToList();
            var beacon = lines.IndexOf("Beacon");
            Assert.Equal(new[] { "1", "Pending" }, lines.Skip(beacon + 1).Take(2));
            Assert.Equal("0", lines[lines.IndexOf("Poughkeepsie") + 1]);
            // A town with no reports shows a count of 0 and no pending restoration.
            Assert.NotEqual("Pending", lines[lines.IndexOf("Poughkeepsie") + 2]);
        }

        [Theory]
        [InlineData("Outage Map", "web: https://www.zaldano.example/storm")]
        [InlineData("Report a Streetlight Out", "To report a streetlight that is out")]
        public async Task OutagesEntryShowsItsPage(string entry, string shown)
        {
            await using var app = await AppSession.StartAsync();
            app.EnterAsGuest();

            Assert.Contains(shown, app.Open("Outages", entry));
        }
    }
}
