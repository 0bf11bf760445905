// Stand-in for Xamarin.Essentials (the served package throws on this platform): the device
// members the app calls. What would leave the app (an address opened, a number dialed, a map
// launched) is handed to the host through a static event; with no handler it is written to
// standard output. Files, network state and permissions come from settable values.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum BrowserLaunchMode
    {
        SystemPreferred,
        External
    }

    public static class Browser
    {
        /// <summary>Raised with each address the app opens (host hook).</summary>
        public static event Action<Uri, BrowserLaunchMode> Opened;

        public static Task OpenAsync(Uri uri, BrowserLaunchMode launchMode) => OpenAsync(uri?.ToString(), launchMode);

        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            if (string.IsNullOrWhiteSpace(uri))
            {
                throw new ArgumentNullException(nameof(uri));
            }
            var address = new Uri(uri);
            if (Opened != null)
            {
                Opened(address, launchMode);
            }
            else
            {
                Console.WriteLine($"[browser] {address}");
            }
            return Task.CompletedTask;
        }
    }

    public static class PhoneDialer
    {
        /// <summary>Raised with each number the app dials (host hook).</summary>
        public static event Action<string> Dialed;

        public static void Open(string number)
        {
            if (string.IsNullOrWhiteSpace(number))
            {
                throw new ArgumentNullException(nameof(number));
            }
            if (Dialed != null)
            {
                Dialed(number);
            }
            else
            {
                Console.WriteLine($"[dial] {number}");
            }
        }
    }

    public class Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public override string ToString() => $"Latitude: {Latitude}, Longitude: {Longitude}";
    }

    public enum NavigationMode
    {
        None,
        Driving
    }

    public class MapLaunchOptions
    {
        public string Name { get; set; }

        public NavigationMode NavigationMode { get; set; }
    }

    public static class Map
    {
        /// <summary>Raised with each map launch (host hook).</summary>
        public static event Action<Location, MapLaunchOptions> Launched;

        public static Task OpenAsync(Location location, MapLaunchOptions options)
        {
            if (location == null)
            {
                throw new ArgumentNullException(nameof(location));
            }
            options = options ?? new MapLaunchOptions();
            if (Launched != null)
            {
                Launched(location, options);
            }
            else
            {
                Console.WriteLine($"[map] {options.Name} ({location}) {options.NavigationMode}");
            }
            return Task.CompletedTask;
        }
    }

    public static class FileSystem
    {
        /// <summary>The folder the app's packaged files are read from (host hook; default: the app's base directory).</summary>
        public static string AppPackageDirectory { get; set; } = AppContext.BaseDirectory;

        public static Task<Stream> OpenAppPackageFileAsync(string filename)
        {
            if (filename == null)
            {
                throw new ArgumentNullException(nameof(filename));
            }
            return Task.FromResult<Stream>(File.OpenRead(Path.Combine(AppPackageDirectory, filename)));
        }
    }

    public enum NetworkAccess
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet
    }

    public static class Connectivity
    {
        /// <summary>The device's network state (host hook; default Internet).</summary>
        public static NetworkAccess NetworkAccess { get; set; } = NetworkAccess.Internet;
    }

    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Granted
    }

    /// <summary>Every permission is granted on this host.</summary>
    public static class Permissions
    {
        public abstract class BasePermission
        {
            public virtual Task<PermissionStatus> CheckStatusAsync() => Task.FromResult(PermissionStatus.Granted);

            public virtual Task<PermissionStatus> RequestAsync() => Task.FromResult(PermissionStatus.Granted);
        }

        public class Camera : BasePermission
        {
        }

        public class StorageWrite : BasePermission
        {
        }

        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new() =>
            new TPermission().CheckStatusAsync();

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new() =>
            new TPermission().RequestAsync();
    }
}
