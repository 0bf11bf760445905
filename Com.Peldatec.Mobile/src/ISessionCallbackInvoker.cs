/*
 * Wraps a Java object that implements the session callback interface so managed code can call it,
 * and provides static entry points that carry calls from Java into managed implementations. Each
 * outgoing call, through a public On… method, looks up its JNI method ID on first use and turns
 * arguments into local JNI references. It then invokes the Java method on Handle and deletes those
 * references afterwards. Each incoming call, through an n_ method, finds the managed
 * ISessionCallback for the Java receiver, converts arguments without taking ownership and forwards
 * the call. class_ref is created in the constructor, read by every outgoing call and released in
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Peldatec.Mobile
{
    /// <summary>
    /// Ties this type to the Java interface name; DoNotGenerateAcw means no Java wrapper class is
    /// generated for it.
    /// </summary>
    [Register("com/peldatec/mobile/SessionCallback", DoNotGenerateAcw = true)]
    internal class ISessionCallbackInvoker : Java.Lang.Object, ISessionCallback
    {
        /// <summary>
        /// Peer-member lookup keyed by the Java interface name; java_class_ref, JniPeerMembers and
        /// ThresholdType all read from it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/peldatec/mobile/SessionCallback", typeof(ISessionCallbackInvoker));

        /// <summary>
        /// Global reference to the runtime class of the wrapped instance, not the interface, so
        /// GetMethodID resolves against the class that actually implements the methods; it is zero
        /// after Dispose.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// The cb_ delegates are static and shared by all instances, while each id_ field is per
        /// instance because it is looked up against that instance's own class_ref.
        /// </summary>
        static Delegate cb_onConfigurationUpdated_Ljava_util_Map_;
        IntPtr id_onConfigurationUpdated_Ljava_util_Map_;
        static Delegate cb_onSessionExcluded_Ljava_lang_String_Ljava_util_Map_;
        IntPtr id_onSessionExcluded_Ljava_lang_String_Ljava_util_Map_;
        static Delegate cb_onSessionFailed_Ljava_lang_Throwable_;
        IntPtr id_onSessionFailed_Ljava_lang_Throwable_;
        static Delegate cb_onSessionInitialized;
        IntPtr id_onSessionInitialized;
        static Delegate cb_onSessionStarted_Ljava_util_Map_;
        IntPtr id_onSessionStarted_Ljava_util_Map_;
        static Delegate cb_onSessionStopped;
        IntPtr id_onSessionStopped;
        static Delegate cb_onSessionWarning_Ljava_lang_String_;
        IntPtr id_onSessionWarning_Ljava_lang_String_;

        /// <summary>
        /// Handle of the interface class itself, used by Validate for the instance-of check.
        /// </summary>
        static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Returns the instance's concrete class rather than the interface class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Returns the managed object for the handle, typed as the interface; transfer tells
        /// whether the caller's reference is handed over.
        /// </summary>
        public static ISessionCallback GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<ISessionCallback>(handle, transfer);
        }

        /// <summary>
        /// Runs before the base constructor, so a handle whose object does not implement the
        /// interface is rejected before any wrapper holds it; the message names the actual Java
        /// class.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
            {
                throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.peldatec.mobile.SessionCallback'.");
            }
            return handle;
        }

        /// <summary>
        /// Releases the global class reference before the base dispose; zeroing it afterwards makes
        /// a second Dispose skip DeleteGlobalRef instead of deleting twice.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (class_ref != IntPtr.Zero)
            {
                JNIEnv.DeleteGlobalRef(class_ref);
            }
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// GetObjectClass yields a local reference valid only in the current JNI frame, so it is
        /// promoted to a global one for the wrapper's lifetime and the local copy is freed at once.
        /// </summary>
        public ISessionCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            IntPtr localClass = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(localClass);
            JNIEnv.DeleteLocalRef(localClass);
        }

        /// <summary>
        /// Builds the delegate on the first request and returns the same one afterwards; its
        /// delegate type matches n_OnConfigurationUpdated: environment, receiver and one object
        /// argument, no return value.
        /// </summary>
        static Delegate GetOnConfigurationUpdated_Ljava_util_Map_Handler()
        {
            if (cb_onConfigurationUpdated_Ljava_util_Map_ == null)
            {
                cb_onConfigurationUpdated_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnConfigurationUpdated_Ljava_util_Map_));
            }
            return cb_onConfigurationUpdated_Ljava_util_Map_;
        }

        /// <summary>
        /// DoNotTransfer is used because the Java caller still owns the receiver and map
        /// references; the dictionary wraps the Java map passed in.
        /// </summary>
        static void n_OnConfigurationUpdated_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var callback = Java.Lang.Object.GetObject<ISessionCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var configuration = JavaDictionary<string, Java.Lang.Object>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            callback.OnConfigurationUpdated(configuration);
        }

        /// <summary>
        /// The method ID is fetched once per instance and reused, then the dictionary is turned
        /// into a local Java map reference that must be freed after the call.
        /// </summary>
        public unsafe void OnConfigurationUpdated(IDictionary<string, Java.Lang.Object> p0)
        {
            if (id_onConfigurationUpdated_Ljava_util_Map_ == IntPtr.Zero)
            {
                id_onConfigurationUpdated_Ljava_util_Map_ = JNIEnv.GetMethodID(class_ref, "onConfigurationUpdated", "(Ljava/util/Map;)V");
            }
            IntPtr nativeP0 = JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle(p0);
            // The argument array lives on the stack only for this call, which is why the method is
            // unsafe.
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(nativeP0);
            JNIEnv.CallVoidMethod(Handle, id_onConfigurationUpdated_Ljava_util_Map_, args);
            JNIEnv.DeleteLocalRef(nativeP0);
        }

        /// <summary>
        /// Same pattern as the configuration handler, but the delegate type takes two object
        /// arguments to match n_OnSessionExcluded.
        /// </summary>
        static Delegate GetOnSessionExcluded_Ljava_lang_String_Ljava_util_Map_Handler()
        {
            if (cb_onSessionExcluded_Ljava_lang_String_Ljava_util_Map_ == null)
            {
                cb_onSessionExcluded_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_OnSessionExcluded_Ljava_lang_String_Ljava_util_Map_));
            }
            return cb_onSessionExcluded_Ljava_lang_String_Ljava_util_Map_;
        }

        /// <summary>
        /// The reason string is copied into a managed string and the details map is wrapped, both
        /// without taking ownership of the caller's references.
        /// </summary>
        static void n_OnSessionExcluded_Ljava_lang_String_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var callback = Java.Lang.Object.GetObject<ISessionCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string reason = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            var details = JavaDictionary<string, Java.Lang.Object>.FromJniHandle(native_p1, JniHandleOwnership.DoNotTransfer);
            callback.OnSessionExcluded(reason, details);
        }

        /// <summary>
        /// Two local references are created, one for the string and one for the map, and both are
        /// deleted after the Java call returns.
        /// </summary>
        public unsafe void OnSessionExcluded(string p0, IDictionary<string, Java.Lang.Object> p1)
        {
            if (id_onSessionExcluded_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
            {
                id_onSessionExcluded_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID(class_ref, "onSessionExcluded", "(Ljava/lang/String;Ljava/util/Map;)V");
            }
            IntPtr nativeP0 = JNIEnv.NewString(p0);
            IntPtr nativeP1 = JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle(p1);
            JValue* args = stackalloc JValue[2];
            // Argument order must follow the JNI signature: string first, then map.
            args[0] = new JValue(nativeP0);
            args[1] = new JValue(nativeP1);
            JNIEnv.CallVoidMethod(Handle, id_onSessionExcluded_Ljava_lang_String_Ljava_util_Map_, args);
            JNIEnv.DeleteLocalRef(nativeP0);
            JNIEnv.DeleteLocalRef(nativeP1);
        }

        /// <summary>
        /// Caches the delegate for n_OnSessionFailed, which takes one object argument.
        /// </summary>
        static Delegate GetOnSessionFailed_Ljava_lang_Throwable_Handler()
        {
            if (cb_onSessionFailed_Ljava_lang_Throwable_ == null)
            {
                cb_onSessionFailed_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnSessionFailed_Ljava_lang_Throwable_));
            }
            return cb_onSessionFailed_Ljava_lang_Throwable_;
        }

        /// <summary>
        /// Resolves the managed Throwable for the Java exception object before forwarding it.
        /// </summary>
        static void n_OnSessionFailed_Ljava_lang_Throwable_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var callback = Java.Lang.Object.GetObject<ISessionCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var error = Java.Lang.Object.GetObject<Java.Lang.Throwable>(native_p0, JniHandleOwnership.DoNotTransfer);
            callback.OnSessionFailed(error);
        }

        /// <summary>
        /// Passes the throwable's existing handle, so no new reference is created and nothing is
        /// deleted afterwards; a null argument is sent to Java as null.
        /// </summary>
        public unsafe void OnSessionFailed(Java.Lang.Throwable p0)
        {
            if (id_onSessionFailed_Ljava_lang_Throwable_ == IntPtr.Zero)
            {
                id_onSessionFailed_Ljava_lang_Throwable_ = JNIEnv.GetMethodID(class_ref, "onSessionFailed", "(Ljava/lang/Throwable;)V");
            }
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(p0 == null ? IntPtr.Zero : p0.Handle);
            JNIEnv.CallVoidMethod(Handle, id_onSessionFailed_Ljava_lang_Throwable_, args);
        }

        /// <summary>
        /// Caches the delegate for n_OnSessionInitialized, whose type carries only the environment
        /// and receiver.
        /// </summary>
        static Delegate GetOnSessionInitializedHandler()
        {
            if (cb_onSessionInitialized == null)
            {
                cb_onSessionInitialized = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_OnSessionInitialized));
            }
            return cb_onSessionInitialized;
        }

        /// <summary>
        /// No arguments need converting; the receiver is resolved and the call forwarded directly.
        /// </summary>
        static void n_OnSessionInitialized(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<ISessionCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnSessionInitialized();
        }

        /// <summary>
        /// With no arguments, CallVoidMethod is used without an argument array.
        /// </summary>
        public void OnSessionInitialized()
        {
            if (id_onSessionInitialized == IntPtr.Zero)
            {
                id_onSessionInitialized = JNIEnv.GetMethodID(class_ref, "onSessionInitialized", "()V");
            }
            JNIEnv.CallVoidMethod(Handle, id_onSessionInitialized);
        }

        /// <summary>
        /// Caches the delegate for n_OnSessionStarted, which takes one map argument.
        /// </summary>
        static Delegate GetOnSessionStarted_Ljava_util_Map_Handler()
        {
            if (cb_onSessionStarted_Ljava_util_Map_ == null)
            {
                cb_onSessionStarted_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnSessionStarted_Ljava_util_Map_));
            }
            return cb_onSessionStarted_Ljava_util_Map_;
        }

        /// <summary>
        /// The session information map is wrapped without taking ownership, as in the configuration
        /// callback.
        /// </summary>
        static void n_OnSessionStarted_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var callback = Java.Lang.Object.GetObject<ISessionCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var sessionInfo = JavaDictionary<string, Java.Lang.Object>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            callback.OnSessionStarted(sessionInfo);
        }

        /// <summary>
        /// Same marshaling as OnConfigurationUpdated: a local map reference is created for the call
        /// and deleted afterwards.
        /// </summary>
        public unsafe void OnSessionStarted(IDictionary<string, Java.Lang.Object> p0)
        {
            if (id_onSessionStarted_Ljava_util_Map_ == IntPtr.Zero)
            {
                id_onSessionStarted_Ljava_util_Map_ = JNIEnv.GetMethodID(class_ref, "onSessionStarted", "(Ljava/util/Map;)V");
            }
            IntPtr nativeP0 = JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle(p0);
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(nativeP0);
            JNIEnv.CallVoidMethod(Handle, id_onSessionStarted_Ljava_util_Map_, args);
            JNIEnv.DeleteLocalRef(nativeP0);
        }

        /// <summary>
        /// Caches the delegate for n_OnSessionStopped, which takes no arguments.
        /// </summary>
        static Delegate GetOnSessionStoppedHandler()
        {
            if (cb_onSessionStopped == null)
            {
                cb_onSessionStopped = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_OnSessionStopped));
            }
            return cb_onSessionStopped;
        }

        static void n_OnSessionStopped(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<ISessionCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnSessionStopped();
        }

        /// <summary>
        /// The method ID is fetched once per instance; no arguments are passed.
        /// </summary>
        public void OnSessionStopped()
        {
            if (id_onSessionStopped == IntPtr.Zero)
            {
                id_onSessionStopped = JNIEnv.GetMethodID(class_ref, "onSessionStopped", "()V");
            }
            JNIEnv.CallVoidMethod(Handle, id_onSessionStopped);
        }

        /// <summary>
        /// Caches the delegate for n_OnSessionWarning, which takes one string argument.
        /// </summary>
        static Delegate GetOnSessionWarning_Ljava_lang_String_Handler()
        {
            if (cb_onSessionWarning_Ljava_lang_String_ == null)
            {
                cb_onSessionWarning_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnSessionWarning_Ljava_lang_String_));
            }
            return cb_onSessionWarning_Ljava_lang_String_;
        }

        /// <summary>
        /// The warning text is copied into a managed string before forwarding.
        /// </summary>
        static void n_OnSessionWarning_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var callback = Java.Lang.Object.GetObject<ISessionCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string warning = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            callback.OnSessionWarning(warning);
        }

        /// <summary>
        /// NewString creates a local Java string reference for the call, which is deleted once the
        /// Java method returns.
        /// </summary>
        public unsafe void OnSessionWarning(string p0)
        {
            if (id_onSessionWarning_Ljava_lang_String_ == IntPtr.Zero)
            {
                id_onSessionWarning_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "onSessionWarning", "(Ljava/lang/String;)V");
            }
            IntPtr nativeP0 = JNIEnv.NewString(p0);
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(nativeP0);
            JNIEnv.CallVoidMethod(Handle, id_onSessionWarning_Ljava_lang_String_, args);
            JNIEnv.DeleteLocalRef(nativeP0);
        }
    }
}
