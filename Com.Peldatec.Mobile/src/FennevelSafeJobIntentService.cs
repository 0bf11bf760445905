/*
 * Ties this managed type to an existing Java class through JNI. One static peer-members object
 * holds the Java class handle and the managed type, and every property below reads from it.
 * Instances come only from existing Java references, through the protected handle constructor.
 * DoNotGenerateAcw means the named Java class must already exist in the app.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Androidx.Core.App {
	/// <summary>
	/// The SDK's own copy of androidx JobIntentService, base class of FennevelJobX.
	/// </summary>
	[global::Android.Runtime.Register ("androidx/core/app/FennevelSafeJobIntentService", DoNotGenerateAcw=true)]
	public abstract class FennevelSafeJobIntentService : global::Java.Lang.Object {
		/// <summary>
		/// The JNI class name here repeats the Register attribute's name, and both must name the
		/// same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/core/app/FennevelSafeJobIntentService", typeof (FennevelSafeJobIntentService));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Lets the base Java.Lang.Object resolve methods against this type's peer members rather
		/// than its parent's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// binding stands for, so the runtime can tell this type from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument says whether this wrapper takes
		/// over the JNI reference or copies it.
		/// </summary>
		protected FennevelSafeJobIntentService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Abstract, so each concrete subclass supplies it. The attribute binds it to a Java method
		/// that takes an Intent and returns void.
		/// </summary>
		[Register ("a", "(Landroid/content/Intent;)V", "")]
		public abstract void A (global::Android.Content.Intent? p0);
	}
}
