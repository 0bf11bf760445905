using Xunit;

namespace ZaldaNo.Tests.PaymentsOutagesContact
{
    /// <summary>Payments, Payment Locations: the map with its pins and card, the list by city, the search.</summary>
    [Collection("Device")]
    public class PaymentLocationsTests
    {
        [Fact]
        public async Task PinOpensTheLocationsCardWhichCallsAndGivesDirections()
        {
            await using var app = await AppSession.StartAsync();
            app.EnterAsGuest();
            // Pins appear on screen as bracketed coordinates that can be tapped.
            Assert.Contains("[41.5048, -73.9696]", app.Open("Payments", "Payment Locations"));

            var screen = app.Phone.Run("tap 41.5048");
            Assert.Contains("Map around 41.5048, -73.9696 (1 mi)", screen);
            Assert.Contains("Beacon Market", screen);
            app.Phone.Run("tap Call");
            app.Phone.Run("tap Directions");

            Assert.Equal("8455550160", Assert.Single(app.Dialed));
            // Directions launch the map with the tapped pin's location, checked here by its
            // longitude.
            Assert.Equal(-73.9696, Assert.Single(app.MapsOpened).Longitude);
            Assert.DoesNotContain("Beacon Market", app.Phone.Run("tap Close"));
        }

        [Fact]
        public async Task ListShowsTheLocationsOfATappedCity()
        {
            await using var app = await AppSession.StartAsync();
            app.EnterAsGuest();
            app.Open("Payments", "Payment Locations");

            // The city list hides each city's locations until that city is tapped.
            var screen = app.Phone.Run("tap List");
            Assert.Contains("== Payment Locations by City ==", screen);
            Assert.DoesNotContain("Beacon Market", screen);
            screen = app.Phone.Run("tap Beacon");
            Assert.Contains("Beacon Market", screen);
            Assert.DoesNotContain("Albany Service Center", screen);
        }

        [Theory]
        [InlineData("albany", "Albany Service Center")]    // a city: all its locations
        [InlineData("main st", "Beacon Market")]           // an address
        [InlineData("555-0140", "Albany Service Center")]  // a phone number as shown
        [InlineData("beacon mar", "Beacon Market")]        // a name, no city matching it
        public async Task SearchFindsLocationsAndOpensTheChosenOne(string query, string found)
        {
            await using var app = await AppSession.StartAsync();
            app.EnterAsGuest();
            app.Open("Payments", "Payment Locations");

            var screen = app.Phone.Run("type Search = " + query);
            // Result rows are the lines starting with "- ". Each query must match exactly one.
            var rows = screen.Split('\n').Where(l => l.StartsWith("- ")).ToList();
            Assert.Contains(found, Assert.Single(rows));

            screen = app.Phone.Run("tap " + found);
            // The opened location shows no result rows, only its detail with a Directions button.
            Assert.DoesNotContain("- ", screen);
            Assert.Contains("[Directions]", screen);
        }
    }
}
