// Stand-in for the phone: the platform services a Xamarin.Forms head gives the shared code
// (Device.PlatformServices, system resources) and the app's own platform services (ISave).
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Autofac;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using ZaldaNo.Mobile.Services;
using ZaldaNo.Mobile.Services.AppConfigService;

namespace ZaldaNo.Device
{
    /// <summary>Xamarin.Forms' view of the phone: its main thread is the Phone's loop.</summary>
    class PlatformServices : IPlatformServices
    {
        readonly MainLoop _loop;
        readonly string _platform;

        public PlatformServices(MainLoop loop, string platform)
        {
            _loop = loop;
            _platform = platform;
        }

        public bool IsInvokeRequired => !_loop.IsLoopThread;
        public string RuntimePlatform => _platform;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => _loop.Post(_ => action(), null);
        public Ticker CreateTicker() => new StillTicker();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public string GetHash(string input) => GetMD5Hash(input);
        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
        public Color GetNamedColor(string name) => Color.Default;
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("No isolated storage on the device stand-in");
        public void OpenUriAction(Uri uri) => Console.WriteLine($"[browser] {uri}");
        public void QuitApplication() { }

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            using var client = new HttpClient();
            return new MemoryStream(await client.GetByteArrayAsync(uri, cancellationToken));
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10, NamedSize.Small => 12, NamedSize.Caption => 12, NamedSize.Medium => 16,
            NamedSize.Subtitle => 18, NamedSize.Large => 20, NamedSize.Title => 22, NamedSize.Header => 24,
            _ => 14,
        };

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => _loop.Post(__ =>
            {
                if (!callback())
                {
                    timer.Dispose();
                }
            }, null), null, interval, interval);
        }

        /// <summary>Nothing is drawn, so animations never tick.</summary>
        class StillTicker : Ticker
        {
            protected override void EnableTimer() { }
            protected override void DisableTimer() { }
        }
    }

    /// <summary>The phone's system styles: none beyond the app's own.</summary>
    public class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    /// <summary>Files the app saves (a bill's PDF) land in the device's folder.</summary>
    public class FolderSave : ISave
    {
        public static string Folder { get; set; } = Path.Combine(Path.GetTempPath(), "zaldano-device", "saved");

        public string Save(MemoryStream fileStream, string fileName)
        {
            Directory.CreateDirectory(Folder);
            var path = Path.Combine(Folder, Path.GetFileName(fileName));
            File.WriteAllBytes(path, fileStream.ToArray());
            return path;
        }
    }

    /// <summary>
    /// The platform's registrations: the packaged config.json, with the API address replaced
    /// when the device is given one.
    /// </summary>
    class NativeServices : INativeServiceProvider
    {
        readonly Uri _apiUrl;

        public NativeServices(Uri apiUrl) => _apiUrl = apiUrl;

        public void Register(ContainerBuilder containerBuilder)
        {
            if (_apiUrl == null)
            {
                return;
            }
            containerBuilder.Register(_ =>
            {
                var config = new DefaultAppConfigService();
                config.Configuration.ApiUrl = _apiUrl;
                return config;
            }).As<IAppConfigService>().SingleInstance();
        }
    }

    /// <summary>
    /// The phone's main thread: one thread running posted work in order. What it sets going
    /// carries the loop along (an AsyncLocal flowing with the work), so the loop knows how many
    /// other threads are running work of the app.
    /// </summary>
    class MainLoop : SynchronizationContext
    {
        static readonly AsyncLocal<MainLoop> AppWork = new AsyncLocal<MainLoop>(e =>
        {
            if (!e.ThreadContextChanged || e.PreviousValue == e.CurrentValue)
            {
                return;
            }
            if (e.PreviousValue != null && !e.PreviousValue.IsLoopThread)
            {
                Interlocked.Decrement(ref e.PreviousValue._working);
            }
            if (e.CurrentValue != null && !e.CurrentValue.IsLoopThread)
            {
                Interlocked.Increment(ref e.CurrentValue._working);
                Interlocked.Increment(ref e.CurrentValue._started);
            }
        });

        readonly BlockingQueue _queue = new BlockingQueue();
        Thread _thread;
        int _working;
        int _started;

        public bool IsLoopThread => Thread.CurrentThread == _thread;

        /// <summary>Threads other than the loop's now running work that the app set going.</summary>
        public int Working => Volatile.Read(ref _working);

        /// <summary>How often work was posted to the loop or taken up by another thread: what changes while the app is at work.</summary>
        public int Started => Volatile.Read(ref _started);

        public void Start()
        {
            _thread = new Thread(() =>
            {
                SetSynchronizationContext(this);
                AppWork.Value = this;
                while (true)
                {
                    var (callback, state) = _queue.Take();
                    if (callback == null)
                    {
                        return;
                    }
                    try
                    {
                        callback(state);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine($"[device] {ex}");
                    }
                }
            }) { IsBackground = true, Name = "device main thread" };
            _thread.Start();
        }

        public void Stop() => _queue.Add((null, null));

        /// <summary>No posted work waits or runs: counted from its post to its end, so none slips between queue and run.</summary>
        public bool IsIdle => Volatile.Read(ref _unfinished) == 0;

        int _unfinished;

        public override void Post(SendOrPostCallback d, object state)
        {
            Interlocked.Increment(ref _unfinished);
            Interlocked.Increment(ref _started);
            _queue.Add((s =>
            {
                try { d(s); } finally { Interlocked.Decrement(ref _unfinished); }
            }, state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsLoopThread)
            {
                d(state);
                return;
            }
            Exception error = null;
            using var done = new ManualResetEventSlim();
            Post(s =>
            {
                try { d(s); } catch (Exception ex) { error = ex; } finally { done.Set(); }
            }, state);
            done.Wait();
            if (error != null)
            {
                throw new InvalidOperationException(error.Message, error);
            }
        }

        public override SynchronizationContext CreateCopy() => this;

        class BlockingQueue : System.Collections.Concurrent.BlockingCollection<(SendOrPostCallback, object)>
        {
        }
    }
}
