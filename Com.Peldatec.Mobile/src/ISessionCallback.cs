/*
 * Each Register attribute pairs a Java method name and JNI signature with a handler getter on the
 * invoker type. The getter's name encodes the parameter types. Renaming or retyping a parameter
 * therefore means changing the method name, the signature and the handler string together.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Peldatec.Mobile
{
    /// <summary>
    /// Session lifecycle callbacks. A managed implementation derives from Java.Lang.Object and is
    /// called from Java through the connector strings, which name ISessionCallbackInvoker in this
    /// assembly.
    /// </summary>
    [Register("com/peldatec/mobile/SessionCallback", "", "Com.Peldatec.Mobile.ISessionCallbackInvoker")]
    public interface ISessionCallback : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The Java Map arrives as a dictionary whose values are still Java objects. Readers
        /// convert each value to the type they expect.
        /// </summary>
        [Register("onConfigurationUpdated", "(Ljava/util/Map;)V", "GetOnConfigurationUpdated_Ljava_util_Map_Handler:Com.Peldatec.Mobile.ISessionCallbackInvoker, FennevelMaui.ANDROID")]
        void OnConfigurationUpdated(IDictionary<string, Java.Lang.Object> p0);

        /// <summary>
        /// The string comes first and the map second, matching the order in the JNI signature.
        /// </summary>
        [Register("onSessionExcluded", "(Ljava/lang/String;Ljava/util/Map;)V", "GetOnSessionExcluded_Ljava_lang_String_Ljava_util_Map_Handler:Com.Peldatec.Mobile.ISessionCallbackInvoker, FennevelMaui.ANDROID")]
        void OnSessionExcluded(string p0, IDictionary<string, Java.Lang.Object> p1);

        [Register("onSessionFailed", "(Ljava/lang/Throwable;)V", "GetOnSessionFailed_Ljava_lang_Throwable_Handler:Com.Peldatec.Mobile.ISessionCallbackInvoker, FennevelMaui.ANDROID")]
        void OnSessionFailed(Java.Lang.Throwable p0);

        [Register("onSessionInitialized", "()V", "GetOnSessionInitializedHandler:Com.Peldatec.Mobile.ISessionCallbackInvoker, FennevelMaui.ANDROID")]
        void OnSessionInitialized();

        [Register("onSessionStarted", "(Ljava/util/Map;)V", "GetOnSessionStarted_Ljava_util_Map_Handler:Com.Peldatec.Mobile.ISessionCallbackInvoker, FennevelMaui.ANDROID")]
        void OnSessionStarted(IDictionary<string, Java.Lang.Object> p0);

        [Register("onSessionStopped", "()V", "GetOnSessionStoppedHandler:Com.Peldatec.Mobile.ISessionCallbackInvoker, FennevelMaui.ANDROID")]
        void OnSessionStopped();

        /// <summary>
        /// The signature "(Ljava/lang/String;)V" takes one Java string and returns nothing.
        /// </summary>
        [Register("onSessionWarning", "(Ljava/lang/String;)V", "GetOnSessionWarning_Ljava_lang_String_Handler:Com.Peldatec.Mobile.ISessionCallbackInvoker, FennevelMaui.ANDROID")]
        void OnSessionWarning(string p0);
    }
}
