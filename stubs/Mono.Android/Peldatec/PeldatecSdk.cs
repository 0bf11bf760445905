// Stand-in for the Java classes of the com.peldatec.mobile SDK (the .aar is not to be had, and
// there is no JVM). It lives in the stubs/Mono.Android assembly, on the Java side of the stand-in
// VM, and holds the named members the binding calls: it keeps the SDK's state (started, settings,
// session id, current screen, sensitive views, user properties, queued events, callbacks) and calls
// the host back. Obfuscated methods (Fennevel.b/getClse, VisibilityFlags.a/b, the builder's
// a/b/c, FennevelJobX.a, FennevelOkHttpProvider.a) have no known meaning and are left out: a call
// to one raises NoSuchMethodError. Obfuscated fields are plain storage of the VM.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mono.Android.Jvm;

namespace Com.Peldatec.Mobile.Sdk
{
    internal sealed class SettingsData
    {
        public string AppId, Cuid, Identity, SdkType, ConfigurationUrl, ReportUrl, ConfigPath, DataHardening;
        public JObject ActivityCtx, ApplicationCtx;
        public bool InternalConfig, MultipleFragmentsExclusion, Hybrid, Offline;
        public bool AndroidX = true, Fragments = true, NativeDetection = true, NativeScreenDetection = true;
        public int MonitorSessionRatio = 100, DeviceMonitorSessionRatio = 100;
        public List<string> Certificates = new List<string>(), ScreensToExclude = new List<string>();
        public List<byte[]> CertificateBytes = new List<byte[]>();
        public JMap ExecutionParams = new JMap();

        public SettingsData Copy()
        {
            var c = (SettingsData)MemberwiseClone();
            c.Certificates = Certificates.ToList();
            c.ScreensToExclude = ScreensToExclude.ToList();
            c.CertificateBytes = CertificateBytes.ToList();
            c.ExecutionParams = new JMap();
            foreach (var e in ExecutionParams.All()) c.ExecutionParams.Put(e.Key, e.Value);
            return c;
        }
    }

    internal sealed class SettingsObject : JObject
    {
        public SettingsData Data = new SettingsData();
        public SettingsObject(JClass c) : base(c) { }
    }

    internal sealed class FlagsObject : JObject
    {
        public bool ById, ByTag, ByClassName, ByContentDescription, Encrypt, OmitAnalytics, Unmasked;
        public string ScreenName, Selector;
        public JObject TouchMode;
        public FlagsObject(JClass c) : base(c) { }
        public FlagsObject CopyAs(JClass c) => new FlagsObject(c) { ById = ById, ByTag = ByTag, ByClassName = ByClassName, ByContentDescription = ByContentDescription, Encrypt = Encrypt, OmitAnalytics = OmitAnalytics, Unmasked = Unmasked, ScreenName = ScreenName, Selector = Selector, TouchMode = TouchMode };
    }

    internal sealed class SdkEvent
    {
        public string Kind, Name, Screen;
        public JObject Payload;
    }

    internal static class PeldatecSdk
    {
        const string Version = "stand-in-1.0";
        const string Pkg = "com/peldatec/mobile/";
        const string BuilderType = "Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;";
        const string FlagsBuilderType = "Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;";

        static readonly object state = new object();
        static bool started, paused, optedOut;
        static SettingsData settings;
        static string sessionId, currentScreen;
        static JObject sessionCallback;
        static readonly Dictionary<JObject, JObject> sensitiveViews = new Dictionary<JObject, JObject>();
        static readonly HashSet<JObject> unmaskedViews = new HashSet<JObject>(), trackedViews = new HashSet<JObject>();
        static readonly HashSet<string> sensitiveScreens = new HashSet<string>();
        static readonly Dictionary<string, string> userProperties = new Dictionary<string, string>();
        static readonly Dictionary<string, DateTime> screenLoads = new Dictionary<string, DateTime>();
        static readonly List<SdkEvent> queued = new List<SdkEvent>(), sent = new List<SdkEvent>();
        static JMap executionParams = new JMap();

        public static void Define()
        {
            foreach (var i in new[] { "Fennevel$ActionCallback", "Fennevel$ExternalPlatformEngine", "Fennevel$ExternalPlatformEngine$Callback", "FennevelDisplayable", "FennevelFullscreenFlutterView", "SessionCallback" })
                JavaVM.Define(Pkg + i, null, true);
            JavaVM.Define(Pkg + "FennevelFragmentExtension").Statics["setViewAsSensitive.(Landroid/view/View;Lcom/peldatec/mobile/VisibilityFlags;)V"] = a => MarkSensitive((JObject)a[0], (JObject)a[1]);
            JavaVM.Define(Pkg + "FennevelOkHttpProvider");
            JavaVM.Define("androidx/core/app/FennevelSafeJobIntentService");
            JavaVM.Define(Pkg + "FennevelJobX", "androidx/core/app/FennevelSafeJobIntentService");
            DefineFennevel(JavaVM.Define(Pkg + "Fennevel"));
            DefineSettings(JavaVM.Define(Pkg + "StartupSettings"), JavaVM.Define(Pkg + "StartupSettings$StartupSettingsBuilder"));
            DefineFlags(JavaVM.Define(Pkg + "VisibilityFlags"), JavaVM.Define(Pkg + "VisibilityFlags$TouchMode", "java/lang/Enum"), JavaVM.Define(Pkg + "VisibilityFlags$VisibilityFlagsBuilder"));
        }

        // ---- com/peldatec/mobile/Fennevel ----

        static void DefineFennevel(JClass c)
        {
            var s = c.Statics;
            s["isStarted.()Z"] = a => { lock (state) return started; };
            s["getSessionId.()Ljava/lang/String;"] = a => { lock (state) return JavaVM.Str(sessionId); };
            s["getVersion.()Ljava/lang/String;"] = a => JavaVM.Str(Version);
            s["getIntegrationId.()Ljava/lang/String;"] = a => { lock (state) return JavaVM.Str(settings?.AppId); };
            s["start.(Landroid/content/Context;)V"] = a => Start(new SettingsData { ApplicationCtx = (JObject)a[0] });
            s["start.(Lcom/peldatec/mobile/StartupSettings;)V"] = a => Start(((SettingsObject)a[0]).Data.Copy());
            s["stop.()V"] = a => Stop();
            s["pauseSession.()V"] = a => { lock (state) paused = true; return null; };
            s["resumeSession.()V"] = a => { lock (state) paused = false; return null; };
            s["optIn.(Landroid/content/Context;)V"] = a => { lock (state) optedOut = false; return null; };
            s["optOut.(Landroid/content/Context;)V"] = a => { lock (state) optedOut = true; return Stop(); };
            s["startScreen.(Ljava/lang/String;)V"] = a => StartScreen(JavaVM.Str(a[0]));
            s["startScreen.(Ljava/lang/String;I)V"] = a => StartScreen(JavaVM.Str(a[0]));
            s["endScreen.()V"] = a => { lock (state) { Queue("screenEnd", currentScreen, null); currentScreen = null; } return null; };
            s["onScreenLoadBegin.(Ljava/lang/String;)V"] = a => { lock (state) screenLoads[JavaVM.Str(a[0]) ?? ""] = DateTime.UtcNow; return null; };
            s["onScreenLoaded.(Ljava/lang/String;)V"] = a => ScreenLoad("screenLoaded", JavaVM.Str(a[0]));
            s["onScreenUnload.(Ljava/lang/String;)V"] = a => ScreenLoad("screenUnload", JavaVM.Str(a[0]));
            s["setViewAsSensitive.(Landroid/view/View;)V"] = a => MarkSensitive((JObject)a[0], null);
            s["setViewAsSensitive.(Landroid/view/View;Lcom/peldatec/mobile/VisibilityFlags;)V"] = a => MarkSensitive((JObject)a[0], (JObject)a[1]);
            s["disableViewSensitivity.(Landroid/view/View;)V"] = a => Unmask((JObject)a[0]);
            s["disableViewSensitivity.(Landroid/view/View;Lcom/peldatec/mobile/VisibilityFlags;)V"] = a => Unmask((JObject)a[0]);
            s["setScreenAsSensitive.(Landroid/app/Activity;)V"] = a => { lock (state) sensitiveScreens.Add(((JObject)a[0]).Class.Name); return null; };
            s["setScreenAsSensitive.(Ljava/lang/String;)V"] = a => { lock (state) sensitiveScreens.Add(JavaVM.Str(a[0])); return null; };
            s["adaptView.(Landroid/view/View;)V"] = a => { lock (state) trackedViews.Add((JObject)a[0]); return null; };
            s["trackView.(Landroid/view/View;)Z"] = a => { lock (state) return a[0] != null && trackedViews.Add((JObject)a[0]); };
            s["reportCustomEvent.(Ljava/lang/String;Ljava/lang/String;)V"] = a => Report("custom", JavaVM.Str(a[0]), (JObject)a[1]);
            s["reportCustomEvent.(Ljava/lang/String;Ljava/util/Map;)V"] = a => Report("custom", JavaVM.Str(a[0]), (JObject)a[1]);
            s["reportError.(Ljava/lang/Throwable;)V"] = a => Report("error", ((JObject)a[0])?.JToString(), null);
            s["setUserProperty.(Ljava/lang/String;Ljava/lang/String;)V"] = a => { lock (state) userProperties[JavaVM.Str(a[0])] = JavaVM.Str(a[1]); return null; };
            s["setExecutionParams.(Ljava/util/Map;)V"] = a => { lock (state) executionParams = (JMap)a[0] ?? new JMap(); return null; };
            s["flushEvents.(Lcom/peldatec/mobile/Fennevel$ActionCallback;)Z"] = a => Flush((JObject)a[0], false);
            s["flushEventsSync.(Lcom/peldatec/mobile/Fennevel$ActionCallback;)Z"] = a => Flush((JObject)a[0], true);
            s["generateSessionLink.()Ljava/lang/String;"] = a =>
            {
                lock (state)
                    return started && settings.ReportUrl != null ? JavaVM.Str(settings.ReportUrl.TrimEnd('/') + "/sessions/" + sessionId) : null;
            };
            s["getSdkUserAgent.(Landroid/content/Context;)Ljava/lang/String;"] = a => { lock (state) return JavaVM.Str($"PeldatecMobile/{Version} (Android; {settings?.SdkType ?? "native"})"); };
            s["integrationTokens.(I)Ljava/util/Map;"] = a =>
            {
                lock (state)
                {
                    if (!TokensReady((int)a[0])) return null;
                    var m = new JMap();
                    m.Put(JavaVM.Str("sessionId"), JavaVM.Str(sessionId));
                    if (settings.Cuid != null) m.Put(JavaVM.Str("cuid"), JavaVM.Str(settings.Cuid));
                    return m;
                }
            };
            s["isIntegrationTokensReady.(I)Z"] = a => { lock (state) return TokensReady((int)a[0]); };
            s["setSessionCallback.(Lcom/peldatec/mobile/SessionCallback;)V"] = a => { lock (state) sessionCallback = (JObject)a[0]; return null; };
        }

        static bool TokensReady(int type) => started && (type == 0 || type == 1);

        static void Callback(JObject callback, string member, params object[] args)
        {
            if (callback != null) JavaVM.CallVirtual(callback, member, args);
        }

        static object Start(SettingsData s)
        {
            JObject cb;
            string excluded = null, warning = null, failure = null;
            lock (state)
            {
                cb = sessionCallback;
                if (optedOut) excluded = "optedOut";
                else if (started) warning = "Fennevel is already started";
                else if (s.AppId == null && s.ApplicationCtx == null && s.ActivityCtx == null) failure = "no app id and no context";
                else
                {
                    started = true;
                    paused = false;
                    settings = s;
                    sessionId = Guid.NewGuid().ToString("N");
                    foreach (var e in s.ExecutionParams.All()) executionParams.Put(e.Key, e.Value);
                }
            }
            if (excluded != null) Callback(cb, "onSessionExcluded.(Ljava/lang/String;Ljava/util/Map;)V", JavaVM.Str(excluded), SessionInfo(s));
            else if (warning != null) Callback(cb, "onSessionWarning.(Ljava/lang/String;)V", JavaVM.Str(warning));
            else if (failure != null) Callback(cb, "onSessionFailed.(Ljava/lang/Throwable;)V", new JThrowable("java/lang/IllegalArgumentException", failure));
            else
            {
                Callback(cb, "onSessionInitialized.()V");
                Callback(cb, "onSessionStarted.(Ljava/util/Map;)V", SessionInfo(s));
            }
            return null;
        }

        static JMap SessionInfo(SettingsData s)
        {
            var m = new JMap();
            lock (state)
            {
                if (sessionId != null) m.Put(JavaVM.Str("sessionId"), JavaVM.Str(sessionId));
                if (s.AppId != null) m.Put(JavaVM.Str("appId"), JavaVM.Str(s.AppId));
                if (s.Cuid != null) m.Put(JavaVM.Str("cuid"), JavaVM.Str(s.Cuid));
            }
            return m;
        }

        static object Stop()
        {
            JObject cb;
            lock (state)
            {
                if (!started) return null;
                sent.AddRange(queued);
                queued.Clear();
                started = false;
                sessionId = null;
                currentScreen = null;
                cb = sessionCallback;
            }
            Callback(cb, "onSessionStopped.()V");
            return null;
        }

        static object StartScreen(string name)
        {
            lock (state)
            {
                currentScreen = name;
                Queue("screen", name, null);
            }
            return null;
        }

        static object ScreenLoad(string kind, string name)
        {
            lock (state)
            {
                JObject took = null;
                if (screenLoads.TryGetValue(name ?? "", out var begin))
                {
                    took = new JBox((int)(DateTime.UtcNow - begin).TotalMilliseconds);
                    if (kind == "screenLoaded") screenLoads.Remove(name ?? "");
                }
                Queue(kind, name, took);
            }
            return null;
        }

        static object MarkSensitive(JObject view, JObject flags)
        {
            lock (state)
            {
                sensitiveViews[view] = flags;
                unmaskedViews.Remove(view);
            }
            return null;
        }

        static object Unmask(JObject view)
        {
            lock (state)
            {
                sensitiveViews.Remove(view);
                unmaskedViews.Add(view);
            }
            return null;
        }

        static object Report(string kind, string name, JObject payload)
        {
            lock (state) Queue(kind, name, payload);
            return null;
        }

        /// <summary>Queues an event of the running, unpaused session, unless its screen is excluded.</summary>
        static void Queue(string kind, string name, JObject payload)
        {
            if (!started || paused || (currentScreen != null && settings.ScreensToExclude.Contains(currentScreen))) return;
            queued.Add(new SdkEvent { Kind = kind, Name = name, Screen = currentScreen, Payload = payload });
        }

        static object Flush(JObject callback, bool sync)
        {
            bool ok;
            lock (state)
            {
                ok = started && !optedOut;
                if (ok)
                {
                    sent.AddRange(queued);
                    queued.Clear();
                }
            }
            Action done = ok
                ? (Action)(() => Callback(callback, "onSuccess.()V"))
                : () => Callback(callback, "onFailure.(Ljava/lang/Throwable;)V", new JThrowable("java/lang/IllegalStateException", "Fennevel is not started"));
            if (sync) done();
            else Task.Run(done);
            return ok;
        }

        // ---- StartupSettings and its builder ----

        static void DefineSettings(JClass settingsClass, JClass builderClass)
        {
            settingsClass.Allocate = k => new SettingsObject(k);
            builderClass.Allocate = k => new SettingsObject(k);
            void Get(string key, Func<SettingsData, object> f) => settingsClass.Methods[key] = (o, a) => f(((SettingsObject)o).Data);
            Get("getActivityContext.()Landroid/app/Activity;", d => d.ActivityCtx);
            Get("getApplicationContext.()Landroid/content/Context;", d => d.ApplicationCtx);
            Get("getCuid.()Ljava/lang/String;", d => JavaVM.Str(d.Cuid));
            Get("getDeviceMonitorSessionRatio.()I", d => d.DeviceMonitorSessionRatio);
            Get("getMonitorSessionRatio.()I", d => d.MonitorSessionRatio);
            Get("isAndroidXSupported.()Z", d => d.AndroidX);
            Get("isDisableNativeDetection.()Z", d => !d.NativeDetection);
            Get("isFragmentsSupported.()Z", d => d.Fragments);
            Get("isHybridMode.()Z", d => d.Hybrid);
            Get("isInternalConfig.()Z", d => d.InternalConfig);
            Get("getParams.()Ljava/util/Map;", d => d.ExecutionParams);
            Get("getScreensToExclude.()Ljava/util/List;", d => List(d.ScreensToExclude));
            Get("toConfiguration.()Ljava/util/Map;", Configuration);

            builderClass.Statics["aSettingsBuilder.()" + BuilderType] = a => new SettingsObject(builderClass);
            builderClass.Methods["build.()Lcom/peldatec/mobile/StartupSettings;"] = (o, a) => new SettingsObject(settingsClass) { Data = ((SettingsObject)o).Data.Copy() };
            void With(string name, string param, Action<SettingsData, object> set) =>
                builderClass.Methods[name + ".(" + param + ")" + BuilderType] = (o, a) => { set(((SettingsObject)o).Data, a.Length > 0 ? a[0] : null); return o; };
            const string StringType = "Ljava/lang/String;";
            With("withAppId", StringType, (d, v) => d.AppId = JavaVM.Str(v));
            With("withCuid", StringType, (d, v) => d.Cuid = JavaVM.Str(v));
            With("setIdentity", StringType, (d, v) => d.Identity = JavaVM.Str(v));
            With("withSDKType", StringType, (d, v) => d.SdkType = JavaVM.Str(v));
            With("withConfigurationUrl", StringType, (d, v) => d.ConfigurationUrl = JavaVM.Str(v));
            With("withReportUrl", StringType, (d, v) => d.ReportUrl = JavaVM.Str(v));
            With("configPath", StringType, (d, v) => d.ConfigPath = JavaVM.Str(v));
            With("withActivityCtx", "Landroid/app/Activity;", (d, v) => d.ActivityCtx = (JObject)v);
            With("withApplicationCtx", "Landroid/content/Context;", (d, v) => d.ApplicationCtx = (JObject)v);
            With("setInternalConfigurationPolicy", "", (d, v) => d.InternalConfig = true);
            With("withCertificate", StringType, (d, v) => d.Certificates.Add(JavaVM.Str(v)));
            With("withCertificate", "Ljava/util/Collection;", (d, v) => d.Certificates.AddRange(Strings(v)));
            With("withCertificates", "[" + StringType, (d, v) => d.Certificates.AddRange(Strings(v)));
            With("withCertificateBytes", "[[B", (d, v) => d.CertificateBytes.AddRange(Items(v).Select(x => ((JArray)x).Bytes)));
            With("withCertificateBytes", "Ljava/util/Collection;", (d, v) => d.CertificateBytes.AddRange(Items(v).Select(x => ((JArray)x).Bytes)));
            With("withMonitorSessionRatio", "I", (d, v) => d.MonitorSessionRatio = (int)v);
            With("withDeviceMonitorSessionRatio", "I", (d, v) => d.DeviceMonitorSessionRatio = (int)v);
            With("withExecutionParams", "Ljava/util/Map;", (d, v) => { foreach (var e in ((JMap)v)?.All() ?? Enumerable.Empty<KeyValuePair<JObject, JObject>>()) d.ExecutionParams.Put(e.Key, e.Value); });
            With("withScreensToExclude", "[" + StringType, (d, v) => d.ScreensToExclude.AddRange(Strings(v)));
            With("withScreensToExclude", "Ljava/util/Collection;", (d, v) => d.ScreensToExclude.AddRange(Strings(v)));
            With("useMultipleFragmentsExclusionComparison", "", (d, v) => d.MultipleFragmentsExclusion = true);
            With("disableAndroidXSupport", "", (d, v) => d.AndroidX = false);
            With("disableFragmentDetection", "", (d, v) => d.Fragments = false);
            With("disableNativeDetection", "", (d, v) => d.NativeDetection = false);
            With("disableNativeScreenDetection", "", (d, v) => d.NativeScreenDetection = false);
            With("hybridMode", "", (d, v) => d.Hybrid = true);
            With("permitOfflineExecution", "", (d, v) => d.Offline = true);
            With("withSensitiveDataHardeningAnalytics", "", (d, v) => d.DataHardening = "analytics");
            With("withSensitiveDataHardeningConfiguration", "", (d, v) => d.DataHardening = "configuration");
            With("withSensitiveDataHardeningStrict", "", (d, v) => d.DataHardening = "strict");
        }

        static IEnumerable<JObject> Items(object v) =>
            v is JList l ? l.Items : v is JArray a ? a.Items.Cast<JObject>() : Enumerable.Empty<JObject>();

        static IEnumerable<string> Strings(object v) => Items(v).Select(x => JavaVM.Str(x));

        static JList List(IEnumerable<string> items)
        {
            var l = new JList();
            l.Items.AddRange(items.Select(JavaVM.Str));
            return l;
        }

        static JMap Configuration(SettingsData d)
        {
            var m = new JMap();
            void Put(string k, object v) { if (v != null) m.Put(JavaVM.Str(k), v as JObject ?? JavaVM.ToJava(v)); }
            Put("appId", d.AppId);
            Put("cuid", d.Cuid);
            Put("identity", d.Identity);
            Put("sdkType", d.SdkType);
            Put("configurationUrl", d.ConfigurationUrl);
            Put("reportUrl", d.ReportUrl);
            Put("configPath", d.ConfigPath);
            Put("internalConfig", d.InternalConfig);
            Put("certificates", d.Certificates.Count + d.CertificateBytes.Count);
            Put("monitorSessionRatio", d.MonitorSessionRatio);
            Put("deviceMonitorSessionRatio", d.DeviceMonitorSessionRatio);
            Put("screensToExclude", List(d.ScreensToExclude));
            Put("multipleFragmentsExclusion", d.MultipleFragmentsExclusion);
            Put("androidX", d.AndroidX);
            Put("fragments", d.Fragments);
            Put("nativeDetection", d.NativeDetection);
            Put("nativeScreenDetection", d.NativeScreenDetection);
            Put("hybridMode", d.Hybrid);
            Put("offline", d.Offline);
            Put("sensitiveDataHardening", d.DataHardening);
            return m;
        }

        // ---- VisibilityFlags, its TouchMode enum and its builder ----

        static void DefineFlags(JClass flagsClass, JClass touchClass, JClass builderClass)
        {
            var modes = new[] { "NONE", "CENTER", "DISPLAY" }.Select((n, i) => new JEnum(touchClass, n, i)).ToArray();
            foreach (var e in modes)
                touchClass.Fields[e.Name + ".Lcom/peldatec/mobile/VisibilityFlags$TouchMode;"] = e;
            touchClass.Statics["values.()[Lcom/peldatec/mobile/VisibilityFlags$TouchMode;"] = a => new JArray("[Lcom/peldatec/mobile/VisibilityFlags$TouchMode;", modes.Cast<object>().ToArray());
            // A null name matches no constant and raises IllegalArgumentException here, whereas a
            // Java enum's valueOf throws NullPointerException for a null name.
            touchClass.Statics["valueOf.(Ljava/lang/String;)Lcom/peldatec/mobile/VisibilityFlags$TouchMode;"] = a =>
                modes.FirstOrDefault(e => e.Name == JavaVM.Str(a[0]))
                ?? throw new JavaException(new JThrowable("java/lang/IllegalArgumentException", "No enum constant TouchMode." + JavaVM.Str(a[0])));

            flagsClass.Allocate = k => new FlagsObject(k) { TouchMode = modes[0] };
            builderClass.Allocate = flagsClass.Allocate;
            void Get(string key, Func<FlagsObject, object> f) => flagsClass.Methods[key] = (o, a) => f((FlagsObject)o);
            Get("isSensitive.()Z", f => !f.Unmasked);
            Get("isSensitiveByDefault.()Z", f => !(f.ById || f.ByTag || f.ByClassName || f.ByContentDescription));
            Get("isSensitiveByID.()Z", f => f.ById);
            Get("isSensitiveByTag.()Z", f => f.ByTag);
            Get("isSensitiveByClassName.()Z", f => f.ByClassName);
            Get("isSensitiveByContentDescription.()Z", f => f.ByContentDescription);
            foreach (var never in new[] { "HintContent", "InputType", "TextContent", "Tooltip" })
                Get("isSensitiveBy" + never + ".()Z", f => false);
            Get("isUnmasked.()Z", f => f.Unmasked);
            Get("isOmitAnalytics.()Z", f => f.OmitAnalytics);
            Get("shouldEncrypt.()Z", f => f.Encrypt);
            Get("getGroup.()Ljava/lang/String;", f => null);
            Get("getScreenName.()Ljava/lang/String;", f => JavaVM.Str(f.ScreenName));
            Get("getSelector.()Ljava/lang/String;", f => JavaVM.Str(f.Selector));
            Get("getTouchState.()Lcom/peldatec/mobile/VisibilityFlags$TouchMode;", f => f.TouchMode);
            Get("setUnmask.()V", f => f.Unmasked = true);
            flagsClass.Statics["builder.()" + FlagsBuilderType] = a => builderClass.New();

            void With(string name, string param, Action<FlagsObject, object> set) =>
                builderClass.Methods[name + ".(" + param + ")" + FlagsBuilderType] = (o, a) => { set((FlagsObject)o, a.Length > 0 ? a[0] : null); return o; };
            With("byId", "", (f, v) => f.ById = true);
            With("byTag", "", (f, v) => f.ByTag = true);
            With("byClassName", "", (f, v) => f.ByClassName = true);
            With("byContentDescription", "", (f, v) => f.ByContentDescription = true);
            With("encrypt", "", (f, v) => f.Encrypt = true);
            With("omitAnalytics", "", (f, v) => f.OmitAnalytics = true);
            With("touchMode", "Lcom/peldatec/mobile/VisibilityFlags$TouchMode;", (f, v) => f.TouchMode = (JObject)v ?? modes[0]);
            With("withScreenName", "Ljava/lang/String;", (f, v) => f.ScreenName = JavaVM.Str(v));
            With("withSelector", "Ljava/lang/String;", (f, v) => f.Selector = JavaVM.Str(v));
            builderClass.Methods["build.()Lcom/peldatec/mobile/VisibilityFlags;"] = (o, a) => ((FlagsObject)o).CopyAs(flagsClass);
        }
    }
}
