/*
 * Tests the app's binding to the session recording SDK on Android: starting a session from builder
 * settings, the session callbacks and their detail maps, screen and event reporting, flushing
 * through a Java action callback, session links, and stopping through the app's SessionManager.
 * SessionLog and FlushResult are Java-side callback objects that turn SDK calls into queued
 * strings and a task result the tests can assert on. Each test ends with the SDK stopped or opted
 * back in.
 */
using System.Collections.Concurrent;
using Android.App;
using Android.Views;
using Com.Peldatec.Mobile;
using ZaldaNo.Mobile.Services.SessionService;
using Xunit;

namespace ZaldaNo.Tests.SessionRecording
{
    // The SDK is process-wide, so these tests run one after another (one class) and each ends stopped;
    // the app's logout in the device tests stops it too, so they share the device collection.
    [Collection("Device")]
    public class SessionRecordingTests
    {
        class SessionLog : Java.Lang.Object, ISessionCallback
        {
            /// <summary>
            /// Calls are queued in arrival order so the tests can compare the exact sequence, and a
            /// concurrent queue accepts enqueues from threads other than the test's.
            /// </summary>
            public readonly ConcurrentQueue<string> Calls = new ConcurrentQueue<string>();
            /// <summary>
            /// These keep the detail maps from the most recent start and exclusion callbacks so the
            /// tests can look up keys in them.
            /// </summary>
            public IDictionary<string, Java.Lang.Object> Started, ExcludedDetails;
            public void OnConfigurationUpdated(IDictionary<string, Java.Lang.Object> p0) => Calls.Enqueue("configurationUpdated");
            public void OnSessionExcluded(string p0, IDictionary<string, Java.Lang.Object> p1) { ExcludedDetails = p1; Calls.Enqueue("excluded:" + p0); }
            public void OnSessionFailed(Java.Lang.Throwable p0) => Calls.Enqueue("failed:" + p0.Message);
            public void OnSessionInitialized() => Calls.Enqueue("initialized");
            public void OnSessionStarted(IDictionary<string, Java.Lang.Object> p0) { Started = p0; Calls.Enqueue("started"); }
            public void OnSessionStopped() => Calls.Enqueue("stopped");
            public void OnSessionWarning(string p0) => Calls.Enqueue("warning:" + p0);
        }

        class FlushResult : Java.Lang.Object, Fennevel.IActionCallback
        {
            /// <summary>
            /// RunContinuationsAsynchronously stops an awaiting test from resuming inline on the
            /// thread that calls OnSuccess or OnFailure, and TrySetResult ignores any later
            /// callback.
            /// </summary>
            public readonly TaskCompletionSource<string> Done = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
            public void OnFailure(Java.Lang.Throwable p0) => Done.TrySetResult("failure:" + p0.Message);
            public void OnSuccess() => Done.TrySetResult("success");
        }

        /// <summary>
        /// Every test uses the same settings; the activity passed here is the context the SDK
        /// receives.
        /// </summary>
        static StartupSettings Settings(Activity activity) =>
            StartupSettings.StartupSettingsBuilder.ASettingsBuilder()
                .WithAppId("zaldano-app")
                .WithCuid("customer-7")
                .WithReportUrl("http://127.0.0.1/report")
                .WithActivityCtx(activity)
                .Build();

        [Fact]
        public async Task RecordsASessionAndTheAppEndsItOnLogout()
        {
            var activity = new Activity();
            var log = new SessionLog();
            // The callback is set before Start so that the initialized and started calls are
            // captured.
            Fennevel.SetSessionCallback(log);
            var settings = Settings(activity);
            Assert.Equal("customer-7", settings.Cuid);
            Assert.Same(activity, settings.ActivityContext);

            Fennevel.Start(settings);
            Assert.True(Fennevel.IsStarted);
            var sessionId = Fennevel.SessionId;
            Assert.False(string.IsNullOrEmpty(sessionId));
            // Both callbacks have already fired, in this order, by the time Start returns.
            Assert.Equal(new[] { "initialized", "started" }, log.Calls);
            Assert.Equal(sessionId, log.Started["sessionId"].ToString());
            Assert.Equal("zaldano-app", log.Started["appId"].ToString());

            Fennevel.StartScreen("Login");
            var password = new Android.Views.View(activity);
            // The view is marked sensitive, selected by its id, before events are reported on the
            // Login screen.
            Fennevel.SetViewAsSensitive(password, VisibilityFlags.Builder().ById().Build());
            Fennevel.ReportCustomEvent("login", "password");
            Fennevel.SetUserProperty("plan", "basic");
            var flush = new FlushResult();
            // The sync flush returns true and also completes the callback before it returns, as
            // the IsCompleted check shows.
            Assert.True(Fennevel.FlushEventsSync(flush));
            Assert.True(flush.Done.Task.IsCompleted);
            Assert.Equal("success", await flush.Done.Task);
            // The link is the report URL followed by the sessions path and the session id.
            Assert.Equal("http://127.0.0.1/report/sessions/" + sessionId, Fennevel.GenerateSessionLink());

            // The app's logout path stops the recording here; afterwards the SDK reports not
            // started, a null session id and a final stopped callback.
            SessionManager.Instance.EndTrackSession();
            Assert.False(Fennevel.IsStarted);
            Assert.Null(Fennevel.SessionId);
            Assert.Equal("stopped", log.Calls.Last());
        }

        [Fact]
        public async Task FlushCallbackGetsTheJavaFailureWhenNothingIsRecording()
        {
            var flush = new FlushResult();
            // With no session started, FlushEvents returns false but still reports the reason
            // through OnFailure; the timeout keeps a missing callback from hanging the test.
            Assert.False(Fennevel.FlushEvents(flush));
            var result = await flush.Done.Task.WaitAsync(TimeSpan.FromSeconds(5));
            Assert.Equal("failure:Fennevel is not started", result);
        }

        [Fact]
        public void SessionCallbackGetsTheReasonAndDetailsWhenTheUserOptedOut()
        {
            var activity = new Activity();
            var log = new SessionLog();
            Fennevel.SetSessionCallback(log);
            // The opt-out is recorded against the activity before Start, so Start excludes the
            // session instead of starting it.
            Fennevel.OptOut(activity);
            try
            {
                Fennevel.Start(Settings(activity));
                Assert.False(Fennevel.IsStarted);
                // Only the exclusion callback fires, with the optedOut reason and the customer id
                // from the settings in its details.
                Assert.Equal(new[] { "excluded:optedOut" }, log.Calls);
                Assert.Equal("customer-7", log.ExcludedDetails["cuid"].ToString());
            }
            finally
            {
                // Opting back in inside finally keeps the opt-out from carrying into later tests,
                // because the SDK's state lasts for the whole process.
                Fennevel.OptIn(activity);
            }
        }
    }
}
