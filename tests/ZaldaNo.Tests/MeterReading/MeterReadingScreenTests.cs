/*
 * Each test drives the phone UI with text commands against its own API server, then checks what
 * the server stored under the account's SubmittedReadings. The constructor writes a small photo
 * into a per-instance temp folder and points the media plugin at it, so gallery and camera picks
 * return the same file. A phone is started with that folder and signed in, optionally switching
 * account. Command strings are pipe-separated steps, and the stored submission is read back from
 * the server's Data. Dispose resets the photo path and deletes the folder.
 */
using Newtonsoft.Json.Linq;
using Xunit;
using ZaldaNo.Api.Models.Accounts.MeterReading;
using ZaldaNo.Common;
using ZaldaNo.Device;
using ZaldaNo.Tests.ApiStandIn;
using ZaldaNo.Tests.Mobile;

namespace ZaldaNo.Tests.MeterReading
{
    /// <summary>
    /// The meter-reading screen on the device stand-in against the API stand-in: readings or
    /// photos per meter kind, the several-meters prompt, the terms page and what the server stored.
    /// </summary>
    [Collection("Device")]
    public class MeterReadingScreenTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, and the GUID gives each one its own folder.
        /// </summary>
        readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "zaldano-meter-" + Guid.NewGuid().ToString("N"));

        public MeterReadingScreenTests()
        {
            Directory.CreateDirectory(_dataFolder);
            // The photo the gallery or the camera hands over.
            var photo = Path.Combine(_dataFolder, "dial.jpg");
            // The file is seven bytes long, which is why every stored picture is expected to have
            // Length 7.
            File.WriteAllBytes(photo, new byte[] { 0xFF, 0xD8, 1, 2, 3, 0xFF, 0xD9 });
            // This is a static setting shared across the process. The Device collection keeps
            // these tests from running at the same time, and Dispose clears it.
            Plugin.Media.CrossMedia.PhotoFilePath = photo;
        }

        public void Dispose()
        {
            Plugin.Media.CrossMedia.PhotoFilePath = null;
            Directory.Delete(_dataFolder, true);
        }

        /// <summary>Ana signed in, on the home of the account given (her first unless told).</summary>
        Phone SignedIn(StandIn api, string account = null)
        {
            var phone = new Phone(new PhoneOptions { ApiUrl = api.Url, DataFolder = _dataFolder });
            phone.Start();
            phone.SignIn(StandIn.Ana, StandIn.AnaPassword, "[Submit a meter reading]");
            if (account != null)
            {
                // The header shows the account in its display form with check digit, so that text
                // is what gets tapped and looked for.
                var shown = new AccountNumber(account).DisplayWithCheckDigit;
                // Tapping the first account's header number opens the switch prompt. Tapping the
                // shown number then picks the requested account.
                Run(phone, "tap 1234-5678-90-3 | tap " + shown);
                // The home button alone is not enough, because the previous account's home has it
                // too. The screen must also show the new number.
                Assert.True(phone.WaitFor("[Submit a meter reading]") && phone.Screen().Contains(shown), phone.Screen());
            }
            return phone;
        }

        static string Run(Phone phone, string commands)
        {
            string screen = null;
            // Each piece between pipes runs as one trimmed command, in order. Only the screen
            // after the last one is returned.
            foreach (var command in commands.Split('|'))
            {
                screen = phone.Run(command.Trim());
            }
            return screen;
        }

        /// <summary>
        /// Single on Accounts requires exactly one match. If SubmittedReadings is missing, the
        /// null-conditional yields null and the cast returns null. Otherwise there must be exactly
        /// one submission.
        /// </summary>
        static JObject Submitted(StandIn api, string account) =>
            (JObject)api.Data["Accounts"].Single(a => (string)a["Number"] == account)["SubmittedReadings"]?.Single();

        [Fact]
        public async Task ReadingsOfBothMetersGoThroughTheTermsToTheServer()
        {
            await using var api = await StandIn.StartAsync();
            using var phone = SignedIn(api);

            phone.Run("tap Submit a meter reading");
            Assert.True(phone.WaitFor("[Add Photo]"), phone.Screen());
            Run(phone, "toggle Enter meter reading | type Meter reading = 12345");
            // With one reading typed, Submit asks whether there are several meters. Answering Yes
            // lets the gas meter be picked and read.
            Assert.Contains("** ALERT Several Meters", phone.Run("tap Submit"));
            Run(phone, "tap Yes | pick Meter = G300400 | type Gas reading = 678");

            var terms = phone.Run("tap Submit");
            Assert.Contains("== Terms and Conditions ==", terms);
            // Only one of the two boxes is ticked, so I Agree stays disabled until the second is
            // toggled.
            Assert.Contains("[I Agree] (disabled)", Run(phone, "toggle I confirm"));
            Run(phone, "toggle I agree that | tap I Agree");
            Assert.True(phone.WaitFor("Your meter reading was received."), phone.Screen());

            var readings = Submitted(api, "1234567890")["Readings"];
            // Each reading is written as meter:value with no decimals and compared in order, for
            // example "E100200:12345".
            Assert.Equal(new[] { "E100200:12345", "G300400:678" }, readings.Select(r => $"{r["MeterNumber"]}:{(decimal)r["Reading"]:0}"));
            Assert.All(readings, r => Assert.Equal((int)ReadingTypeEnum.Standard, (int)r["ReadingType"]));

            phone.Run("tap Close");
            Assert.True(phone.WaitFor("[Submit a meter reading]"), phone.Screen());
        }

        [Fact]
        public async Task TimeOfUsePhotosAndDemandReadingsGoInOneSubmission()
        {
            await using var api = await StandIn.StartAsync();
            using var phone = SignedIn(api, "2345678901");

            Run(phone, "tap Profile | tap Submit a Meter Reading");
            Assert.True(phone.WaitFor("[Add Photo of Dial 4]"), phone.Screen());
            Run(phone, "tap Dial 4 | tap Photo Gallery | tap Dial 5 | tap Camera | tap Dial 6 | tap Photo Gallery");
            Run(phone, "tap Submit | tap Yes | pick Meter = E500700 | toggle Enter meter reading");
            // Going Back from the kW step and Next again must not lose the typed values. The
            // stored demand reading still expects 100 and 5.
            Run(phone, "type kWh reading = 100 | tap Next | type kW reading = 5 | tap Next | tap Back | tap Next");
            var final = Run(phone, "type Cumulative reading = 7 | tap Next");
            Assert.Contains("Check your readings and submit them.", final);
            // On the summary a second set of values is typed. The stored demand reading keeps both
            // sets: 100, 5, 7 as the first and 101, 6, 8 as the second.
            Run(phone, "type kWh reading = 101 | type kW reading = 6 | type Cumulative reading = 8 | tap Submit");
            Run(phone, "toggle I confirm | toggle I agree that | tap I Agree");
            Assert.True(phone.WaitFor("Your meter reading was received."), phone.Screen());

            var stored = Submitted(api, "2345678901");
            var demand = stored["Readings"].Single(r => (int)r["ReadingType"] == (int)ReadingTypeEnum.Demand);
            Assert.Equal("E500700 100 5 7 101 6 8", $"{demand["MeterNumber"]} {demand["KWH1"]:0} {demand["KW1"]:0} {demand["CUM1"]:0} {demand["KWH2"]:0} {demand["KW2"]:0} {demand["CUM2"]:0}");
            var photos = stored["Readings"].Single(r => (int)r["ReadingType"] == (int)ReadingTypeEnum.PictureUpload);
            Assert.Equal("E500600", (string)photos["MeterNumber"]);
            // Three dials were photographed, so there are three names, and each stored picture is
            // the seven-byte file.
            Assert.Equal(3, photos["Names"].Count());
            Assert.Equal(new long[] { 7, 7, 7 }, stored["Pictures"].Select(p => (long)p["Length"]));
        }

        /// <summary>What the screen holds the user at, and the demand meter's last step in photo mode.</summary>
        [Theory]
        [InlineData(null, "toggle Enter meter reading | tap Submit", "Please enter a valid reading.")]
        [InlineData(null, "tap Submit", "** ALERT Photo Error: Please add a photo of your meter.")]
        [InlineData("2345678901", "pick Meter = E500700 | toggle Enter meter reading | tap Next", "Please enter the kWh reading.")]
        [InlineData("2345678901", "pick Meter = E500700 | tap Add Photo of kWh | tap Photo Gallery | tap Next | tap Add Photo of kW | tap Photo Gallery | tap Next"
            + " | tap Add Photo of Cumulative | tap Photo Gallery | tap Next", "Check your readings and submit them.|[Add Photo of kWh Reading]")]
        public async Task ScreenChecksWhatItNeedsBeforeMovingOn(string account, string commands, string shown)
        {
            await using var api = await StandIn.StartAsync();
            using var phone = SignedIn(api, account);
            phone.Run("tap Submit a meter reading");
            Assert.True(phone.WaitFor("[Submit]"), phone.Screen());

            var screen = Run(phone, commands);
            // The expected text may hold several parts separated by pipes. Every part must be on
            // the final screen, and the terms page must not have appeared.
            Assert.All(shown.Split('|'), text => Assert.Contains(text, screen));
            Assert.DoesNotContain("Terms and Conditions", screen);
        }

        [Fact]
        public async Task GuestFindsTheAccountAndIsAnsweredByMail()
        {
            await using var api = await StandIn.StartAsync();
            using var phone = new Phone(new PhoneOptions { ApiUrl = api.Url, DataFolder = _dataFolder });
            phone.Start();
            Assert.True(phone.WaitFor("Continue as guest"), phone.Screen());
            Run(phone, "tap Continue as guest | tap Enter a meter reading");
            Assert.True(phone.WaitFor("Find your account"), phone.Screen());
            // The guest finds the account by e-mail and ZIP code without signing in.
            Run(phone, $"toggle By e-mail | type E-mail = {StandIn.Ana} | type ZIP code = 12207 | tap Find by e-mail");
            Assert.True(phone.WaitFor("[Add Photo]"), phone.Screen());

            // An invalid e-mail is typed first to trigger the check. A valid one is entered on the
            // next line.
            Run(phone, "toggle Enter meter reading | type Meter reading = 4321 | type Email = guest | tap Submit");
            Assert.Contains("Please enter a valid email address.", phone.Screen());
            // No answers the several-meters prompt, so only the one reading goes in.
            Run(phone, "type Email = guest@example.com | tap Submit | tap No | toggle I confirm | toggle I agree that | tap I Agree");
            Assert.True(phone.WaitFor("Your meter reading was received."), phone.Screen());

            Assert.Equal("guest@example.com", (string)Submitted(api, "1234567890")["EmailAddress"]);
            // The guest's receipt is checked in the server's printed output, where sent mail
            // appears.
            Assert.Contains("We received your meter reading", api.Printed);
        }
    }
}
