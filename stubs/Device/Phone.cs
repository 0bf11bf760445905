// Stand-in for the phone running the app: starts App, raises Appearing and Disappearing as the
// shown page changes, holds the app's alerts and action sheets until answered, and takes typed
// commands against the screen as text (ScreenText).
using System.Diagnostics;
using System.Globalization;
using Com.Peldatec.Mobile;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using ZaldaNo.Mobile;
using ZaldaNo.Mobile.Services;

namespace ZaldaNo.Device
{
    public class PhoneOptions
    {
        /// <summary>Replaces config.json's ApiUrl when set.</summary>
        public Uri ApiUrl { get; set; }
        public string AppVersion { get; set; } = "1.0";
        public string Platform { get; set; } = Xamarin.Forms.Device.Android;
        /// <summary>Where the phone keeps preferences and saved files.</summary>
        public string DataFolder { get; set; } = Path.Combine(Path.GetTempPath(), "zaldano-device");
    }

    public sealed class Phone : IDisposable
    {
        readonly MainLoop _loop = new MainLoop();
        static int _requests;
        static IDisposable _httpWatch;
        readonly PhoneOptions _options;
        Page _shown;
        object _pendingAlert;

        public App App { get; private set; }

        /// <summary>Addresses the app opened in the browser.</summary>
        public List<Uri> Opened { get; } = new List<Uri>();

        public Phone(PhoneOptions options = null)
        {
            _options = options ?? new PhoneOptions();
        }

        public void Start()
        {
            _httpWatch ??= DiagnosticListener.AllListeners.Subscribe(new HttpWatch());
            Directory.CreateDirectory(_options.DataFolder);
            Xamarin.Essentials.Preferences.FilePath = Path.Combine(_options.DataFolder, "preferences.json");
            Xamarin.Essentials.VersionTracking.CurrentVersion = _options.AppVersion;
            Xamarin.Essentials.Browser.Opened += OnBrowserOpened;
            FolderSave.Folder = Path.Combine(_options.DataFolder, "saved");
            _loop.Start();
            Xamarin.Forms.Device.PlatformServices = new PlatformServices(_loop, _options.Platform);
            Xamarin.Forms.Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            DependencyService.Register<ISave, FolderSave>();
            MessagingCenter.Subscribe<Page, AlertArguments>(this, "Xamarin.SendAlert", (_, a) => _pendingAlert = a);
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, "Xamarin.ShowActionSheet", (_, a) => _pendingAlert = a);
            // The app's Android head started the recorded session; the phone does its part, with its own settings.
            Fennevel.SetSessionCallback(new SessionLog());
            Fennevel.Start(StartupSettings.StartupSettingsBuilder.ASettingsBuilder().WithAppId("zaldano-device").WithActivityCtx(new Android.App.Activity()).Build());

            OnMain(() =>
            {
                var culture = new CultureInfo("en-US");
                CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = culture;
                CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = culture;
                App = new App(new NativeServices(_options.ApiUrl));
                App.PropertyChanged += (_, e) => { if (e.PropertyName == nameof(Application.MainPage)) { Track(App.MainPage); } };
                App.ModalPushed += (_, e) => Track(e.Modal);
                App.ModalPopped += (_, __) => ShowTop();
                Track(App.MainPage);
                App.SendStart();
            });
            Settle();
        }

        void OnBrowserOpened(Uri uri, Xamarin.Essentials.BrowserLaunchMode mode)
        {
            Opened.Add(uri);
            Console.WriteLine($"[browser] {uri}");
        }

        /// <summary>Runs the action on the phone's main thread and waits for it.</summary>
        public T OnMain<T>(Func<T> func)
        {
            T result = default;
            _loop.Send(_ => result = func(), null);
            return result;
        }

        public void OnMain(Action action) => _loop.Send(_ => action(), null);

        /// <summary>
        /// Waits until the app has nothing left to do (at most maxMs): its main thread idle, no
        /// HTTP request in flight and none of the work it set going running or queued, on two
        /// checks in a row with no work started since the check before (so a check read while
        /// work passed from one thread to another does not count). What waits on a timer or on
        /// the user has nothing to do.
        /// </summary>
        public void Settle(int maxMs = 60000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(maxMs);
            var started = -1;
            for (var idleChecks = 0; idleChecks < 2 && DateTime.UtcNow < end; Thread.Sleep(20))
            {
                var before = started;
                started = _loop.Started;
                var busy = !_loop.IsIdle || Volatile.Read(ref _requests) > 0 || _loop.Working > 0 || ThreadPool.PendingWorkItemCount > 0;
                idleChecks = busy || started != before ? 0 : idleChecks + 1;
            }
        }

        /// <summary>Waits until the screen shows the text; false after the timeout.</summary>
        public bool WaitFor(string text, int maxMs = 10000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(maxMs);
            while (DateTime.UtcNow < end)
            {
                if (Screen().Contains(text, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>The page now shown: the top modal, else the current page of the navigation.</summary>
        public Page TopPage => OnMain(() => Top());

        Page Top()
        {
            var page = App?.MainPage;
            if (page == null)
            {
                return null;
            }
            if (page.Navigation.ModalStack.Count > 0)
            {
                page = page.Navigation.ModalStack[page.Navigation.ModalStack.Count - 1];
            }
            while (page is NavigationPage navigation && navigation.CurrentPage != null)
            {
                page = navigation.CurrentPage;
            }
            return page;
        }

        void Track(Page page)
        {
            if (page == null)
            {
                return;
            }
            page.IsPlatformEnabled = true;
            if (page is NavigationPage navigation)
            {
                navigation.Pushed += (_, __) => ShowTop();
                navigation.Popped += (_, __) => ShowTop();
                foreach (var child in navigation.Pages)
                {
                    child.IsPlatformEnabled = true;
                }
            }
            ShowTop();
        }

        /// <summary>Raises Disappearing on the page that left and Appearing on the one now shown.</summary>
        void ShowTop()
        {
            var top = Top();
            if (top == _shown)
            {
                return;
            }
            var old = _shown;
            _shown = top;
            old?.SendDisappearing();
            if (top != null)
            {
                top.IsPlatformEnabled = true;
                top.SendAppearing();
            }
        }

        /// <summary>The screen as text, with a pending alert or action sheet on top.</summary>
        public string Screen() => OnMain(() => ScreenText.Render(Top(), _pendingAlert).Text);

        /// <summary>
        /// Runs one command (tap, type, pick, toggle, refresh, back, show) and returns the screen after it.
        /// </summary>
        public string Run(string command)
        {
            command = command.Trim();
            var verb = command.Split(' ', 2)[0].ToLowerInvariant();
            var rest = command.Length > verb.Length ? command.Substring(verb.Length).Trim() : "";
            string error = null;
            OnMain(() =>
            {
                if (_pendingAlert != null && verb == "tap")
                {
                    error = AnswerAlert(rest);
                    return;
                }
                if (verb == "back")
                {
                    GoBack();
                    return;
                }
                if (verb == "show" || verb == "")
                {
                    return;
                }
                if (verb == "photo")
                {
                    // The file the next pick or capture returns; with none named, the user cancels.
                    Plugin.Media.CrossMedia.PhotoFilePath = rest.Length == 0 ? null : Path.GetFullPath(rest);
                    return;
                }
                var screen = ScreenText.Render(Top(), _pendingAlert);
                error = screen.Do(verb, rest);
            });
            Settle();
            var text = Screen();
            return error == null ? text : $"! {error}\n{text}";
        }

        string AnswerAlert(string answer)
        {
            if (_pendingAlert is AlertArguments alert)
            {
                var accept = string.Equals(answer, alert.Accept, StringComparison.OrdinalIgnoreCase);
                if (!accept && !string.Equals(answer, alert.Cancel, StringComparison.OrdinalIgnoreCase))
                {
                    return $"The alert's buttons are: {alert.Accept} {alert.Cancel}";
                }
                _pendingAlert = null;
                alert.SetResult(accept);
            }
            else if (_pendingAlert is ActionSheetArguments sheet)
            {
                var choices = sheet.Buttons.Concat(new[] { sheet.Destruction, sheet.Cancel }).Where(b => b != null);
                var choice = choices.FirstOrDefault(b => string.Equals(b, answer, StringComparison.OrdinalIgnoreCase));
                if (choice == null)
                {
                    return "The choices are: " + string.Join(", ", choices);
                }
                _pendingAlert = null;
                sheet.SetResult(choice);
            }
            return null;
        }

        void GoBack()
        {
            // An open popup closes first, as the phone's back button does.
            if (OpenPopup(Top()) is SfPopupLayout popup)
            {
                popup.Dismiss();
                return;
            }
            var main = App.MainPage;
            if (main.Navigation.ModalStack.Count > 0)
            {
                _ = main.Navigation.PopModalAsync();
                return;
            }
            var top = Top();
            if (top != null && !top.SendBackButtonPressed() && main is NavigationPage navigation && navigation.StackDepth > 1)
            {
                _ = navigation.PopAsync();
            }
        }

        static SfPopupLayout OpenPopup(Element element) => element is SfPopupLayout { IsOpen: true } popup ? popup
            : element == null ? null : ((IElementController)element).LogicalChildren.Select(OpenPopup).FirstOrDefault(p => p != null);

        /// <summary>Prints when the recorded session starts and ends.</summary>
        sealed class SessionLog : Java.Lang.Object, ISessionCallback
        {
            public void OnConfigurationUpdated(IDictionary<string, Java.Lang.Object> p0) { }
            public void OnSessionExcluded(string p0, IDictionary<string, Java.Lang.Object> p1) { }
            public void OnSessionFailed(Java.Lang.Throwable p0) { }
            public void OnSessionInitialized() { }
            public void OnSessionStarted(IDictionary<string, Java.Lang.Object> p0) => Console.WriteLine($"[session] recording started: {p0["sessionId"]}");
            public void OnSessionStopped() => Console.WriteLine("[session] recording ended");
            public void OnSessionWarning(string p0) { }
        }

        /// <summary>
        /// Counts the app's HTTP requests in flight, so Settle waits for their answers. A request
        /// ends once its answer's body has been read (or thrown away), not when its headers are in.
        /// </summary>
        sealed class HttpWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
        {
            public void OnNext(DiagnosticListener listener)
            {
                if (listener.Name == "HttpHandlerDiagnosticListener")
                {
                    listener.Subscribe(this);
                }
            }

            public void OnNext(KeyValuePair<string, object> e)
            {
                if (e.Key == "System.Net.Http.HttpRequestOut.Start")
                {
                    Interlocked.Increment(ref _requests);
                }
                else if (e.Key == "System.Net.Http.HttpRequestOut.Stop")
                {
                    var response = e.Value.GetType().GetProperty("Response")?.GetValue(e.Value) as HttpResponseMessage;
                    if (response?.Content != null)
                    {
                        response.Content = new WatchedContent(response.Content);
                    }
                    else
                    {
                        Interlocked.Decrement(ref _requests);
                    }
                }
            }

            public void OnCompleted() { }
            public void OnError(Exception error) { }
        }

        /// <summary>An answer's body that ends its request's count once read through or disposed.</summary>
        sealed class WatchedContent : HttpContent
        {
            readonly HttpContent _body;
            int _done;

            public WatchedContent(HttpContent body)
            {
                _body = body;
                foreach (var header in body.Headers)
                {
                    Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }

            protected override async Task SerializeToStreamAsync(Stream stream, System.Net.TransportContext context)
            {
                try
                {
                    await _body.CopyToAsync(stream);
                }
                finally
                {
                    Done();
                }
            }

            protected override bool TryComputeLength(out long length)
            {
                length = 0;
                return false;
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    _body.Dispose();
                    Done();
                }
                base.Dispose(disposing);
            }

            void Done()
            {
                if (Interlocked.Exchange(ref _done, 1) == 0)
                {
                    Interlocked.Decrement(ref _requests);
                }
            }
        }

        public void Dispose()
        {
            Xamarin.Essentials.Browser.Opened -= OnBrowserOpened;
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, "Xamarin.SendAlert");
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, "Xamarin.ShowActionSheet");
            // The app's texts live in a process-wide singleton; a phone switched off forgets them.
            ZaldaNo.Mobile.Localization.LocalizationService.Instance().loadLanguageDictionary(null);
            _loop.Stop();
            Fennevel.Stop();
        }
    }
}
