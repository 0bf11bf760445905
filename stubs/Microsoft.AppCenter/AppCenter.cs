// Stand-in for the Microsoft.AppCenter packages (not served here): the members the app calls.
// Nothing is sent anywhere; each event and error is written as one line to AppCenter.LogWriter
// (standard error unless the host sets another writer), marked when its service was not started.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        static readonly HashSet<Type> started = new HashSet<Type>();

        /// <summary>Where the stand-in writes what it is given (host hook).</summary>
        public static TextWriter LogWriter { get; set; } = Console.Error;

        public static void Start(string appSecret, params Type[] services)
        {
            if (string.IsNullOrWhiteSpace(appSecret))
            {
                throw new ArgumentException("An app secret is required.", nameof(appSecret));
            }
            foreach (var service in services ?? new Type[0])
            {
                started.Add(service);
            }
            Log($"AppCenter started with {string.Join(", ", started.Select(s => s.Name))}");
        }

        internal static bool IsStarted(Type service) => started.Contains(service);

        internal static void Log(string line) => LogWriter?.WriteLine(line);

        internal static string Format(IDictionary<string, string> properties) =>
            properties == null || properties.Count == 0 ? "" : " {" + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value)) + "}";
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            var state = AppCenter.IsStarted(typeof(Analytics)) ? "" : " (Analytics not started: not sent)";
            AppCenter.Log($"AppCenter event {name}{AppCenter.Format(properties)}{state}");
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes
    {
        static bool enabled = true;

        public static Task SetEnabledAsync(bool enabled)
        {
            Crashes.enabled = enabled;
            return Task.CompletedTask;
        }

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            var state = AppCenter.IsStarted(typeof(Crashes)) && enabled ? "" : " (Crashes not started: not sent)";
            AppCenter.Log($"AppCenter error {exception?.GetType().Name}: {exception?.Message}{AppCenter.Format(properties)}{state}");
        }
    }
}
