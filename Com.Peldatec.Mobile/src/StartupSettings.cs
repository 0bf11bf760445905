/*
 * Wraps a Java settings class and its nested builder so C# code can read startup options and
 * assemble them through JNI calls. Each managed member forwards to a Java method named by a
 * "name.signature" id. A shared members object for each class resolves that id on the Java class,
 * and the member then turns the returned JNI reference into a managed wrapper, string, dictionary
 * or list. The getters on the outer class are virtual and each has a cached native callback, so a
 * managed subclass can override them and Java calls still reach the override. A builder is
 * obtained from the static ASettingsBuilder entry point, each chained call returns a builder, and
 * Build yields the settings object.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Peldatec.Mobile {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings']"
	[global::Android.Runtime.Register ("com/peldatec/mobile/StartupSettings", DoNotGenerateAcw=true)]
	public class StartupSettings : global::Java.Lang.Object {
		/// <summary>
		/// Members object for the Java settings class. Every instance call in the outer class
		/// resolves its Java method through it by "name.signature" id, so the class path here must
		/// match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/peldatec/mobile/StartupSettings", typeof (StartupSettings));

		/// <summary>
		/// Raw JNI class handle of the Java settings class, read from the members object instead of
		/// being looked up again by name.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base class this same members object, so calls made through
		/// the base resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the base class which Java class this binding type maps to, using the handle held
		/// by the members object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass. It is the type registered with the members
		/// object, so the pair names the same Java and managed class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object and does not create one. transfer states whether this
		/// wrapper takes over the JNI reference or leaves it with the caller. It is protected, so
		/// it is reached by subclasses and by the runtime when it builds a wrapper for a returned
		/// handle.
		/// </summary>
		protected StartupSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the native getActivityContext callback. It stays null until the
		/// runtime first asks for the handler, and it is reused for every later request.
		/// </summary>
		static Delegate? cb_getActivityContext;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on ActivityContext. The runtime
		/// calls it when it links a managed override of the property to Java, and Java invokes the
		/// delegate it returns.
		/// </summary>
		static Delegate GetGetActivityContextHandler ()
		{
			// Lazy creation: the first call wraps n_GetActivityContext with JNINativeWrapper and
			// stores the result. Later calls return the stored delegate.
			if (cb_getActivityContext == null)
				cb_getActivityContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetActivityContext);
			return cb_getActivityContext;
		}

		/// <summary>
		/// Entry point Java reaches when it calls getActivityContext on an object backed by a
		/// managed subclass. It runs the managed property and hands the result back as a JNI
		/// reference.
		/// </summary>
		static IntPtr n_GetActivityContext (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the Java caller. The lookup
			// finds the managed peer without taking over or releasing that reference.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference to the Activity's Java object. Java receives it as the
			// method result, and the managed side keeps no claim on it.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ActivityContext);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Activity held by the Java settings object. The getter calls Java virtually, so
		/// a Java subclass override runs, and a managed override is reached from Java through the
		/// handler above.
		/// </summary>
		public virtual unsafe global::Android.App.Activity? ActivityContext {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings']/method[@name='getActivityContext' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getActivityContext", "()Landroid/app/Activity;", "GetGetActivityContextHandler")]
			get {
				// The id joins the Java method name and its JNI signature. A mismatch with the
				// Java class means the method cannot be found at run time.
				const string __id = "getActivityContext.()Landroid/app/Activity;";
				// Virtual call on the Java object with a null argument pointer, because
				// getActivityContext takes no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to GetObject, so it is
				// released once wrapped. This keeps the JNI local reference table from filling
				// when the getter is read repeatedly.
				return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getApplicationContext callback, filled lazily by
		/// GetGetApplicationContextHandler in the same way as the Activity callback.
		/// </summary>
		static Delegate? cb_getApplicationContext;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute on ApplicationContext. It builds the delegate
		/// on first use and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetApplicationContextHandler ()
		{
			if (cb_getApplicationContext == null)
				cb_getApplicationContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationContext);
			return cb_getApplicationContext;
		}

		/// <summary>
		/// Java-to-managed bridge for getApplicationContext. It finds the managed peer without
		/// taking its reference, reads ApplicationContext and returns a fresh local reference.
		/// </summary>
		static IntPtr n_GetApplicationContext (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ApplicationContext);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same pattern as ActivityContext but typed as Context, so any Context object can come
		/// back, not only an Activity. The result is wrapped through GetObject and may be null.
		/// </summary>
		public virtual unsafe global::Android.Content.Context? ApplicationContext {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings']/method[@name='getApplicationContext' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getApplicationContext", "()Landroid/content/Context;", "GetGetApplicationContextHandler")]
			get {
				const string __id = "getApplicationContext.()Landroid/content/Context;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getCuid callback, created on the first request from the runtime.
		/// </summary>
		static Delegate? cb_getCuid;
#pragma warning disable 0169
		static Delegate GetGetCuidHandler ()
		{
			if (cb_getCuid == null)
				cb_getCuid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCuid);
			return cb_getCuid;
		}

		/// <summary>
		/// Java-side entry for getCuid when a managed override exists. The managed string goes back
		/// to Java as a new Java String.
		/// </summary>
		static IntPtr n_GetCuid (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString builds a Java String from the managed value, and Java receives it as the
			// method result.
			return global::Android.Runtime.JNIEnv.NewString (__this.Cuid);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads a string from the Java settings object. The Java String is converted to a managed
		/// string before it is returned.
		/// </summary>
		public virtual unsafe string? Cuid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings']/method[@name='getCuid' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCuid", "()Ljava/lang/String;", "GetGetCuidHandler")]
			get {
				const string __id = "getCuid.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString delete the local reference after building the
				// managed string, so nothing on the managed side keeps the Java String referenced.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the int-returning getDeviceMonitorSessionRatio callback.
		/// </summary>
		static Delegate? cb_getDeviceMonitorSessionRatio;
#pragma warning disable 0169
		static Delegate GetGetDeviceMonitorSessionRatioHandler ()
		{
			if (cb_getDeviceMonitorSessionRatio == null)
				cb_getDeviceMonitorSessionRatio = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDeviceMonitorSessionRatio);
			return cb_getDeviceMonitorSessionRatio;
		}

		/// <summary>
		/// Primitive callback: the int goes back to Java as it is. Unlike the reference getters,
		/// there is no handle to create or release.
		/// </summary>
		static int n_GetDeviceMonitorSessionRatio (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DeviceMonitorSessionRatio;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads an int from Java. No range check is applied here, so whatever int the Java side
		/// returns, including zero or a negative number, reaches the caller unchanged.
		/// </summary>
		public virtual unsafe int DeviceMonitorSessionRatio {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings']/method[@name='getDeviceMonitorSessionRatio' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDeviceMonitorSessionRatio", "()I", "GetGetDeviceMonitorSessionRatioHandler")]
			get {
				const string __id = "getDeviceMonitorSessionRatio.()I";
				// InvokeVirtualInt32Method returns the value directly. No JNI reference is
				// produced, so no ownership handling follows.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the boolean isAndroidXSupported callback.
		/// </summary>
		static Delegate? cb_isAndroidXSupported;
#pragma warning disable 0169
		static Delegate GetIsAndroidXSupportedHandler ()
		{
			if (cb_isAndroidXSupported == null)
				cb_isAndroidXSupported = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAndroidXSupported);
			return cb_isAndroidXSupported;
		}

		/// <summary>
		/// Returns the managed property's bool straight to Java as the result value.
		/// </summary>
		static bool n_IsAndroidXSupported (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsAndroidXSupported;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean getter for the Java method isAndroidXSupported. The property keeps the Is prefix
		/// of the Java name.
		/// </summary>
		public virtual unsafe bool IsAndroidXSupported {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings']/method[@name='isAndroidXSupported' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isAndroidXSupported", "()Z", "GetIsAndroidXSupportedHandler")]
			get {
				const string __id = "isAndroidXSupported.()Z";
				// Booleans come back as plain values, with no reference to release.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the isDisableNativeDetection callback, built on first request.
		/// </summary>
		static Delegate? cb_isDisableNativeDetection;
#pragma warning disable 0169
		static Delegate GetIsDisableNativeDetectionHandler ()
		{
			if (cb_isDisableNativeDetection == null)
				cb_isDisableNativeDetection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDisableNativeDetection);
			return cb_isDisableNativeDetection;
		}

		/// <summary>
		/// Bridges Java calls of isDisableNativeDetection to the managed property, which may be
		/// overridden in a subclass.
		/// </summary>
		static bool n_IsDisableNativeDetection (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsDisableNativeDetection;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same boolean pattern as IsAndroidXSupported, with its own Java method id.
		/// </summary>
		public virtual unsafe bool IsDisableNativeDetection {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings']/method[@name='isDisableNativeDetection' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isDisableNativeDetection", "()Z", "GetIsDisableNativeDetectionHandler")]
			get {
				const string __id = "isDisableNativeDetection.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the isFragmentsSupported callback.
		/// </summary>
		static Delegate? cb_isFragmentsSupported;
#pragma warning disable 0169
		static Delegate GetIsFragmentsSupportedHandler ()
		{
			if (cb_isFragmentsSupported == null)
				cb_isFragmentsSupported = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFragmentsSupported);
			return cb_isFragmentsSupported;
		}

		/// <summary>
		/// Looks up the managed peer without taking the caller's reference, then returns its
		/// IsFragmentsSupported value to Java.
		/// </summary>
		static bool n_IsFragmentsSupported (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsFragmentsSupported;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean read through isFragmentsSupported. When a managed subclass overrides it, Java
		/// calls reach the override through n_IsFragmentsSupported.
		/// </summary>
		public virtual unsafe bool IsFragmentsSupported {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings']/method[@name='isFragmentsSupported' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isFragmentsSupported", "()Z", "GetIsFragmentsSupportedHandler")]
			get {
				const string __id = "isFragmentsSupported.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the isHybridMode callback, created once and reused.
		/// </summary>
		static Delegate? cb_isHybridMode;
#pragma warning disable 0169
		static Delegate GetIsHybridModeHandler ()
		{
			if (cb_isHybridMode == null)
				cb_isHybridMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsHybridMode);
			return cb_isHybridMode;
		}

		/// <summary>
		/// Returns the managed IsHybridMode value to a Java caller.
		/// </summary>
		static bool n_IsHybridMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsHybridMode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean read through the Java method isHybridMode with a virtual call.
		/// </summary>
		public virtual unsafe bool IsHybridMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings']/method[@name='isHybridMode' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isHybridMode", "()Z", "GetIsHybridModeHandler")]
			get {
				const string __id = "isHybridMode.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the isInternalConfig callback.
		/// </summary>
		static Delegate? cb_isInternalConfig;
#pragma warning disable 0169
		static Delegate GetIsInternalConfigHandler ()
		{
			if (cb_isInternalConfig == null)
				cb_isInternalConfig = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInternalConfig);
			return cb_isInternalConfig;
		}

		/// <summary>
		/// Java-to-managed bridge returning IsInternalConfig.
		/// </summary>
		static bool n_IsInternalConfig (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsInternalConfig;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean read through isInternalConfig. Like the other flags it needs no reference
		/// cleanup.
		/// </summary>
		public virtual unsafe bool IsInternalConfig {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings']/method[@name='isInternalConfig' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isInternalConfig", "()Z", "GetIsInternalConfigHandler")]
			get {
				const string __id = "isInternalConfig.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the getMonitorSessionRatio callback.
		/// </summary>
		static Delegate? cb_getMonitorSessionRatio;
#pragma warning disable 0169
		static Delegate GetGetMonitorSessionRatioHandler ()
		{
			if (cb_getMonitorSessionRatio == null)
				cb_getMonitorSessionRatio = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMonitorSessionRatio);
			return cb_getMonitorSessionRatio;
		}

		/// <summary>
		/// Returns the managed int to Java unchanged.
		/// </summary>
		static int n_GetMonitorSessionRatio (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MonitorSessionRatio;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int read through getMonitorSessionRatio. It has its own id, separate from
		/// DeviceMonitorSessionRatio, so the binding keeps the two values apart and passes each
		/// through unchecked.
		/// </summary>
		public virtual unsafe int MonitorSessionRatio {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings']/method[@name='getMonitorSessionRatio' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMonitorSessionRatio", "()I", "GetGetMonitorSessionRatioHandler")]
			get {
				const string __id = "getMonitorSessionRatio.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the getParams callback.
		/// </summary>
		static Delegate? cb_getParams;
#pragma warning disable 0169
		static Delegate GetGetParamsHandler ()
		{
			if (cb_getParams == null)
				cb_getParams = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetParams);
			return cb_getParams;
		}

		/// <summary>
		/// Java-side entry for getParams when a managed override exists.
		/// </summary>
		static IntPtr n_GetParams (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed dictionary into a Java Map reference for the return value. The
			// keys stay java.lang.Integer objects, because a Java map holds boxed keys.
			return global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer?, string?>.ToLocalJniHandle (__this.Params);
		}
#pragma warning restore 0169

		/// <summary>
		/// Integer-keyed parameter map from Java. Keys are Java Integer objects rather than C#
		/// ints, since java.util.Map cannot hold primitive keys.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer?, string?>? Params {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings']/method[@name='getParams' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getParams", "()Ljava/util/Map;", "GetGetParamsHandler")]
			get {
				const string __id = "getParams.()Ljava/util/Map;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle presents the returned java.util.Map as an IDictionary and takes
				// over the local reference.
				return global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer?, string?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getScreensToExclude callback.
		/// </summary>
		static Delegate? cb_getScreensToExclude;
#pragma warning disable 0169
		static Delegate GetGetScreensToExcludeHandler ()
		{
			if (cb_getScreensToExclude == null)
				cb_getScreensToExclude = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetScreensToExclude);
			return cb_getScreensToExclude;
		}

		/// <summary>
		/// Bridges a Java call of getScreensToExclude to the managed property.
		/// </summary>
		static IntPtr n_GetScreensToExclude (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaList.ToLocalJniHandle turns the managed list into a java.util.List reference for
			// Java.
			return global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (__this.ScreensToExclude);
		}
#pragma warning restore 0169

		/// <summary>
		/// List of strings read from Java through getScreensToExclude, typed nullable both for the
		/// list and for its elements.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<string?>? ScreensToExclude {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings']/method[@name='getScreensToExclude' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getScreensToExclude", "()Ljava/util/List;", "GetGetScreensToExcludeHandler")]
			get {
				const string __id = "getScreensToExclude.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Presents the returned java.util.List as an IList of strings and takes over the
				// local reference.
				return global::Android.Runtime.JavaList<string?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the toConfiguration callback.
		/// </summary>
		static Delegate? cb_toConfiguration;
#pragma warning disable 0169
		static Delegate GetToConfigurationHandler ()
		{
			if (cb_toConfiguration == null)
				cb_toConfiguration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToConfiguration);
			return cb_toConfiguration;
		}

		/// <summary>
		/// Java-side entry for toConfiguration. It calls the managed method on the peer and returns
		/// its map.
		/// </summary>
		static IntPtr n_ToConfiguration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the string-keyed dictionary into a Java Map reference for the return value.
			return global::Android.Runtime.JavaDictionary<string?, global::Java.Lang.Object?>.ToLocalJniHandle (__this.ToConfiguration ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings']/method[@name='toConfiguration' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toConfiguration", "()Ljava/util/Map;", "GetToConfigurationHandler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string?, global::Java.Lang.Object?> ToConfiguration ()
		{
			// Exposed as a method and not a property because the Java name has no get or is
			// prefix. The result is a string-keyed map whose values are Java objects of any type.
			const string __id = "toConfiguration.()Ljava/util/Map;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The ! marks the result as non-null for the compiler, unlike the nullable Params
			// property. No runtime check is made here.
			return global::Android.Runtime.JavaDictionary<string?, global::Java.Lang.Object?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings-StartupSettingsBuilder']"
		[global::Android.Runtime.Register ("com/peldatec/mobile/StartupSettings$StartupSettingsBuilder", DoNotGenerateAcw=true)]
		public sealed class StartupSettingsBuilder : global::Java.Lang.Object {
			/// <summary>
			/// The builder's own members object hides the outer one, so every builder call resolves
			/// against the nested Java class, whose name uses $ for nesting.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/peldatec/mobile/StartupSettings$StartupSettingsBuilder", typeof (StartupSettingsBuilder));

			/// <summary>
			/// Qualified with StartupSettingsBuilder to make plain that it reads the nested class's
			/// members object, not the outer class's.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return StartupSettingsBuilder._members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base class the builder's members object, so base-class calls target the
			/// nested Java class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class handle for the builder, taken from its own members object.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type registered with the builder's members object.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The constructor is internal and the class is sealed, so C# code outside this
			/// assembly cannot create or subclass a builder. Instances come from Java results
			/// wrapped by GetObject.
			/// </summary>
			internal StartupSettingsBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='aSettingsBuilder' and count(parameter)=0]"
			[global::Android.Runtime.Register ("aSettingsBuilder", "()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public static unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder ASettingsBuilder ()
			{
				// Static factory. It calls the Java static aSettingsBuilder with no arguments and
				// starts a chain such as ASettingsBuilder().WithAppId(id).Build().
				var __rm = _members.StaticMethods.InvokeObjectMethod ("aSettingsBuilder.()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", null);
				// Wraps the returned builder and takes over its local reference. The ! asserts
				// that Java returns an object.
				return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='build' and count(parameter)=0]"
			[global::Android.Runtime.Register ("build", "()Lcom/peldatec/mobile/StartupSettings;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings Build ()
			{
				// Build asks the Java builder for a settings object. InvokeAbstractObjectMethod
				// makes a plain virtual JNI call on this object, and the result is wrapped as a
				// StartupSettings peer.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("build.()Lcom/peldatec/mobile/StartupSettings;", this, null);
				// The runtime creates the StartupSettings wrapper through its protected handle
				// constructor and takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='configPath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("configPath", "(Ljava/lang/String;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder ConfigPath (string? p0)
			{
				// NewString makes a Java String local reference from p0 before the call. It must
				// stay valid during the call, so it is released only in finally.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					// One-slot argument buffer on the stack. It is valid only inside this method,
					// which is enough because the JNI call returns before the method does.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Calls the Java configPath. The id's signature says it takes one String and
					// returns a builder.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("configPath.(Ljava/lang/String;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, __args);
					// Wraps the builder returned by Java and takes over its local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Deletes the String's local reference even when the Java call throws, so
					// repeated calls do not grow the local reference table.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='disableAndroidXSupport' and count(parameter)=0]"
			[global::Android.Runtime.Register ("disableAndroidXSupport", "()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder DisableAndroidXSupport ()
			{
				// No-argument toggle. It passes a null argument pointer and only wraps the builder
				// Java returns.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("disableAndroidXSupport.()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='disableFragmentDetection' and count(parameter)=0]"
			[global::Android.Runtime.Register ("disableFragmentDetection", "()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder DisableFragmentDetection ()
			{
				// Same no-argument pattern, calling disableFragmentDetection.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("disableFragmentDetection.()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='disableNativeDetection' and count(parameter)=0]"
			[global::Android.Runtime.Register ("disableNativeDetection", "()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder DisableNativeDetection ()
			{
				// Same no-argument pattern, calling disableNativeDetection. The outer
				// IsDisableNativeDetection getter reads a flag through a Java method with a
				// similar name.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("disableNativeDetection.()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='disableNativeScreenDetection' and count(parameter)=0]"
			[global::Android.Runtime.Register ("disableNativeScreenDetection", "()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder DisableNativeScreenDetection ()
			{
				// Same no-argument pattern, calling disableNativeScreenDetection.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("disableNativeScreenDetection.()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='hybridMode' and count(parameter)=0]"
			[global::Android.Runtime.Register ("hybridMode", "()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder HybridMode ()
			{
				// Same no-argument pattern, calling hybridMode.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("hybridMode.()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='permitOfflineExecution' and count(parameter)=0]"
			[global::Android.Runtime.Register ("permitOfflineExecution", "()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder PermitOfflineExecution ()
			{
				// Same no-argument pattern, calling permitOfflineExecution.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("permitOfflineExecution.()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='setIdentity' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setIdentity", "(Ljava/lang/String;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder SetIdentity (string? p0)
			{
				// Same string-argument pattern as ConfigPath: create a Java String, call
				// setIdentity, wrap the result and delete the String in finally.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setIdentity.(Ljava/lang/String;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='setInternalConfigurationPolicy' and count(parameter)=0]"
			[global::Android.Runtime.Register ("setInternalConfigurationPolicy", "()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder SetInternalConfigurationPolicy ()
			{
				// No-argument call to setInternalConfigurationPolicy, which returns a builder.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setInternalConfigurationPolicy.()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='useMultipleFragmentsExclusionComparison' and count(parameter)=0]"
			[global::Android.Runtime.Register ("useMultipleFragmentsExclusionComparison", "()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder UseMultipleFragmentsExclusionComparison ()
			{
				// No-argument call to useMultipleFragmentsExclusionComparison.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("useMultipleFragmentsExclusionComparison.()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='withActivityCtx' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
			[global::Android.Runtime.Register ("withActivityCtx", "(Landroid/app/Activity;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder WithActivityCtx (global::Android.App.Activity? p0)
			{
				// No JNI reference is created here, so the finally block has nothing to delete and
				// only keeps p0 alive.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Activity goes to Java as IntPtr.Zero. Otherwise the wrapper's
					// existing handle is passed, without creating a new reference.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("withActivityCtx.(Landroid/app/Activity;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps the managed wrapper reachable until the Java call has finished, so the
					// garbage collector cannot collect it and release its Java reference while
					// Java is still using the raw handle.
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='withAppId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("withAppId", "(Ljava/lang/String;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder WithAppId (string? p0)
			{
				// String argument for withAppId, created and released in the same way as the other
				// string setters.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("withAppId.(Ljava/lang/String;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='withApplicationCtx' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[global::Android.Runtime.Register ("withApplicationCtx", "(Landroid/content/Context;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder WithApplicationCtx (global::Android.Content.Context? p0)
			{
				// Same handle-passing pattern as WithActivityCtx, but it accepts any Context.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Context is passed as a null reference. Otherwise the handle the
					// wrapper already owns is used directly.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("withApplicationCtx.(Landroid/content/Context;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps the Context wrapper alive through the call, since only its raw handle
					// was handed to Java.
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='withCertificate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("withCertificate", "(Ljava/lang/String;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder WithCertificate (string? p0)
			{
				// String overload of withCertificate. C# picks it by argument type, and its String
				// signature selects the matching Java overload.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("withCertificate.(Ljava/lang/String;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='withCertificate' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;java.lang.String&gt;']]"
			[global::Android.Runtime.Register ("withCertificate", "(Ljava/util/Collection;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder WithCertificate (global::System.Collections.Generic.ICollection<string?>? p0)
			{
				// Collection overload. ToLocalJniHandle produces a Java collection reference for
				// the managed collection, and the id's Collection signature selects the Java
				// overload that takes it.
				IntPtr native_p0 = global::Android.Runtime.JavaCollection<string?>.ToLocalJniHandle (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("withCertificate.(Ljava/util/Collection;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Releases the collection reference once the call is over, whether or not Java
					// threw.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
					// Keeps the managed collection reachable until the call has returned.
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='withCertificateBytes' and count(parameter)=1 and parameter[1][@type='byte[][]']]"
			[global::Android.Runtime.Register ("withCertificateBytes", "([[B)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder WithCertificateBytes (params byte[]?[]? p0)
			{
				// The params modifier lets callers pass arrays inline. WithCertificateBytes(a, b)
				// builds a two-element byte[][], and NewArray turns it into a Java array of byte
				// arrays as a local reference.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray<byte[]?> (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("withCertificateBytes.([[B)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Runs only for a non-null p0. The Java array's contents are copied back into
					// p0, so changes the Java method made to the elements show up in the managed
					// array, and then the array reference is deleted.
					if (p0 != null) {
						global::Android.Runtime.JNIEnv.CopyArray<byte[]?> (native_p0, p0);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
					}
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='withCertificateBytes' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;byte[]&gt;']]"
			[global::Android.Runtime.Register ("withCertificateBytes", "(Ljava/util/Collection;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder WithCertificateBytes (global::System.Collections.Generic.ICollection<byte[]?>? p0)
			{
				// Collection-of-byte-arrays overload of withCertificateBytes. The
				// (Ljava/util/Collection;) signature tells it apart from the array overload.
				IntPtr native_p0 = global::Android.Runtime.JavaCollection<byte[]?>.ToLocalJniHandle (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("withCertificateBytes.(Ljava/util/Collection;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Deletes the collection reference, then keeps p0 reachable until this point.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='withCertificates' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
			[global::Android.Runtime.Register ("withCertificates", "([Ljava/lang/String;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder WithCertificates (params string?[]? p0)
			{
				// Takes certificates as strings. WithCertificates("x", "y") produces a Java String
				// array of length 2.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("withCertificates.([Ljava/lang/String;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Copy-back and delete happen only for a non-null array, as in
					// WithCertificateBytes.
					if (p0 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
					}
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='withConfigurationUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("withConfigurationUrl", "(Ljava/lang/String;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder WithConfigurationUrl (string? p0)
			{
				// String argument for withConfigurationUrl, passed as a local Java String and
				// released in finally.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("withConfigurationUrl.(Ljava/lang/String;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='withCuid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("withCuid", "(Ljava/lang/String;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder WithCuid (string? p0)
			{
				// String argument for withCuid. The outer Cuid getter reads a string through the
				// Java method getCuid.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("withCuid.(Ljava/lang/String;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='withDeviceMonitorSessionRatio' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("withDeviceMonitorSessionRatio", "(I)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder WithDeviceMonitorSessionRatio (int p0)
			{
				// Primitive argument. The int goes straight into the argument slot, so there is no
				// reference to create, release or keep alive, and no try or finally is needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is stored in the slot as a JNI int value, unchanged.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("withDeviceMonitorSessionRatio.(I)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='withExecutionParams' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.Integer, java.lang.String&gt;']]"
			[global::Android.Runtime.Register ("withExecutionParams", "(Ljava/util/Map;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder WithExecutionParams (global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer?, string?>? p0)
			{
				// Converts the dictionary into a Java Map local reference. Its keys are Java
				// Integer objects, the same key type the Params getter returns.
				IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer?, string?>.ToLocalJniHandle (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("withExecutionParams.(Ljava/util/Map;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Deletes the map reference and then keeps p0 reachable until the call is
					// finished.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='withMonitorSessionRatio' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("withMonitorSessionRatio", "(I)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder WithMonitorSessionRatio (int p0)
			{
				// Same primitive pattern as WithDeviceMonitorSessionRatio, but it calls
				// withMonitorSessionRatio, and the value is passed without a range check.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("withMonitorSessionRatio.(I)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='withReportUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("withReportUrl", "(Ljava/lang/String;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder WithReportUrl (string? p0)
			{
				// String argument for withReportUrl, handled like the other string setters.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("withReportUrl.(Ljava/lang/String;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='withSDKType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("withSDKType", "(Ljava/lang/String;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder WithSDKType (string? p0)
			{
				// String argument for withSDKType, handled like the other string setters.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("withSDKType.(Ljava/lang/String;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='withScreensToExclude' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
			[global::Android.Runtime.Register ("withScreensToExclude", "([Ljava/lang/String;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder WithScreensToExclude (params string?[]? p0)
			{
				// Array overload of withScreensToExclude. WithScreensToExclude("A", "B") gives the
				// Java method a String array of two elements.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("withScreensToExclude.([Ljava/lang/String;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// For a non-null array, copies the Java elements back into p0 and deletes the
					// array reference.
					if (p0 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
					}
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='withScreensToExclude' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;java.lang.String&gt;']]"
			[global::Android.Runtime.Register ("withScreensToExclude", "(Ljava/util/Collection;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder WithScreensToExclude (global::System.Collections.Generic.ICollection<string?>? p0)
			{
				// Collection overload of withScreensToExclude, chosen when the argument is an
				// ICollection and not an array.
				IntPtr native_p0 = global::Android.Runtime.JavaCollection<string?>.ToLocalJniHandle (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("withScreensToExclude.(Ljava/util/Collection;)Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Releases the collection reference, then keeps p0 alive until the end.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='withSensitiveDataHardeningAnalytics' and count(parameter)=0]"
			[global::Android.Runtime.Register ("withSensitiveDataHardeningAnalytics", "()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder WithSensitiveDataHardeningAnalytics ()
			{
				// No-argument call to withSensitiveDataHardeningAnalytics, which returns a
				// builder.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("withSensitiveDataHardeningAnalytics.()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='withSensitiveDataHardeningConfiguration' and count(parameter)=0]"
			[global::Android.Runtime.Register ("withSensitiveDataHardeningConfiguration", "()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder WithSensitiveDataHardeningConfiguration ()
			{
				// No-argument call to withSensitiveDataHardeningConfiguration.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("withSensitiveDataHardeningConfiguration.()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='StartupSettings$StartupSettingsBuilder']/method[@name='withSensitiveDataHardeningStrict' and count(parameter)=0]"
			[global::Android.Runtime.Register ("withSensitiveDataHardeningStrict", "()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", "")]
			public unsafe global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder WithSensitiveDataHardeningStrict ()
			{
				// No-argument call to withSensitiveDataHardeningStrict, the last builder method.
				// Like the others, it wraps and returns the builder Java hands back.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("withSensitiveDataHardeningStrict.()Lcom/peldatec/mobile/StartupSettings$StartupSettingsBuilder;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.StartupSettings.StartupSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

		}
	}
}
