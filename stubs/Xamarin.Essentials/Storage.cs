// Stand-in for Xamarin.Essentials (the served package throws on this platform): Preferences,
// SecureStorage and VersionTracking, kept in one JSON file whose path the host may set.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        internal const string SecurePrefix = "secure:";
        static readonly object sync = new object();

        /// <summary>The file preferences and secure storage are kept in (host hook).</summary>
        public static string FilePath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "preferences.json");

        public static bool ContainsKey(string key) => Read(key) != null;

        public static string Get(string key, string defaultValue) => Read(key) ?? defaultValue;

        public static bool Get(string key, bool defaultValue) =>
            bool.TryParse(Read(key), out var value) ? value : defaultValue;

        public static int Get(string key, int defaultValue) =>
            int.TryParse(Read(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : defaultValue;

        public static DateTime Get(string key, DateTime defaultValue) =>
            long.TryParse(Read(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var ticks) ? DateTime.FromBinary(ticks) : defaultValue;

        public static void Set(string key, string value) => Write(key, value);

        public static void Set(string key, bool value) => Write(key, value.ToString());

        public static void Set(string key, int value) => Write(key, value.ToString(CultureInfo.InvariantCulture));

        public static void Set(string key, DateTime value) => Write(key, value.ToBinary().ToString(CultureInfo.InvariantCulture));

        public static void Remove(string key) => Write(key, null);

        public static void Clear() => Update(values =>
        {
            foreach (var key in values.Keys.Where(k => !k.StartsWith(SecurePrefix, StringComparison.Ordinal)).ToList())
            {
                values.Remove(key);
            }
        });

        static string Read(string key) => ReadEntry(CheckKey(key));

        static void Write(string key, string value) => WriteEntry(CheckKey(key), value);

        static string CheckKey(string key) => key ?? throw new ArgumentNullException(nameof(key));

        internal static string ReadEntry(string key)
        {
            lock (sync)
            {
                return Load().TryGetValue(key, out var value) ? value : null;
            }
        }

        // A null value removes the entry.
        internal static void WriteEntry(string key, string value) => Update(values =>
        {
            if (value == null)
            {
                values.Remove(key);
            }
            else
            {
                values[key] = value;
            }
        });

        internal static void Update(Action<Dictionary<string, string>> change)
        {
            lock (sync)
            {
                var values = Load();
                change(values);
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(values, Formatting.Indented));
            }
        }

        static Dictionary<string, string> Load() =>
            File.Exists(FilePath)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
    }

    /// <summary>Kept in the preferences file under its own key prefix; this host has no keychain.</summary>
    public static class SecureStorage
    {
        public static Task<string> GetAsync(string key) =>
            Task.FromResult(Preferences.ReadEntry(Preferences.SecurePrefix + Check(key)));

        public static Task SetAsync(string key, string value)
        {
            Preferences.WriteEntry(Preferences.SecurePrefix + Check(key), value ?? throw new ArgumentNullException(nameof(value)));
            return Task.CompletedTask;
        }

        public static bool Remove(string key)
        {
            var existed = Preferences.ReadEntry(Preferences.SecurePrefix + Check(key)) != null;
            Preferences.WriteEntry(Preferences.SecurePrefix + key, null);
            return existed;
        }

        public static void RemoveAll() => Preferences.Update(values =>
        {
            foreach (var key in values.Keys.Where(k => k.StartsWith(Preferences.SecurePrefix, StringComparison.Ordinal)).ToList())
            {
                values.Remove(key);
            }
        });

        static string Check(string key) => string.IsNullOrWhiteSpace(key) ? throw new ArgumentNullException(nameof(key)) : key;
    }

    /// <summary>
    /// Records every version launched in the preferences file; the first read after the version
    /// is set tells whether this launch is the first of it.
    /// </summary>
    public static class VersionTracking
    {
        const string VersionsKey = "VersionTracking.Versions";
        static string currentVersion = "1.0";
        static bool? isFirstLaunchForCurrentVersion;

        /// <summary>The app's version; the host may set it (default "1.0").</summary>
        public static string CurrentVersion
        {
            get => currentVersion;
            set
            {
                currentVersion = value ?? throw new ArgumentNullException(nameof(value));
                isFirstLaunchForCurrentVersion = null;
            }
        }

        /// <summary>
        /// Xamarin.Essentials takes the version from the app's package info and works this flag out
        /// once, in VersionTracking.Track(), which the app calls at start. This stub has no Track:
        /// the first read of this property both checks the stored list and adds the version to it.
        /// </summary>
        public static bool IsFirstLaunchForCurrentVersion
        {
            get
            {
                if (isFirstLaunchForCurrentVersion == null)
                {
                    var versions = (Preferences.Get(VersionsKey, "") ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    isFirstLaunchForCurrentVersion = !versions.Contains(currentVersion);
                    if (isFirstLaunchForCurrentVersion == true)
                    {
                        versions.Add(currentVersion);
                        Preferences.Set(VersionsKey, string.Join("|", versions));
                    }
                }
                return isFirstLaunchForCurrentVersion.Value;
            }
        }
    }
}
