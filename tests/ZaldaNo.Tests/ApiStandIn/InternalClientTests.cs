/*
 * Each test starts its own server, takes an internal web client from Www(), makes calls, then
 * checks the returned models or the server's printed console text. The `await using` stops the
 * server when the test ends. No state carries over between tests, because each server is separate.
 */
using ZaldaNo.Api.Models.Accounts.Activity;
using ZaldaNo.Api.Models.Internal;
using ZaldaNo.Common.Features;
using Xunit;
using static ZaldaNo.Tests.ApiStandIn.StandIn;

namespace ZaldaNo.Tests.ApiStandIn
{
    public class InternalClientTests
    {
        [Fact]
        public async Task EveryEmailAskedForIsPrinted()
        {
            await using var server = await StartAsync();
            var www = server.Www();
            // Each call uses a different recipient letter, a to h. This lets the loop below
            // rebuild every expected address from its letter.
            await www.CreateOTPEmailAsync(new CreateOTPEmailInput { ToEmail = "a@example.com", Passcode = "246810" });
            await www.CreateChangeEmailEmailAsync(new CreateChangeEmailEmailInput { UserId = "u-1001", Email = "b@example.com" });
            await www.CreateEmailChangedEmailAsync(new CreateEmailChangedEmailInput { OldEmail = "c@example.com", NewEmail = "b@example.com" });
            await www.CreatePasswordChangedEmailAsync(new CreatePasswordChangedEmailInput { Email = "d@example.com", Language = "en" });
            await www.CreatePaymentConfirmationEmailAsync(new CreatePaymentConfirmationEmailInput { Email = "e@example.com", Confirmation = "ACH1", Amount = 5m });
            await www.SendMoveInConfirmationEmailAsync(new CreateMoveInEmailInput { Email = "f@example.com", MoveInDocId = "MI1" });
            await www.SendMoveOutConfirmationEmailAsync(new CreateMoveOutEmailInput { Email = "g@example.com", MoveOutDocId = "MO1" });
            await www.SendTransferConfirmationEmailAsync(new CreateTransferEmailInput { Email = "h@example.com", MoveInDocId = "MI2" });
            foreach (var to in "abcdefgh") Assert.Contains($"[to {to}@example.com]", server.Printed);
            Assert.Contains("Passcode: 246810", server.Printed);
        }

        [Fact]
        public async Task StreetLightEmailGoesToTheDeskWhenThereIsAPoleOrPlace()
        {
            await using var server = await StartAsync();
            var www = server.Www();
            // A pole number with no place is enough for success. The third call sends neither a
            // pole nor a place and must report failure.
            Assert.True((await www.SendStreetLightOutageEmailAsync(new CreateStreetLightOutageEmailInput { PoleNumber = "P-9", Problem = "LightStaysOn" })).IsSuccess);
            Assert.Contains("[to streetlights@zaldano.example] Street light reported", server.Printed);
            Assert.False((await www.SendStreetLightOutageEmailAsync(new CreateStreetLightOutageEmailInput { Problem = "Other" })).IsSuccess);
        }

        [Fact]
        public async Task BpemMessagesAndFeatures()
        {
            await using var server = await StartAsync();
            var www = server.Www();
            // Only the first message's category is checked, so the rest of the list is not
            // constrained.
            Assert.Equal("MI01", (await www.GetBPEMMessagesAsync()).First().CaseCategory);
            var features = await www.GetFeaturesAsync();
            // StormMode must be in Available but not in Enabled, so a feature can be offered while
            // switched off.
            Assert.Contains(FeatureKeysEnum.StormMode, features.Available);
            Assert.DoesNotContain(FeatureKeysEnum.StormMode, features.Enabled);
        }

        [Fact]
        public async Task TransactionsAreTranslated()
        {
            await using var server = await StartAsync();
            var list = new List<Transaction> { new Transaction(DateTime.Today, 10m, 10m, TransactionTypeEnum.Fee, TransactionStatusEnum.Scheduled, "x", TransactionActionEnum.None, true) };
            var translated = (await server.Www().GetTranslatedAccountTransactionsAsync(list, "es")).Single();
            // Comparing tuples checks the translated type, the translated status and the unchanged
            // Amount in one assertion.
            Assert.Equal(("Cargo", "Programado", 10m), (translated.DisplayType, translated.DisplayStatus, translated.Amount));
        }

        [Fact]
        public async Task WebChatIsOpenAroundTheClock()
        {
            await using var server = await StartAsync();
            // The answer is checked with no time setup, so the result must hold whenever the test
            // runs.
            Assert.True(await server.Www().IsWebChatAvailable());
        }
    }
}
