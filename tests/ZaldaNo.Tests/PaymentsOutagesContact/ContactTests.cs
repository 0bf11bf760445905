using Xunit;

namespace ZaldaNo.Tests.PaymentsOutagesContact
{
    /// <summary>The Contact us tab: e-mail form, phone numbers with tap to call, mailing addresses.</summary>
    [Collection("Device")]
    public class ContactTests
    {
        [Fact]
        public async Task PhoneNumbersAreShownAndATapCallsTheNumber()
        {
            await using var app = await AppSession.StartAsync();
            app.EnterAsGuest();

            // Open taps the tab and then the named entry, and returns the entry's screen.
            var screen = app.Open("Contact Us", "Phone");
            Assert.Contains("Emergency numbers", screen);
            Assert.Contains("[(518) 555-0123]", screen);
            Assert.Contains("Mon-Fri 8:00-17:00", screen);

            app.Phone.Run("tap (800) 555-0199");
            // The dialer receives the number exactly as shown, parentheses and dash included. It
            // is called exactly once.
            Assert.Equal("(800) 555-0199", Assert.Single(app.Dialed));
        }

        [Theory]
        [InlineData("Email", "web: https://www.zaldano.example/contact/email")]
        [InlineData("Mail", "Albany, NY 12207")]
        public async Task ContactEntryShowsItsPage(string entry, string shown)
        {
            await using var app = await AppSession.StartAsync();
            app.EnterAsGuest();

            Assert.Contains(shown, app.Open("Contact Us", entry));
        }
    }
}
