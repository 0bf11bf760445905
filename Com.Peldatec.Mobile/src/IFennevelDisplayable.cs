/*
 * Declares two Java interfaces for managed code. Each Register attribute gives the Java name, the
 * JNI signature and the invoker type that carries calls across. These strings must match the Java
 * side exactly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Peldatec.Mobile
{
	[Register ("com/peldatec/mobile/FennevelDisplayable", "", "Com.Peldatec.Mobile.IFennevelDisplayableInvoker")]
	public interface IFennevelDisplayable : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Nullable because the Java method may return null.
		/// </summary>
		[Register ("displayName", "()Ljava/lang/String;", "GetDisplayNameHandler:Com.Peldatec.Mobile.IFennevelDisplayableInvoker, FennevelMaui.ANDROID")]
		string? DisplayName ();
	}

	[Register ("com/peldatec/mobile/FennevelFullscreenFlutterView", "", "Com.Peldatec.Mobile.IFennevelFullscreenFlutterViewInvoker")]
	public interface IFennevelFullscreenFlutterView : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		[Register ("flutterViewId", "()I", "GetFlutterViewIdHandler:Com.Peldatec.Mobile.IFennevelFullscreenFlutterViewInvoker, FennevelMaui.ANDROID")]
		int FlutterViewId ();
	}
}
