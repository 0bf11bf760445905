// The host's part of session recording, on the stand-in Android runtime: settings through the
// builder, start, a screen, a sensitive view, an event and a user property, a flush with its
// callback, the session id and link, stop.
using Android.App;
using Android.Views;
using Com.Peldatec.Mobile;

var activity = new Activity();
// The callback is set before Start, so the initialized and started notifications reach SessionLog.
Fennevel.SetSessionCallback(new SessionLog());

var settings = StartupSettings.StartupSettingsBuilder.ASettingsBuilder()
    .WithAppId("zaldano-app")
    .WithCuid("customer-7")
    .WithReportUrl("http://127.0.0.1/report")
    .WithActivityCtx(activity)
    .Build();
// Start takes the built settings, including the activity context given to the builder.
Fennevel.Start(settings);

Fennevel.StartScreen("Login");
var password = new View(activity);
Fennevel.SetViewAsSensitive(password, VisibilityFlags.Builder().ById().Build());
Fennevel.ReportCustomEvent("login", "password");
Fennevel.SetUserProperty("plan", "basic");

var flushed = new FlushResult();
// FlushEvents returns at once with whether the flush was accepted; the outcome arrives later
// through FlushResult.
Console.WriteLine($"flush accepted: {Fennevel.FlushEvents(flushed)}");
// WaitAsync throws TimeoutException if neither callback fires within 5 seconds.
Console.WriteLine($"flush result: {await flushed.Done.Task.WaitAsync(TimeSpan.FromSeconds(5))}");

Console.WriteLine($"session id: {Fennevel.SessionId}");
Console.WriteLine($"session link: {Fennevel.GenerateSessionLink()}");
Fennevel.Stop();
// IsStarted is read after Stop to show the stopped state.
Console.WriteLine($"started after stop: {Fennevel.IsStarted}");

class SessionLog : Java.Lang.Object, ISessionCallback
{
    public void OnConfigurationUpdated(IDictionary<string, Java.Lang.Object> p0) => Console.WriteLine("session: configuration updated");
    public void OnSessionExcluded(string p0, IDictionary<string, Java.Lang.Object> p1) => Console.WriteLine($"session: excluded ({p0})");
    public void OnSessionFailed(Java.Lang.Throwable p0) => Console.WriteLine($"session: failed ({p0.Message})");
    public void OnSessionInitialized() => Console.WriteLine("session: initialized");
    /// <summary>
    /// Indexing "sessionId" throws KeyNotFoundException if the start data lacks that key.
    /// </summary>
    public void OnSessionStarted(IDictionary<string, Java.Lang.Object> p0) => Console.WriteLine($"session: started {p0["sessionId"]}");
    public void OnSessionStopped() => Console.WriteLine("session: stopped");
    public void OnSessionWarning(string p0) => Console.WriteLine($"session: warning ({p0})");
}

class FlushResult : Java.Lang.Object, Fennevel.IActionCallback
{
    /// <summary>
    /// RunContinuationsAsynchronously keeps the awaiting code from running inline on the thread
    /// that calls OnSuccess or OnFailure. TrySetResult makes any later callback a no-op.
    /// </summary>
    public readonly TaskCompletionSource<string> Done = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
    public void OnFailure(Java.Lang.Throwable p0) => Done.TrySetResult("failure: " + p0.Message);
    public void OnSuccess() => Done.TrySetResult("success");
}
