/*
 * Exposes a Java class's static API to C# by forwarding each call through JNI. Every wrapper turns
 * its .NET arguments into JNI argument values, invokes the Java static method named by a
 * "name.(signature)" key through the shared _members table, converts any result back, and then
 * releases whatever it created. Strings and maps passed in become local JNI references that the
 * method deletes in a finally block. Object arguments are passed by their existing handle and kept
 * reachable with GC.KeepAlive until the call returns. The nested interfaces describe Java callback
 * types: their Invoker classes let C# call a Java object that implements one, and their static n_
 * handlers let Java call a managed implementation.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.Hardware;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using Java.IO;
using GRange = global::Android.Runtime.Range;
using Com.Peldatec.Mobile;
namespace Com.Peldatec.Mobile
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']"
	[Register ("com/peldatec/mobile/Fennevel", DoNotGenerateAcw=true)]
	public sealed class Fennevel : global::Java.Lang.Object {
		/// <summary>
		/// Peer-member table bound to this JNI class name. Every static wrapper below finds its
		/// Java method through _members.StaticMethods using the exact "name.(signature)" string it
		/// passes. If a name or signature in one of those strings stops matching the Java class,
		/// that wrapper fails when it is called, not when this type loads.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/peldatec/mobile/Fennevel", typeof (global::Com.Peldatec.Mobile.Fennevel));

		/// <summary>
		/// JNI class handle for the Java class, taken from the same peer-member table. Inside the
		/// nested invoker classes, the name class_ref refers to their own instance field, not to
		/// this property.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning the shared table makes the base Java.Lang.Object resolve members against
			// this Java class rather than a base class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the base object which Java class and managed
			// type this wrapper stands for. Both come from _members, so they always match the
			// registered name.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer decides whether the wrapper takes
		/// ownership of it. No other constructor is declared, so code outside the assembly uses
		/// this class only through its static members.
		/// </summary>
		internal Fennevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		public static unsafe string Clse {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='getClse' and count(parameter)=0]"
			[Register ("getClse", "()Ljava/lang/String;", "")]
			get {
			// InvokeObjectMethod returns a local reference, and GetString with TransferLocalRef
			// reads it into a .NET string and releases it, so the caller is left holding no JNI
			// reference. A null Java string comes back as null.
			return Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getClse.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);

			}
		}
		public static unsafe string IntegrationId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='getIntegrationId' and count(parameter)=0]"
			[Register ("getIntegrationId", "()Ljava/lang/String;", "")]
			get {
			// Same conversion as Clse. Each read is a new JNI call, and nothing is stored on the
			// managed side.
			return Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getIntegrationId.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);

			}
		}
		public static unsafe bool IsStarted {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='isStarted' and count(parameter)=0]"
			[Register ("isStarted", "()Z", "")]
			get {
			// The boolean comes back as a JNI primitive, so unlike the string getters there is no
			// reference to release.
			return _members.StaticMethods.InvokeBooleanMethod ("isStarted.()Z", null);

			}
		}
		public static unsafe string SessionId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='getSessionId' and count(parameter)=0]"
			[Register ("getSessionId", "()Ljava/lang/String;", "")]
			get {
			// Each read calls Java again, so two reads can differ if the Java side changes the
			// value in between.
			return Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getSessionId.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);

			}
		}
		public static unsafe string Version {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='getVersion' and count(parameter)=0]"
			[Register ("getVersion", "()Ljava/lang/String;", "")]
			get {
			// Reads the string the same way as Clse, and GetString releases the local reference.
			return Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getVersion.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);

			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='adaptView' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("adaptView", "(Landroid/view/View;)V", "")]
		public static unsafe void AdaptView (global::Android.Views.View p0)
		{

			// The try/finally is there so GC.KeepAlive runs even when the Java call throws.
			try {
				// Stack-allocated argument slot that is freed when the method returns, so there is
				// no native memory to release.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view is sent as a zero handle, which Java receives as null. No check is
				// made here, so the Java method decides what null means.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("adaptView.(Landroid/view/View;)V", __args);
			} finally {
				// Keeps the managed View reachable until the call has finished. Without this, the
				// collector could finalize it mid-call and release the Java reference whose raw
				// handle is sitting in __args.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='b' and count(parameter)=0]"
		[Register ("b", "()V", "")]
		public static unsafe void B ()
		{

			// Calls the Java static method b, which takes no arguments and returns nothing, so
			// there is nothing to convert or release.
			_members.StaticMethods.InvokeVoidMethod ("b.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='disableViewSensitivity' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("disableViewSensitivity", "(Landroid/view/View;)V", "")]
		public static unsafe void DisableViewSensitivity (global::Android.Views.View p0)
		{

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null-to-zero-handle conversion as AdaptView.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// This key picks the Java overload that takes only a View. The two-argument
				// overload below uses a different signature string, and C# overload resolution
				// decides which wrapper runs.
				_members.StaticMethods.InvokeVoidMethod ("disableViewSensitivity.(Landroid/view/View;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='disableViewSensitivity' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='com.peldatec.mobile.VisibilityFlags']]"
		[Register ("disableViewSensitivity", "(Landroid/view/View;Lcom/peldatec/mobile/VisibilityFlags;)V", "")]
		public static unsafe void DisableViewSensitivity (global::Android.Views.View p0, global::Com.Peldatec.Mobile.VisibilityFlags p1)
		{

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// VisibilityFlags is passed by its own Handle with no cast because it is already a
				// concrete wrapper type. Null becomes Java null.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
				_members.StaticMethods.InvokeVoidMethod ("disableViewSensitivity.(Landroid/view/View;Lcom/peldatec/mobile/VisibilityFlags;)V", __args);
			} finally {
				// Both arguments are kept alive because both raw handles sit in __args for the
				// whole call.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='endScreen' and count(parameter)=0]"
		[Register ("endScreen", "()V", "")]
		public static unsafe void EndScreen ()
		{

			// Takes no arguments. Nothing in this class checks that StartScreen was called first;
			// any ordering rule lives on the Java side.
			_members.StaticMethods.InvokeVoidMethod ("endScreen.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='flushEvents' and count(parameter)=1 and parameter[1][@type='com.peldatec.mobile.Fennevel.ActionCallback']]"
		[Register ("flushEvents", "(Lcom/peldatec/mobile/Fennevel$ActionCallback;)Z", "")]
		public static unsafe bool FlushEvents (global::Com.Peldatec.Mobile.Fennevel.IActionCallback? p0)
		{

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object means the callback must be a Java-bound object. A
				// C# type that implements IActionCallback some other way throws
				// InvalidCastException here, before Java is reached. A null callback is sent as
				// Java null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The boolean is returned exactly as the Java method gives it. Whether OnSuccess
				// or OnFailure runs before or after this return is decided on the Java side.
				return _members.StaticMethods.InvokeBooleanMethod ("flushEvents.(Lcom/peldatec/mobile/Fennevel$ActionCallback;)Z", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='flushEventsSync' and count(parameter)=1 and parameter[1][@type='com.peldatec.mobile.Fennevel.ActionCallback']]"
		[Register ("flushEventsSync", "(Lcom/peldatec/mobile/Fennevel$ActionCallback;)Z", "")]
		public static unsafe bool FlushEventsSync (global::Com.Peldatec.Mobile.Fennevel.IActionCallback? p0)
		{

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Marshals the same way as FlushEvents; only the Java method name in the key
				// differs, so any difference in blocking comes from Java.
				return _members.StaticMethods.InvokeBooleanMethod ("flushEventsSync.(Lcom/peldatec/mobile/Fennevel$ActionCallback;)Z", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='generateSessionLink' and count(parameter)=0]"
		[Register ("generateSessionLink", "()Ljava/lang/String;", "")]
		public static unsafe string GenerateSessionLink ()
		{

			// Converts the returned Java string the same way as the property getters, releasing
			// the local reference inside GetString.
			return Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("generateSessionLink.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='getSdkUserAgent' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getSdkUserAgent", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string GetSdkUserAgent (global::Android.Content.Context p0)
		{

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The result is held in __rm so the finally block keeps the Context alive until
				// the call has returned.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getSdkUserAgent.(Landroid/content/Context;)Ljava/lang/String;", __args);
				// GetString takes over the returned local reference and releases it after copying
				// out the string.
				return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='integrationTokens' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("integrationTokens", "(I)Ljava/util/Map;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, string>? IntegrationTokens (int p0)
		{

			// The lookup key is a constant. The int argument needs no conversion or cleanup, which
			// is why the finally block has nothing to do.
			const string __id = "integrationTokens.(I)Ljava/util/Map;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A C# int maps directly onto a Java int; for example, passing
				// IntegrationTypeCrashlytics sends 1.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// FromJniHandle wraps the returned java.util.Map as an IDictionary and takes over
				// the local reference. A null map from Java gives null, which is why the return
				// type is nullable.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='isIntegrationTokensReady' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isIntegrationTokensReady", "(I)Z", "")]
		public static unsafe bool IsIntegrationTokensReady (int p0)
		{

			const string __id = "isIntegrationTokensReady.(I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Returns the Java boolean unchanged. The int is passed by value, so no JNI
				// reference is created.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='onScreenLoadBegin' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onScreenLoadBegin", "(Ljava/lang/String;)V", "")]
		public static unsafe void OnScreenLoadBegin (string? p0)
		{

			// NewString creates a Java string as a local reference, or a zero handle for a null
			// argument. It runs before the try, so the finally only deletes a reference that was
			// actually made.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("onScreenLoadBegin.(Ljava/lang/String;)V", __args);
			} finally {
				// While managed code keeps running on an attached thread, local references stay
				// alive until deleted, so each call frees its own to stop the JNI local reference
				// table from filling.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='onScreenLoaded' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onScreenLoaded", "(Ljava/lang/String;)V", "")]
		public static unsafe void OnScreenLoaded (string? p0)
		{

			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Marshals the same way as OnScreenLoadBegin; the three screen-load methods differ
				// only in the Java method they call.
				_members.StaticMethods.InvokeVoidMethod ("onScreenLoaded.(Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='onScreenUnload' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onScreenUnload", "(Ljava/lang/String;)V", "")]
		public static unsafe void OnScreenUnload (string? p0)
		{

			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Same string handling as OnScreenLoadBegin, with the local reference deleted in
				// the finally.
				_members.StaticMethods.InvokeVoidMethod ("onScreenUnload.(Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='optIn' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("optIn", "(Landroid/content/Context;)V", "")]
		public static unsafe void OptIn (global::Android.Content.Context p0)
		{

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Context is passed by handle, and null becomes Java null. No local reference
				// is created, so only KeepAlive is needed afterwards.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("optIn.(Landroid/content/Context;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='optOut' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("optOut", "(Landroid/content/Context;)V", "")]
		public static unsafe void OptOut (global::Android.Content.Context p0)
		{

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Same marshalling as OptIn, against the optOut Java method.
				_members.StaticMethods.InvokeVoidMethod ("optOut.(Landroid/content/Context;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='pauseSession' and count(parameter)=0]"
		[Register ("pauseSession", "()V", "")]
		public static unsafe void PauseSession ()
		{

			// Takes no arguments and returns nothing. The matching ResumeSession is a separate
			// call, and this class keeps no paused state of its own.
			_members.StaticMethods.InvokeVoidMethod ("pauseSession.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='reportCustomEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("reportCustomEvent", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void ReportCustomEvent (string? p0, string? p1)
		{

			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			// One local string reference per argument. The finally deletes both, and either may be
			// a zero handle if its argument is null.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Java picks this overload through the two-String signature. The overload below
				// sends a map as the second argument instead.
				_members.StaticMethods.InvokeVoidMethod ("reportCustomEvent.(Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='reportCustomEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[Register ("reportCustomEvent", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
		public static unsafe void ReportCustomEvent (string? p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? p1)
		{

			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			// ToLocalJniHandle gives a local reference to a java.util.Map for the dictionary, or
			// zero for null. Values must already be Java.Lang.Object, so the caller wraps numbers
			// and strings as Java objects.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod ("reportCustomEvent.(Ljava/lang/String;Ljava/util/Map;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the managed dictionary reachable until after the call and after its local
				// map reference has been deleted.
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='reportError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("reportError", "(Ljava/lang/Throwable;)V", "")]
		public static unsafe void ReportError (global::Java.Lang.Throwable? p0)
		{

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Throwable is already a Java.Lang.Object type, so its Handle is read directly
				// without a cast.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				_members.StaticMethods.InvokeVoidMethod ("reportError.(Ljava/lang/Throwable;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='resumeSession' and count(parameter)=0]"
		[Register ("resumeSession", "()V", "")]
		public static unsafe void ResumeSession ()
		{

			// Takes no arguments and returns nothing, mirroring PauseSession.
			_members.StaticMethods.InvokeVoidMethod ("resumeSession.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='setExecutionParams' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.Integer, java.lang.String&gt;']]"
		[Register ("setExecutionParams", "(Ljava/util/Map;)V", "")]
		public static unsafe void SetExecutionParams (global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, string>? p0)
		{

			// Keys are Java Integer objects, not C# ints, so a caller writes new
			// Java.Lang.Integer(5) rather than 5. The resulting local map reference is deleted in
			// the finally.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer, string>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("setExecutionParams.(Ljava/util/Map;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='setScreenAsSensitive' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("setScreenAsSensitive", "(Landroid/app/Activity;)V", "")]
		public static unsafe void SetScreenAsSensitive (global::Android.App.Activity? p0)
		{

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// This overload takes an Activity and the next takes a screen-name string. A bare
				// null argument is ambiguous between them and has to be cast to one type.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("setScreenAsSensitive.(Landroid/app/Activity;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='setScreenAsSensitive' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setScreenAsSensitive", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetScreenAsSensitive (string? p0)
		{

			// String overload: the screen name becomes a local Java string that is deleted after
			// the call.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("setScreenAsSensitive.(Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='setSessionCallback' and count(parameter)=1 and parameter[1][@type='com.peldatec.mobile.SessionCallback']]"
		[Register ("setSessionCallback", "(Lcom/peldatec/mobile/SessionCallback;)V", "")]
		public static unsafe void SetSessionCallback (global::Com.Peldatec.Mobile.ISessionCallback p0)
		{

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same cast rule as FlushEvents: the callback must derive from Java.Lang.Object.
				// The parameter is not marked nullable, but null still reaches Java as a zero
				// handle.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("setSessionCallback.(Lcom/peldatec/mobile/SessionCallback;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='setUserProperty' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("setUserProperty", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void SetUserProperty (string? p0, string? p1)
		{

			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Both strings are passed in argument order, and both local references are deleted
				// in the finally.
				_members.StaticMethods.InvokeVoidMethod ("setUserProperty.(Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='setViewAsSensitive' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("setViewAsSensitive", "(Landroid/view/View;)V", "")]
		public static unsafe void SetViewAsSensitive (global::Android.Views.View p0)
		{

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Single-argument overload, selected on the Java side by the View-only signature.
				_members.StaticMethods.InvokeVoidMethod ("setViewAsSensitive.(Landroid/view/View;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='setViewAsSensitive' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='com.peldatec.mobile.VisibilityFlags']]"
		[Register ("setViewAsSensitive", "(Landroid/view/View;Lcom/peldatec/mobile/VisibilityFlags;)V", "")]
		public static unsafe void SetViewAsSensitive (global::Android.Views.View p0, global::Com.Peldatec.Mobile.VisibilityFlags p1)
		{

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The flags object is passed by handle, and null becomes Java null.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
				_members.StaticMethods.InvokeVoidMethod ("setViewAsSensitive.(Landroid/view/View;Lcom/peldatec/mobile/VisibilityFlags;)V", __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='start' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("start", "(Landroid/content/Context;)V", "")]
		public static unsafe void Start (global::Android.Content.Context p0)
		{

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Start has two overloads: this one takes a Context and the other takes a
				// StartupSettings. Each is registered under its own signature string.
				_members.StaticMethods.InvokeVoidMethod ("start.(Landroid/content/Context;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='start' and count(parameter)=1 and parameter[1][@type='com.peldatec.mobile.StartupSettings']]"
		[Register ("start", "(Lcom/peldatec/mobile/StartupSettings;)V", "")]
		public static unsafe void Start (global::Com.Peldatec.Mobile.StartupSettings p0)
		{

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// StartupSettings is a wrapper type, so its Handle is read without a cast, and
				// null becomes Java null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				_members.StaticMethods.InvokeVoidMethod ("start.(Lcom/peldatec/mobile/StartupSettings;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='startScreen' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("startScreen", "(Ljava/lang/String;)V", "")]
		public static unsafe void StartScreen (string? p0)
		{

			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// One-argument form; the overload below also sends an int.
				_members.StaticMethods.InvokeVoidMethod ("startScreen.(Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='startScreen' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("startScreen", "(Ljava/lang/String;I)V", "")]
		public static unsafe void StartScreen (string? p0, int p1)
		{

			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The second argument is sent as a Java int; StartScreen("home", 3) sends the
				// string "home" and the int 3.
				__args [1] = new JniArgumentValue (p1);
				_members.StaticMethods.InvokeVoidMethod ("startScreen.(Ljava/lang/String;I)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "")]
		public static unsafe void Stop ()
		{

			// Takes no arguments. IsStarted reads the Java-side state, and this class keeps no
			// copy of it.
			_members.StaticMethods.InvokeVoidMethod ("stop.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/method[@name='trackView' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("trackView", "(Landroid/view/View;)Z", "")]
		public static unsafe bool TrackView (global::Android.Views.View p0)
		{

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Returns the Java boolean directly. The View is kept alive in the finally while
				// that value is produced.
				return _members.StaticMethods.InvokeBooleanMethod ("trackView.(Landroid/view/View;)Z", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/interface[@name='ActionCallback']"
		[Register ("com/peldatec/mobile/Fennevel$ActionCallback", "", "Com.Peldatec.Mobile.Fennevel/IActionCallbackInvoker")]
		public interface IActionCallback : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/interface[@name='ActionCallback']/method[@name='onFailure' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
			[Register ("onFailure", "(Ljava/lang/Throwable;)V", "GetOnFailure_Ljava_lang_Throwable_Handler:Com.Peldatec.Mobile.Fennevel/IActionCallbackInvoker, FennevelMaui.ANDROID")]
			void OnFailure (global::Java.Lang.Throwable p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/interface[@name='ActionCallback']/method[@name='onSuccess' and count(parameter)=0]"
			[Register ("onSuccess", "()V", "GetOnSuccessHandler:Com.Peldatec.Mobile.Fennevel/IActionCallbackInvoker, FennevelMaui.ANDROID")]
			void OnSuccess ();

		}

		/// <summary>
		/// Wraps a Java object that implements ActionCallback, so managed code can call it through
		/// IActionCallback. The Register attribute on IActionCallback names this class as its
		/// invoker, and the Register name here ties it to the same Java interface.
		/// </summary>
		[global::Android.Runtime.Register ("com/peldatec/mobile/Fennevel$ActionCallback", DoNotGenerateAcw=true)]
		internal class IActionCallbackInvoker : global::Java.Lang.Object, IActionCallback {
			/// <summary>
			/// Separate peer table for the Java interface type, not for Fennevel.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/peldatec/mobile/Fennevel$ActionCallback", typeof (IActionCallbackInvoker));

			/// <summary>
			/// Handle of the interface class itself. Validate uses it for the instance check.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Unlike in Fennevel, ThresholdClass here is the wrapped object's own runtime
				// class (class_ref), not the interface class.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's class. It is created in the constructor,
			/// freed in Dispose, and used to look up the method IDs below.
			/// </summary>
			IntPtr class_ref;

			public static IActionCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// Returns the managed wrapper for the handle, typed as IActionCallback. transfer
				// says whether ownership of the handle passes to it.
				return global::Java.Lang.Object.GetObject<IActionCallback> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Runs as the base-constructor argument, so a handle of the wrong type throws
				// InvalidCastException before any wrapper state exists. The message names the
				// handle's actual Java class.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.peldatec.mobile.Fennevel.ActionCallback"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Zeroing class_ref after deleting it means a second Dispose skips the delete
				// instead of freeing the same global reference again.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				// The base dispose runs last, after the class reference has been released.
				base.Dispose (disposing);
			}

			public IActionCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference. It is promoted to a global one because
				// class_ref must outlive this constructor, and the local copy is then deleted.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate cached after its first creation, so every registration reuses one instance.
			/// </summary>
			static Delegate? cb_onFailure_Ljava_lang_Throwable_;
#pragma warning disable 0169
			/// <summary>
			/// Found through the "GetOnFailure_..._Handler" connector string on
			/// IActionCallback.OnFailure. The delegate it returns becomes the native entry that
			/// Java's onFailure calls.
			/// </summary>
			static Delegate GetOnFailure_Ljava_lang_Throwable_Handler ()
			{
				if (cb_onFailure_Ljava_lang_Throwable_ == null)
					cb_onFailure_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFailure_Ljava_lang_Throwable_);
				return cb_onFailure_Ljava_lang_Throwable_;
			}

			/// <summary>
			/// Runs when Java calls onFailure on a managed implementation. Both handles are
			/// borrowed from the JNI call (DoNotTransfer), resolved to managed objects, and the
			/// call is forwarded to the managed OnFailure.
			/// </summary>
			static void n_OnFailure_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				IActionCallback __this = global::Java.Lang.Object.GetObject<IActionCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Throwable? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.OnFailure (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker instance. Zero means it has not been looked up yet, and
			/// the first call resolves it against class_ref.
			/// </summary>
			IntPtr id_onFailure_Ljava_lang_Throwable_;
			public unsafe void OnFailure (global::Java.Lang.Throwable p0)
			{
				if (id_onFailure_Ljava_lang_Throwable_ == IntPtr.Zero)
					id_onFailure_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onFailure", "(Ljava/lang/Throwable;)V");
				JValue* __args = stackalloc JValue [1];
				// The Throwable is passed by handle, and null becomes Java null.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
				// Invokes onFailure on the wrapped Java object itself, not on a static member.
				JNIEnv.CallVoidMethod (Handle, id_onFailure_Ljava_lang_Throwable_, __args);
			}

			/// <summary>
			/// Cached delegate for onSuccess, filled by GetOnSuccessHandler on first use.
			/// </summary>
			static Delegate? cb_onSuccess;
#pragma warning disable 0169
			static Delegate GetOnSuccessHandler ()
			{
				if (cb_onSuccess == null)
					cb_onSuccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSuccess);
				return cb_onSuccess;
			}

			/// <summary>
			/// Java-to-managed entry for onSuccess. The call has no arguments, so only the receiver
			/// has to be resolved before forwarding.
			/// </summary>
			static void n_OnSuccess (IntPtr jnienv, IntPtr native__this)
			{
				IActionCallback __this = global::Java.Lang.Object.GetObject<IActionCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnSuccess ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache for the onSuccess method ID; zero until the first call.
			/// </summary>
			IntPtr id_onSuccess;
			public void OnSuccess ()
			{
				if (id_onSuccess == IntPtr.Zero)
					id_onSuccess = JNIEnv.GetMethodID (class_ref, "onSuccess", "()V");
				// No arguments are passed, so this uses the CallVoidMethod overload without an
				// argument array.
				JNIEnv.CallVoidMethod (Handle, id_onSuccess);
			}

		}

		/// <summary>
		/// Integer constants mapped by their Register names to the Java static fields. Because they
		/// are const, their values are fixed here rather than read from Java at run time.
		/// </summary>
		[Register ("INTEGRATION_TYPE_APPSFLYER")]
		public const int IntegrationTypeAppsflyer = 0;

		[Register ("INTEGRATION_TYPE_CRASHLYTICS")]
		public const int IntegrationTypeCrashlytics = 1;
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/interface[@name='ExternalPlatformEngine']"
		[Register ("com/peldatec/mobile/Fennevel$ExternalPlatformEngine", "", "Com.Peldatec.Mobile.Fennevel/IExternalPlatformEngineInvoker")]
		public interface IExternalPlatformEngine : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath interface reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/class[@name='ExternalPlatformEngine']/interface[@name='Callback']"
			[Register ("com/peldatec/mobile/Fennevel$ExternalPlatformEngine$Callback", "", "Com.Peldatec.Mobile.Fennevel/IExternalPlatformEngine/ICallbackInvoker")]
			public interface ICallback : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

				// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/class[@name='ExternalPlatformEngine']/interface[@name='Callback']/method[@name='error' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object']]"
				[Register ("error", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V", "GetError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_Handler:Com.Peldatec.Mobile.Fennevel/IExternalPlatformEngine/ICallbackInvoker, FennevelMaui.ANDROID")]
				void Error (string? p0, string? p1, global::Java.Lang.Object? p2);

				// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='Fennevel']/class[@name='ExternalPlatformEngine']/interface[@name='Callback']/method[@name='success' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
				[Register ("success", "(Ljava/lang/Object;)V", "GetSuccess_Ljava_lang_Object_Handler:Com.Peldatec.Mobile.Fennevel/IExternalPlatformEngine/ICallbackInvoker, FennevelMaui.ANDROID")]
				void Success (global::Java.Lang.Object? p0);

			}

			/// <summary>
			/// Wraps a Java object that implements ExternalPlatformEngine.Callback, so managed code
			/// can call its error and success methods. It follows the same validate,
			/// hold-class-reference and dispose pattern as IActionCallbackInvoker.
			/// </summary>
			[global::Android.Runtime.Register ("com/peldatec/mobile/Fennevel$ExternalPlatformEngine$Callback", DoNotGenerateAcw=true)]
			internal class ICallbackInvoker : global::Java.Lang.Object, ICallback {
				/// <summary>
				/// Peer table for the nested Callback interface class.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/peldatec/mobile/Fennevel$ExternalPlatformEngine$Callback", typeof (ICallbackInvoker));

				static IntPtr java_class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					// Answers with the wrapped object's runtime class, the same as the other
					// invokers.
					get { return class_ref; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Global class reference owned by this instance and released in Dispose.
				/// </summary>
				IntPtr class_ref;

				public static ICallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
				{
					return global::Java.Lang.Object.GetObject<ICallback> (handle, transfer);
				}

				static IntPtr Validate (IntPtr handle)
				{
					// Rejects handles that are not instances of Callback, before the base wrapper
					// is constructed.
					if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
						throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.peldatec.mobile.Fennevel.ExternalPlatformEngine.Callback"));
					return handle;
				}

				protected override void Dispose (bool disposing)
				{
					// Releases the class reference at most once, then lets the base dispose the
					// object handle.
					if (this.class_ref != IntPtr.Zero)
						JNIEnv.DeleteGlobalRef (this.class_ref);
					this.class_ref = IntPtr.Zero;
					base.Dispose (disposing);
				}

				public ICallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
				{
					// Promotes the object's class to a global reference for later method-ID
					// lookups, then deletes the temporary local reference.
					IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
					this.class_ref = JNIEnv.NewGlobalRef (local_ref);
					JNIEnv.DeleteLocalRef (local_ref);
				}

				static Delegate? cb_error_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_;
#pragma warning disable 0169
				static Delegate GetError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_Handler ()
				{
					// Built lazily and reused. The delegate cast fixes the native shape as the
					// environment, the receiver and three object handles.
					if (cb_error_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_ == null)
						cb_error_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Error_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_);
					return cb_error_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_;
				}

				/// <summary>
				/// Java-to-managed entry for error. The two strings are copied out without taking
				/// ownership, because Java owns those references for the duration of the call.
				/// </summary>
				static void n_Error_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
				{
					ICallback __this = global::Java.Lang.Object.GetObject<ICallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
					string? p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
					// The third argument is resolved as a plain Java.Lang.Object, so the managed
					// Error receives no more specific type.
					global::Java.Lang.Object? p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p2, JniHandleOwnership.DoNotTransfer)!;
					__this.Error (p0, p1, p2);
				}
#pragma warning restore 0169

				/// <summary>
				/// Per-instance cache for the error method ID; zero until the first call.
				/// </summary>
				IntPtr id_error_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_;
				public unsafe void Error (string? p0, string? p1, global::Java.Lang.Object? p2)
				{
					if (id_error_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_ == IntPtr.Zero)
						id_error_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "error", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V");
					// Each string becomes a local Java string, or a zero handle if null.
					IntPtr native_p0 = JNIEnv.NewString (p0);
					IntPtr native_p1 = JNIEnv.NewString (p1);
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (native_p1);
					// The payload object is passed by its existing handle, so it needs no deletion
					// afterwards.
					__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
					JNIEnv.CallVoidMethod (Handle, id_error_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_, __args);
					// Both local string references are deleted after CallVoidMethod returns.
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
				}

				static Delegate? cb_success_Ljava_lang_Object_;
#pragma warning disable 0169
				static Delegate GetSuccess_Ljava_lang_Object_Handler ()
				{
					// Created once and reused. The delegate shape is the environment, the receiver
					// and one object handle.
					if (cb_success_Ljava_lang_Object_ == null)
						cb_success_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Success_Ljava_lang_Object_);
					return cb_success_Ljava_lang_Object_;
				}

				/// <summary>
				/// Java-to-managed entry for success. It resolves the receiver and payload from
				/// borrowed handles and forwards them to the managed Success.
				/// </summary>
				static void n_Success_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
				{
					ICallback __this = global::Java.Lang.Object.GetObject<ICallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer)!;
					__this.Success (p0);
				}
#pragma warning restore 0169

				IntPtr id_success_Ljava_lang_Object_;
				public unsafe void Success (global::Java.Lang.Object? p0)
				{
					// Looks up the success method ID on first use against the wrapped object's
					// class.
					if (id_success_Ljava_lang_Object_ == IntPtr.Zero)
						id_success_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "success", "(Ljava/lang/Object;)V");
					JValue* __args = stackalloc JValue [1];
					// A null payload is sent as Java null; otherwise its existing handle is
					// passed.
					__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					JNIEnv.CallVoidMethod (Handle, id_success_Ljava_lang_Object_, __args);
				}

			}

		}

		/// <summary>
		/// Wraps a Java ExternalPlatformEngine object. The interface declares no methods of its
		/// own, only the nested Callback, so this invoker only validates the type, holds the class
		/// reference and disposes it.
		/// </summary>
		[global::Android.Runtime.Register ("com/peldatec/mobile/Fennevel$ExternalPlatformEngine", DoNotGenerateAcw=true)]
		internal class IExternalPlatformEngineInvoker : global::Java.Lang.Object, IExternalPlatformEngine {
			/// <summary>
			/// Peer table for the ExternalPlatformEngine interface class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/peldatec/mobile/Fennevel$ExternalPlatformEngine", typeof (IExternalPlatformEngineInvoker));

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Answers with the wrapped object's runtime class, consistent with the other
				// invokers.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's class. Only this constructor and Dispose
			/// touch it, because there are no interface methods to look up.
			/// </summary>
			IntPtr class_ref;

			public static IExternalPlatformEngine? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// Resolves the handle to a managed IExternalPlatformEngine; transfer controls
				// ownership as in the other GetObject methods.
				return global::Java.Lang.Object.GetObject<IExternalPlatformEngine> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Throws InvalidCastException naming the actual Java class when the handle does
				// not implement ExternalPlatformEngine.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.peldatec.mobile.Fennevel.ExternalPlatformEngine"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deletes the global class reference only if it is set, then clears it so a
				// repeated Dispose does nothing here.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IExternalPlatformEngineInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Holds the object's class as a global reference, the same as the other invokers,
				// even though no method IDs are resolved against it.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

		}
	}
}
