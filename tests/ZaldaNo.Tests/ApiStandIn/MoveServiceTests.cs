/*
 * Tests start, stop and transfer of service against a server started fresh per test. They check
 * schedule slots, stored requests and the errors for repeats or inactive accounts. Moves builds
 * the request bodies, so each test varies only the premise or account. State written by one call,
 * such as a stored start or a stopped account, is seen by later calls on the same server. The
 * duplicate and after-transfer checks rely on that.
 */
using ZaldaNo.Api.Models.Customers;
using ZaldaNo.Api.Models.MoveService;
using ZaldaNo.Common;
using Xunit;
using static ZaldaNo.Tests.ApiStandIn.StandIn;

namespace ZaldaNo.Tests.ApiStandIn
{
    static class Moves
    {
        /// <summary>
        /// Fixed appointment values keep results predictable. The start and end times join into the
        /// "08:00-12:00" slot asserted later.
        /// </summary>
        public static CreateStartServiceInput Start(string premiseId) => new CreateStartServiceInput
        {
            PremiseId = premiseId, IsRenting = true, RentDuration = RentDurationEnum.LessThanYear,
            AppointmentStartDate = "2030-01-07", AppointmentStartTime = "08:00", AppointmentEndTime = "12:00",
            CustomerInput = new CustomerInput { IsNewCustomer = true, FirstName = "Cara", LastName = "Diaz" },
        };

        /// <summary>
        /// The move-out date is one day before the start's appointment date. A transfer pairing
        /// these two inputs therefore moves out before moving in.
        /// </summary>
        public static CreateStopServiceInput Stop(string account) => new CreateStopServiceInput { AccountNumber = account, MoveOutDate = "2030-01-06" };
    }

    public class StartServiceTests
    {
        [Fact]
        public async Task SlotsOfADisconnectedPremiseNeedAnAppointment()
        {
            await using var server = await StartAsync();
            // The premise is looked up by meter first, because the slots request takes the whole
            // ServiceAddress rather than an id.
            var premise = await server.Client().PremisesClient.GetPremiseByMeterNumber("E900100");
            var slots = await server.Client().StartServiceClient.GetScheduleSlotsAsync(new StartDateAppointmentInput { ServiceAddress = premise, MoveInStartDateDelay = 2 });
            Assert.True(slots.IsAppointmentRequired);
            Assert.Equal("IN-21", slots.SelectedMeters.Single().InstallationId);
            Assert.All(slots.Schedules, d => Assert.Equal(2, d.AvailableTimeSlots.Count()));
            // No offered schedule day may also appear among the unavailable dates.
            Assert.DoesNotContain(slots.Schedules, d => slots.DatesNotAvailable.Contains(d.Date));
        }

        [Fact]
        public async Task StartIsStoredOncePerPremise()
        {
            await using var server = await StartAsync();
            var start = server.Client().StartServiceClient;
            var result = await start.StartServiceAsync(Moves.Start("4000000002"));
            Assert.True(result.IsSuccess);
            Assert.Equal((150m, "08:00-12:00", "Kingston"), (result.SecurityDepositAmount, result.SelectedTimeSlot, result.ServiceAddress.City));
            // The returned strings are wrapped in CustomerNumber and AccountNumber, and their
            // lengths (9 and 10) are checked. This confirms the generated numbers have the
            // expected shape.
            Assert.Equal(9, new CustomerNumber(result.CustomerNumber).Number.Length);
            Assert.Equal(10, new AccountNumber(result.AccountNumber).Number.Length);
            // Starting the same premise again on the same server is refused with
            // RequestAlreadyExists. That shows the first start was stored.
            var again = await start.StartServiceAsync(Moves.Start("4000000002"));
            Assert.Equal((false, MoveServiceErrorEnum.RequestAlreadyExists), (again.IsSuccess, again.MoveFailureError));
        }
    }

    public class StopServiceTests
    {
        [Fact]
        public async Task SlotsFollowTheMetersAccess()
        {
            await using var server = await StartAsync();
            var slots = await server.Client().StopService.GetScheduleSlotsAsync(new StopDateAppointmentInput { AccountNumber = new AccountNumber("2345678901"), MoveOutStopDateDelay = 1 });
            Assert.True(slots.IsAppointmentRequired);
            Assert.Equal("Beacon", slots.ServiceAddress.City);
        }

        [Fact]
        public async Task StoppedAccountCanNotBeStoppedAgain()
        {
            await using var server = await StartAsync();
            var stop = server.Client().StopService;
            // CanStopService is true before the stop and false after it. This proves the stop
            // changed stored state, not just the reply.
            Assert.True(await stop.CanStopService(new AccountNumber("1234567890")));
            var result = await stop.StopServiceAsync(Moves.Stop("1234567890"));
            Assert.True(result.IsSuccess);
            Assert.Equal("100000001", result.CustomerNumber);
            Assert.False(await stop.CanStopService(new AccountNumber("1234567890")));
            Assert.Equal(MoveServiceErrorEnum.RequestAlreadyExists, (await stop.StopServiceAsync(Moves.Stop("1234567890"))).MoveFailureError);
        }

        [Fact]
        public async Task InactiveAccountCanNotBeStopped()
        {
            await using var server = await StartAsync();
            // An inactive account fails both the pre-check and the stop itself. The error is
            // InvalidAccountNumber, not RequestAlreadyExists.
            Assert.False(await server.Client().StopService.CanStopService(new AccountNumber("3456789012")));
            Assert.Equal(MoveServiceErrorEnum.InvalidAccountNumber, (await server.Client().StopService.StopServiceAsync(Moves.Stop("3456789012"))).MoveFailureError);
        }
    }

    public class TransferServiceTests
    {
        [Fact]
        public async Task TransferStopsTheOldAccountAndStartsTheNewPremise()
        {
            await using var server = await StartAsync();
            var client = server.Client();
            var result = await client.TransferServiceClient.TransferServiceAsync(new CreateTransferServiceInput
            {
                StopServiceInput = Moves.Stop("2345678901"), StartServiceInput = Moves.Start("4000000002"), CustomerAdditionalInfo = new CustomerAdditionalInfo(),
            });
            Assert.True(result.IsSuccess);
            Assert.Equal(("2345678901", "40 Main St, Beacon, NY 12508"), (result.MoveOutAccountNumber, result.MoveOutAddress));
            Assert.NotNull(result.MoveOutDocId);
            // After the transfer, the old account can no longer be stopped, which confirms the
            // stop half was applied.
            Assert.False(await client.StopService.CanStopService(new AccountNumber("2345678901")));
        }
    }
}
