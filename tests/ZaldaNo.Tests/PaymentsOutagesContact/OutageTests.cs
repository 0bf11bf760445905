using Xunit;
using ZaldaNo.Api.Models.Accounts.Outage;
using ZaldaNo.Common;
using ZaldaNo.Tests.ApiStandIn;

namespace ZaldaNo.Tests.PaymentsOutagesContact
{
    /// <summary>Outages, Outage Status / Report Outage: the status at the service address, the report and its confirmation.</summary>
    [Collection("Device")]
    public class OutageTests
    {
        /// <summary>
        /// The first row runs no commands, so the number on file is used. The second row switches
        /// to another number typed with dashes, and the API stores it as digits only.
        /// </summary>
        [Theory]
        [InlineData("5185550101")]
        [InlineData("5185550177", "toggle Call me at another", "type Callback number = 518-555-0177")]
        public async Task ReportIsConfirmedAndTheStatusShowsIt(string callbackNumber, params string[] commands)
        {
            await using var app = await AppSession.StartAsync();
            app.SignIn();
            var screen = app.Open("Outages", "Outage Status");
            // Flat removes each line's indentation, so the address can be matched right after the
            // heading line.
            Assert.Contains("There is no active outage at\n12 Elm St", AppSession.Flat(screen));
            Assert.DoesNotContain("Something went wrong", screen);
            foreach (var command in commands)
            {
                app.Phone.Run(command);
            }

            app.Phone.Run("tap Report an outage");
            Assert.True(app.Phone.WaitFor("== Outage Reported =="), app.Phone.Screen());
            var status = await app.Api.Client().Accounts.GetOutageAsync(new AccountNumber("1234567890"));
            Assert.Equal(callbackNumber, status.CallbackPhoneNumber);
            // The report's comments name the channel it came through.
            Assert.True(status.Outage.Comments.Contains("through MobileApp"), status.Outage.Comments);

            screen = app.Phone.Run("back");
            // After going back, the status page shows the new report as Reported, with restoration
            // still Pending.
            Assert.True(AppSession.Flat(screen).Contains("An outage has been reported at\n12 Elm St\nStatus: Reported\nEstimated restoration: Pending"), screen);
        }

        [Fact]
        public async Task AnotherCallbackNumberMustBeAPhoneNumber()
        {
            await using var app = await AppSession.StartAsync();
            app.SignIn();
            app.Open("Outages", "Outage Status");

            // Choosing another number disables the button until a valid number is typed. A partial
            // number keeps it disabled, and a full number enables it.
            Assert.Contains("[Report an outage] (disabled)", app.Phone.Run("toggle Call me at another"));
            Assert.Contains("[Report an outage] (disabled)", app.Phone.Run("type Callback number = 555-01"));
            Assert.Contains("[Report an outage]\n", app.Phone.Run("type Callback number = (845) 555-0111"));
            app.Phone.Run("type Callback number = 555-01");
            // After No is toggled, the partial number left in the field no longer keeps the button
            // disabled.
            Assert.Contains("[Report an outage]\n", app.Phone.Run("toggle No"));
        }

        [Fact]
        public async Task GuestFindsTheAccountReportsAndIsOfferedTextAlerts()
        {
            await using var app = await AppSession.StartAsync();
            app.EnterAsGuest();
            app.Open("Outages", "Outage Status");

            // The guest's account has a different service address and number on file than the
            // signed-in user's.
            var screen = AppSession.Flat(app.FindAccount(StandIn.Ana, "12508"));
            Assert.Contains("There is no active outage at\n40 Main St", screen);
            Assert.Contains("Is (518) 555-0101 the best number", screen);
            app.Phone.Run("toggle No");
            app.Phone.Run("tap Report an outage");
            Assert.True(app.Phone.WaitFor("Do you want outage updates by text message?"), app.Phone.Screen());
            app.Phone.Run("tap Set up text alerts");

            Assert.Equal("https://www.zaldano.example/alerts/text", Assert.Single(app.Phone.Opened).ToString());
            // A guest's report is stored with the status Unassigned.
            Assert.Equal(StatusEnum.Unassigned, (await app.Api.Client().Accounts.GetOutageAsync(new AccountNumber("2345678901"))).Outage.Status);
        }
    }
}
