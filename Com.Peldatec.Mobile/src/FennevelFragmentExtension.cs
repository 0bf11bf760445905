/*
 * Binds managed types to Java classes and interfaces in com.peldatec.mobile through JNI. The peer
 * classes wrap a Java object handle and send their constructors, static and instance methods, and
 * static fields through a per-type JniPeerMembers cache. The invoker classes wrap Java objects
 * that implement an interface: each one checks the handle against that interface and calls methods
 * by IDs looked up on the object's own class. In the managed-to-Java direction, arguments are
 * packed into stack-allocated JniArgumentValue arrays. In the Java-to-managed direction, lazily
 * built delegates find the managed peer and forward the call to it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Peldatec.Mobile {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='FennevelFragmentExtension']"
	[global::Android.Runtime.Register ("com/peldatec/mobile/FennevelFragmentExtension", DoNotGenerateAcw=true)]
	public sealed class FennevelFragmentExtension : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every instance; it caches the Java class reference and the member IDs, which
		/// are looked up by "name.signature" keys such as the one passed to InvokeVoidMethod below.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/peldatec/mobile/FennevelFragmentExtension", typeof (FennevelFragmentExtension));

		/// <summary>
		/// Hides the base class_ref with the handle of this type's own Java class, resolved through
		/// _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type this
		/// binding level stands for; both come from the same _members cache.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		 /// <summary>
		 /// Wraps a Java object that already exists; transfer decides whether the wrapper takes
		 /// over javaReference, for example releasing a local reference after making its own.
		 /// </summary>
		 internal FennevelFragmentExtension (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='FennevelFragmentExtension']/constructor[@name='FennevelFragmentExtension' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FennevelFragmentExtension () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached to this peer, so no second
			// one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance returns a reference to a new Java object for the runtime
				// type GetType(), and SetHandle binds it to this peer while taking ownership of
				// the local reference. FinishCreateInstance then completes the "()V" construction,
				// so the peer is already bound when construction finishes.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='FennevelFragmentExtension']/method[@name='setViewAsSensitive' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='com.peldatec.mobile.VisibilityFlags']]"
		[global::Android.Runtime.Register ("setViewAsSensitive", "(Landroid/view/View;Lcom/peldatec/mobile/VisibilityFlags;)V", "")]
		public static unsafe void SetViewAsSensitive (global::Android.Views.View? p0, global::Com.Peldatec.Mobile.VisibilityFlags p1)
		{
			try {
				// One slot per parameter; a null view or null flags object is passed to Java as a
				// null reference (IntPtr.Zero).
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
				// The key must match the Java method's name and JNI signature exactly, or the
				// static method lookup fails.
				_members.StaticMethods.InvokeVoidMethod ("setViewAsSensitive.(Landroid/view/View;Lcom/peldatec/mobile/VisibilityFlags;)V", __args);
			} finally {
				// Keeps both managed wrappers reachable until the Java call has returned, so their
				// handles cannot be collected while Java is still using them.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}
	}
}

namespace Com.Peldatec.Mobile {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.peldatec.mobile']/interface[@name='FennevelDisplayable']"
	[Register ("com/peldatec/mobile/FennevelDisplayable", DoNotGenerateAcw=true)]
	internal class IFennevelDisplayableInvoker : global::Java.Lang.Object, IFennevelDisplayable {
		/// <summary>
		/// Global reference to the wrapped object's concrete Java class; it is created in the
		/// constructor and released in Dispose, and method IDs are looked up on it rather than on
		/// the interface.
		/// </summary>
		IntPtr class_ref;

		//    abstract java.lang.String displayName()
		IntPtr id_displayName;

		/// <summary>
		/// The interface's own class, used only by Validate; class_ref instead holds the object's
		/// concrete class.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike the sealed classes, this returns the per-instance concrete class and not the
		/// shared interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IFennevelDisplayable? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IFennevelDisplayable> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf checks the handle against the interface; on a mismatch, the exception
			// message names the object's actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.peldatec.mobile.FennevelDisplayable'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the global class reference at most once, because zeroing it makes a
			// repeated Dispose skip the delete; the base disposal that follows releases the object
			// handle.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before the base constructor. A handle whose object is not a
		/// FennevelDisplayable throws InvalidCastException before any peer takes ownership of it.
		/// </summary>
		public IFennevelDisplayableInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is promoted to a global one so it
			// outlives the current JNI frame. The local reference is then deleted so it does not
			// occupy the local-reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Built on the first request and reused for every later one.
		/// </summary>
		static Delegate? cb_displayName;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate that Java invokes for displayName, wrapping n_DisplayName.
		/// </summary>
		static Delegate GetDisplayNameHandler ()
		{
			if (cb_displayName == null)
				cb_displayName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_DisplayName);
			return cb_displayName;
		}

		/// <summary>
		/// Java-to-managed path: DoNotTransfer leaves Java as owner of native__this. The managed
		/// DisplayName result is turned into a new Java string and returned as a local reference.
		/// </summary>
		static IntPtr n_DisplayName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IFennevelDisplayable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.DisplayName ());
		}
#pragma warning restore 0169

		public string? DisplayName ()
		{
			// Managed-to-Java path: the method ID is fetched on first use from the concrete
			// class_ref.
			if (id_displayName == IntPtr.Zero)
				id_displayName = JNIEnv.GetMethodID (class_ref, "displayName", "()Ljava/lang/String;");
			// TransferLocalRef lets GetString release the returned jstring's local reference after
			// converting it.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_displayName), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Peer members for the interface type; java_class_ref reads the interface class handle
		/// from here.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/peldatec/mobile/FennevelDisplayable", typeof (IFennevelDisplayableInvoker));
	}

}

namespace Com.Peldatec.Mobile {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='FennevelJobX']"
	[global::Android.Runtime.Register ("com/peldatec/mobile/FennevelJobX", DoNotGenerateAcw=true)]
	public sealed class FennevelJobX : global::Androidx.Core.App.FennevelSafeJobIntentService {
		/// <summary>
		/// Per-type cache for this service subclass, used by the constructor and by A.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/peldatec/mobile/FennevelJobX", typeof (FennevelJobX));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		 internal FennevelJobX (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='FennevelJobX']/constructor[@name='FennevelJobX' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FennevelJobX () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when one is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// This method overrides an abstract (not virtual) base class method (that cannot be invoked)
		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.core.app']/class[@name='JobIntentService']/method[@name='a' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[global::Android.Runtime.Register ("a", "(Landroid/content/Intent;)V", "")]
		public unsafe override void A (global::Android.Content.Intent? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Dispatches virtually, so the Java object's own implementation of "a" runs with
				// the intent handle, or IntPtr.Zero for a null intent.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("a.(Landroid/content/Intent;)V", this, __args);
			} finally {
				// Keeps the intent wrapper alive until the call returns.
				GC.KeepAlive (p0);
			}
		}
	}
}

namespace Com.Peldatec.Mobile {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='FennevelOkHttpProvider']"
	[global::Android.Runtime.Register ("com/peldatec/mobile/FennevelOkHttpProvider", DoNotGenerateAcw=true)]
	public sealed class FennevelOkHttpProvider : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='FennevelOkHttpProvider']/field[@name='c']"
		[global::Android.Runtime.Register ("c")]
		public static global::Com.Peldatec.Mobile.FennevelOkHttpProvider? C {
			// Reads the static Java field "c"; the local reference it returns is handed to the
			// wrapper, and a null field gives null.
			get {
				const string __id = "c.Lcom/peldatec/mobile/FennevelOkHttpProvider;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.FennevelOkHttpProvider> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "c.Lcom/peldatec/mobile/FennevelOkHttpProvider;";
				// Makes a local reference, or zero for null, to pass to SetValue. The finally
				// block deletes it even if SetValue throws, while the Java field keeps its own
				// reference.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Per-type cache shared by the field accessors, the constructor and A.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/peldatec/mobile/FennevelOkHttpProvider", typeof (FennevelOkHttpProvider));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		 internal FennevelOkHttpProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='FennevelOkHttpProvider']/constructor[@name='FennevelOkHttpProvider' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FennevelOkHttpProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached Java object makes the constructor return without creating another.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.peldatec.mobile']/class[@name='FennevelOkHttpProvider']/method[@name='a' and count(parameter)=0]"
		[global::Android.Runtime.Register ("a", "()Lcom/peldatec/mobile/FennevelOkHttpProvider;", "")]
		public static unsafe global::Com.Peldatec.Mobile.FennevelOkHttpProvider? A ()
		{
			const string __id = "a.()Lcom/peldatec/mobile/FennevelOkHttpProvider;";

			// Calls the static no-argument Java method "a" with no argument array.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// The returned local reference is taken over by the wrapper, and a null result gives
			// null.
			return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.FennevelOkHttpProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}

namespace Com.Peldatec.Mobile {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.peldatec.mobile']/interface[@name='FennevelFullscreenFlutterView']"
	[Register ("com/peldatec/mobile/FennevelFullscreenFlutterView", DoNotGenerateAcw=true)]
	internal class IFennevelFullscreenFlutterViewInvoker : global::Java.Lang.Object, IFennevelFullscreenFlutterView {
		/// <summary>
		/// Global reference to the concrete class of the wrapped object, released in Dispose.
		/// </summary>
		IntPtr class_ref;

		//    abstract int flutterViewId()
		IntPtr id_flutterViewId;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance concrete class, not the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IFennevelFullscreenFlutterView? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IFennevelFullscreenFlutterView> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects any handle whose object does not implement the interface, naming the
			// object's actual Java class in the message.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.peldatec.mobile.FennevelFullscreenFlutterView'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference once and zeroes it before the base disposal runs.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFennevelFullscreenFlutterViewInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the class to a global reference and frees the temporary local one.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_flutterViewId;
#pragma warning disable 0169
		static Delegate GetFlutterViewIdHandler ()
		{
			if (cb_flutterViewId == null)
				cb_flutterViewId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_FlutterViewId);
			return cb_flutterViewId;
		}

		/// <summary>
		/// Java-to-managed callback: it looks up the managed peer without taking ownership and
		/// returns the int directly, since a primitive needs no reference conversion.
		/// </summary>
		static int n_FlutterViewId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IFennevelFullscreenFlutterView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FlutterViewId ();
		}
#pragma warning restore 0169

		public int FlutterViewId ()
		{
			// The ID is looked up once with signature "()I" on the concrete class.
			if (id_flutterViewId == IntPtr.Zero)
				id_flutterViewId = JNIEnv.GetMethodID (class_ref, "flutterViewId", "()I");
			// CallIntMethod returns a plain int, so no local reference is left to release.
			return JNIEnv.CallIntMethod (Handle, id_flutterViewId);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/peldatec/mobile/FennevelFullscreenFlutterView", typeof (IFennevelFullscreenFlutterViewInvoker));
	}

}
