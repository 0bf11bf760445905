/*
 * Tests cover the read and report calls for outages, mobile content, premises, payments and chat
 * or callback availability. Each test runs against its own freshly started server. Tests that
 * write, such as an outage or street-light report, read the result back on the same server, so
 * they depend on it keeping that state while running. Expected failures go through FailsAsync,
 * which requires a BadResponseException with one specific reason code.
 */
using ZaldaNo.Api.Models;
using ZaldaNo.Api.Models.Accounts.Outage;
using ZaldaNo.Api.Models.Outages;
using ZaldaNo.Common;
using ZaldaNo.Common.Features;
using Xunit;
using static ZaldaNo.Tests.ApiStandIn.StandIn;

namespace ZaldaNo.Tests.ApiStandIn
{
    public class OutagesTests
    {
        [Fact]
        public async Task SummaryByCountyAddsUpTheAreas()
        {
            await using var server = await StartAsync();
            // The Albany count and the total customers served are values the server has from its
            // start.
            var summary = await server.Client().Outages.GetOutageSummaryAsync(OutageRequestEnum.County);
            Assert.Equal(35, summary.ReportAreas.Single(a => a.AreaName == "Albany").CustomersAffected);
            Assert.Equal(2100, summary.CustomersServed);
        }

        [Fact]
        public async Task OutageReportedByTokenIsItsStatusAndCountsInTheDistrict()
        {
            await using var server = await StartAsync();
            var outages = server.Client().Outages;
            // The report carries no account data and is identified only by the token string. The
            // same token then fetches the outage.
            await outages.ReportOutageUnAuthAsync(new CreateOutageInput(null, false, null), "a-9e07d3");
            Assert.Equal(StatusEnum.Unassigned, (await outages.GetOutageAsync("a-9e07d3")).Outage.Status);
            var district = await outages.GetOutageSummaryAsync(OutageRequestEnum.District);
            // The one report just made counts as one affected customer in its district. District
            // counts therefore include reports made after the server started.
            Assert.Equal(1, district.ReportAreas.Single(a => a.AreaName == "Fishkill").CustomersAffected);
            // An unknown token fails with GetOutageInvalidAccount rather than returning an empty
            // outage.
            await FailsAsync(() => outages.GetOutageAsync("nope"), ReasonCodeEnum.GetOutageInvalidAccount);
        }

        [Fact]
        public async Task StreetLightIsStoredOncePerPole()
        {
            await using var server = await StartAsync();
            var outages = server.Client().Outages;
            var report = new CreateStreetLightOutageInput { PoleNumber = "P-1177", Problem = StreetLightProblemEnum.LightStaysOn, StreetLightCity = "Albany" };
            Assert.True(await outages.ReportStreetLightOutage(report));
            // Sending the identical report again returns false, so each pole is stored once.
            Assert.False(await outages.ReportStreetLightOutage(report));
        }
    }

    public class ContentTests
    {
        [Fact]
        public async Task MobileContentInSpanish()
        {
            await using var server = await StartAsync();
            var content = await server.Client().Content.GetMobileContentAsync("es");
            // The "es" argument selects the Spanish text for both screen labels and reason
            // messages. Reason messages are keyed by the reason code cast to uint.
            Assert.Equal("Iniciar sesión", content.MobileLanguageContent.LoginViewSignInText);
            Assert.Equal("1.0", content.MinimumVersion);
            Assert.Contains(FeatureKeysEnum.Registration, content.EnabledFeatures);
            // The toll-free number is compared through its Compressed form, which here is ten
            // digits with no separators.
            Assert.Equal("8005550123", content.Contact.ContactCenterTollFreeNumber.Compressed);
            Assert.Equal(2, content.PaymentLocations.Count);
            Assert.Equal("El código no es correcto.", content.Messages.ReasonMessages[(uint)ReasonCodeEnum.OTPCreateAccountAuthorizationInvalidCode]);
        }
    }

    public class PremisesTests
    {
        [Fact]
        public async Task InstallationsOfAPremise()
        {
            await using var server = await StartAsync();
            var result = await server.Client().PremisesClient.GetInstallationsAsync("4000000001");
            // Assert.Equal on sequences compares element by element, so the meters must come back
            // in this order.
            Assert.Equal(new[] { "E100200", "G300400" }, result.Installations.Select(i => i.MeterNumber));
        }

        [Fact]
        public async Task AddressSearchFindsThePremise()
        {
            await using var server = await StartAsync();
            var result = await server.Client().PremisesClient.SearchServiceAddressAsync("88 Hudson", "12401");
            // A partial street and a ZIP code must match exactly one address. Single fails on none
            // and on several.
            Assert.Equal("4000000002", result.ServiceAddresses.Single().PremiseId);
        }

        [Fact]
        public async Task PremiseByMeterCarriesItsAccount()
        {
            await using var server = await StartAsync();
            var premise = await server.Client().PremisesClient.GetPremiseByMeterNumber("G300400");
            // Looking up by the premise's second meter still returns that premise and its contract
            // account.
            Assert.Equal(("4000000001", "1234567890"), (premise.PremiseId, premise.ContractAccountID.Number));
        }
    }

    public class PaymentTests
    {
        [Fact]
        public async Task AchByAccountTokenGivesTheAmountDue()
        {
            await using var server = await StartAsync();
            var payment = server.Client().Payment;
            // ACH data is fetched by an account token, not an account number. The second token
            // belongs to an inactive account and fails with GetACHPaymentAccountNotActive.
            var ach = await payment.GetACHPaymentAsync("a-51c2e8");
            Assert.Equal((184.37m, new DateTime(2024, 6, 24)), (ach.AmountDue, ach.DueDate.Value));
            await FailsAsync(() => payment.GetACHPaymentAsync("a-c41b77"), ReasonCodeEnum.GetACHPaymentAccountNotActive);
        }
    }

    public class VisitorGroupTests
    {
        [Fact]
        public async Task ChatIsOpenAroundTheClockAndCallbackAnswersAlikeOnBothServers()
        {
            await using var server = await StartAsync();
            var client = server.Client();
            Assert.True(await client.VisitorGroup.GetLiveChatAvailabilityAsync());
            // The internal web client and the public client must agree on callback availability,
            // whatever its value.
            Assert.Equal(await server.Www().IsCallbackAvailable(), await client.VisitorGroup.GetCallBackAvailabilityAsync());
        }
    }
}
