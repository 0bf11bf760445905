/*
 * Exposes a Java class, its nested TouchMode enum and its nested builder to .NET code through JNI.
 * Every property and method forwards to the Java object behind the wrapper using the shared static
 * _members table of each type. On the way in, .NET strings become short-lived Java local
 * references; on the way out, returned references become .NET strings or wrapper objects. A
 * VisibilityFlags comes either from the nine-argument constructor or from Builder(), then the
 * builder's chained calls, then Build(). Each virtual builder method also has a handler pair, so a
 * call made from Java reaches a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Peldatec.Mobile
{
    /// <summary>
    /// Binds this managed class to the existing Java class of the same path. DoNotGenerateAcw=true
    /// stops the build from emitting a Java wrapper class, because the Java type already exists.
    /// Deriving from Java.Lang.Object gives each instance a Handle to its Java peer, and every
    /// member below works through that Handle.
    /// </summary>
    [Register("com/peldatec/mobile/VisibilityFlags", DoNotGenerateAcw=true)]
    public sealed class VisibilityFlags : Java.Lang.Object
    {
        /// <summary>
        /// J through S are C# const values 1 through 10, each registered against the Java static
        /// field of the lowercase name. Because they are const, callers copy the values into their
        /// own assemblies at compile time. A changed value on the Java side is not seen until those
        /// callers are rebuilt.
        /// </summary>
        [Register("j")]
        public const int J = 1;

        [Register("k")]
        public const int K = 2;

        [Register("l")]
        public const int L = 3;

        [Register("m")]
        public const int M = 4;

        [Register("n")]
        public const int N = 5;

        [Register("o")]
        public const int O = 6;

        [Register("p")]
        public const int P = 7;

        [Register("q")]
        public const int Q = 8;

        [Register("r")]
        public const int R = 9;

        [Register("s")]
        public const int S = 10;

        /// <summary>
        /// C reads and writes the Java boolean field c directly on every access, with no managed
        /// copy. So two reads can differ if Java code changes the field in between. The key "c.Z"
        /// is the field name joined to the JNI type descriptor Z for boolean. A wrong descriptor
        /// only fails at runtime, when the field ID is first looked up.
        /// </summary>
        [Register("c")]
        public bool C {
            get {
                return _members.InstanceFields.GetBooleanValue ("c.Z", this);
            }
            set {
                _members.InstanceFields.SetValue ("c.Z", this, value);
            }
        }

        [Register("d")]
        public string? D {
            get {
                // GetObjectValue yields a local reference to the Java string. GetString with
                // TransferLocalRef copies its characters into a .NET string and releases that
                // reference. A null Java field gives null here.
                return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("d.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // NewString makes a Java string held by a local reference, or a zero handle when
                // value is null. Assigning null therefore stores null in the Java field.
                var __v = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue ("d.Ljava/lang/String;", this, new JniObjectReference (__v));
                } finally {
                    // The local reference is released even if SetValue throws. The Java field now
                    // keeps the string object reachable, so only the temporary handle is dropped;
                    // without this, each assignment would leave one local reference behind on the
                    // current thread.
                    JNIEnv.DeleteLocalRef (__v);
                }
            }
        }

        /// <summary>
        /// E, F and G repeat the pattern of C for the Java boolean fields e, f and g.
        /// </summary>
        [Register("e")]
        public bool E {
            get {
                return _members.InstanceFields.GetBooleanValue ("e.Z", this);
            }
            set {
                _members.InstanceFields.SetValue ("e.Z", this, value);
            }
        }

        [Register("f")]
        public bool F {
            get {
                return _members.InstanceFields.GetBooleanValue ("f.Z", this);
            }
            set {
                _members.InstanceFields.SetValue ("f.Z", this, value);
            }
        }

        [Register("g")]
        public bool G {
            get {
                return _members.InstanceFields.GetBooleanValue ("g.Z", this);
            }
            set {
                _members.InstanceFields.SetValue ("g.Z", this, value);
            }
        }

        [Register("h")]
        public string? H {
            get {
                return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("h.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                var __v = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue ("h.Ljava/lang/String;", this, new JniObjectReference (__v));
                } finally {
                    JNIEnv.DeleteLocalRef (__v);
                }
            }
        }

        [Register("i")]
        public string? I {
            get {
                return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("i.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                var __v = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue ("i.Ljava/lang/String;", this, new JniObjectReference (__v));
                } finally {
                    JNIEnv.DeleteLocalRef (__v);
                }
            }
        }

        /// <summary>
        /// Returns the JNI handle of the Java class as resolved by _members. The handle is
        /// borrowed, not owned, so callers must not delete it.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object machinery this type's own member table, so that field
        /// and method lookups resolve against this Java class and not against a base class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the Java class and the managed type that this
        /// binding covers. The base runtime compares them with an instance's actual type when it
        /// picks how to dispatch a call.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists, for example the one GetObject materializes in
        /// Build() or TouchState. transfer says whether the new wrapper takes over the given
        /// reference or only borrows it.
        /// </summary>
        internal VisibilityFlags (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// The nine parameters follow the Java constructor's JNI signature in order: TouchMode,
        /// int, boolean, String, three booleans, String, String. The argument array below must keep
        /// exactly this order, because JNI reads arguments by position.
        /// </summary>
        [Register (".ctor", "(Lcom/peldatec/mobile/VisibilityFlags$TouchMode;IZLjava/lang/String;ZZZLjava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe VisibilityFlags (global::Com.Peldatec.Mobile.VisibilityFlags.TouchMode p0, int p1, bool p2, string? p3, bool p4, bool p5, bool p6, string? p7, string? p8) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle at this point means a Java peer was already attached, for example
            // when the object was created from the Java side. Returning early avoids creating a
            // second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // Each nullable string becomes a local reference, or a zero handle for null. All three
            // are released in the finally block whatever the outcome.
            var native_p3 = JNIEnv.NewString (p3);
            var native_p7 = JNIEnv.NewString (p7);
            var native_p8 = JNIEnv.NewString (p8);
            const string __id = "(Lcom/peldatec/mobile/VisibilityFlags$TouchMode;IZLjava/lang/String;ZZZLjava/lang/String;Ljava/lang/String;)V";
            try {
                // Nine stack-allocated argument slots, one per descriptor parameter. The memory
                // lives only for this call, and the arguments are not needed after it.
                JniArgumentValue* __args = stackalloc JniArgumentValue [9];
                // A null TouchMode is passed as a null Java reference. Otherwise the raw handle of
                // its Java peer is passed, which is why p0 is kept alive below.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (p2);
                __args [3] = new JniArgumentValue (native_p3);
                __args [4] = new JniArgumentValue (p4);
                __args [5] = new JniArgumentValue (p5);
                __args [6] = new JniArgumentValue (p6);
                __args [7] = new JniArgumentValue (native_p7);
                __args [8] = new JniArgumentValue (native_p8);
                // Construction runs in three steps that must stay in this order.
                // StartCreateInstance produces the Java object for GetType(), which may be a
                // managed subclass. SetHandle then takes over the returned local reference and
                // registers this wrapper as its peer. FinishCreateInstance completes construction
                // with the same arguments.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Only p0's raw handle went into the argument array. KeepAlive keeps the managed
                // wrapper reachable until the JNI call has returned, so the collector cannot
                // finalize it and release its Java reference mid-call.
                global::System.GC.KeepAlive (p0);
                JNIEnv.DeleteLocalRef (native_p3);
                JNIEnv.DeleteLocalRef (native_p7);
                JNIEnv.DeleteLocalRef (native_p8);
            }
        }

        /// <summary>
        /// Group calls the Java getter getGroup and converts the result like the field getters do,
        /// null for null. It has no setter, so the value can only be changed on the Java side, for
        /// example through the builder.
        /// </summary>
        public unsafe string? Group {
            [Register ("getGroup", "()Ljava/lang/String;", "")]
            get { return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getGroup.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// The boolean getters each call one no-argument Java isX method.
        /// InvokeAbstractBooleanMethod makes a plain virtual JNI call without first checking for a
        /// managed override, and this sealed class cannot have such an override.
        /// </summary>
        public unsafe bool IsOmitAnalytics {
            [Register ("isOmitAnalytics", "()Z", "")]
            get { return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isOmitAnalytics.()Z", this, null); }
        }

        /// <summary>
        /// IsSensitive and the IsSensitiveBy… properties each map one-to-one to their own Java
        /// method. Nothing is combined on the managed side, so IsSensitive is whatever Java returns
        /// and is not derived here from the other properties.
        /// </summary>
        public unsafe bool IsSensitive {
            [Register ("isSensitive", "()Z", "")]
            get { return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isSensitive.()Z", this, null); }
        }

        public unsafe bool IsSensitiveByClassName {
            [Register ("isSensitiveByClassName", "()Z", "")]
            get { return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isSensitiveByClassName.()Z", this, null); }
        }

        public unsafe bool IsSensitiveByContentDescription {
            [Register ("isSensitiveByContentDescription", "()Z", "")]
            get { return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isSensitiveByContentDescription.()Z", this, null); }
        }

        public unsafe bool IsSensitiveByDefault {
            [Register ("isSensitiveByDefault", "()Z", "")]
            get { return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isSensitiveByDefault.()Z", this, null); }
        }

        public unsafe bool IsSensitiveByHintContent {
            [Register ("isSensitiveByHintContent", "()Z", "")]
            get { return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isSensitiveByHintContent.()Z", this, null); }
        }

        public unsafe bool IsSensitiveByID {
            [Register ("isSensitiveByID", "()Z", "")]
            get { return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isSensitiveByID.()Z", this, null); }
        }

        public unsafe bool IsSensitiveByInputType {
            [Register ("isSensitiveByInputType", "()Z", "")]
            get { return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isSensitiveByInputType.()Z", this, null); }
        }

        public unsafe bool IsSensitiveByTag {
            [Register ("isSensitiveByTag", "()Z", "")]
            get { return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isSensitiveByTag.()Z", this, null); }
        }

        public unsafe bool IsSensitiveByTextContent {
            [Register ("isSensitiveByTextContent", "()Z", "")]
            get { return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isSensitiveByTextContent.()Z", this, null); }
        }

        public unsafe bool IsSensitiveByTooltip {
            [Register ("isSensitiveByTooltip", "()Z", "")]
            get { return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isSensitiveByTooltip.()Z", this, null); }
        }

        public unsafe bool IsUnmasked {
            [Register ("isUnmasked", "()Z", "")]
            get { return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isUnmasked.()Z", this, null); }
        }

        /// <summary>
        /// ScreenName and Selector follow the same string conversion as Group. They call
        /// getScreenName and getSelector afresh on every read.
        /// </summary>
        public unsafe string? ScreenName {
            [Register ("getScreenName", "()Ljava/lang/String;", "")]
            get { return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getScreenName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
        }

        public unsafe string? Selector {
            [Register ("getSelector", "()Ljava/lang/String;", "")]
            get { return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getSelector.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Wraps the returned enum reference as a TouchMode through GetObject, or gives null when
        /// Java returns null. TransferLocalRef releases the local reference once it is wrapped.
        /// </summary>
        public unsafe global::Com.Peldatec.Mobile.VisibilityFlags.TouchMode? TouchState {
            [Register ("getTouchState", "()Lcom/peldatec/mobile/VisibilityFlags$TouchMode;", "")]
            get { return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.TouchMode> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getTouchState.()Lcom/peldatec/mobile/VisibilityFlags$TouchMode;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Calls the Java method a, which takes no arguments and returns an int. The null argument
        /// pointer matches the empty parameter list in the "()I" signature.
        /// </summary>
        [Register ("a", "()I", "")]
        public unsafe int A ()
        {
            return _members.InstanceMethods.InvokeAbstractInt32Method ("a.()I", this, null);
        }

        /// <summary>
        /// Unlike the other methods, this one makes a nonvirtual call. The implementation of b
        /// declared on the bound Java class runs even if the object's runtime Java class overrides
        /// b.
        /// </summary>
        [Register ("b", "()Z", "")]
        public unsafe bool B ()
        {
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("b.()Z", this, null);
        }

        /// <summary>
        /// A static call that needs no instance; it reads the Java static method builder through
        /// StaticMethods. The returned local reference becomes a VisibilityFlagsBuilder wrapper,
        /// and the reference itself is released.
        /// </summary>
        [Register ("builder", "()Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", "")]
        public static unsafe global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder Builder ()
        {
            return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (_members.StaticMethods.InvokeObjectMethod ("builder.()Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Invokes the Java setUnmask method with no arguments and no result. Whatever it changes
        /// lives only in the Java object, and later getter calls see it because nothing is cached
        /// on this side.
        /// </summary>
        [Register ("setUnmask", "()V", "")]
        public unsafe void SetUnmask ()
        {
            _members.InstanceMethods.InvokeAbstractVoidMethod ("setUnmask.()V", this, null);
        }

        /// <summary>
        /// Returns the Java shouldEncrypt result on every call. It is not read from a managed
        /// field.
        /// </summary>
        [Register ("shouldEncrypt", "()Z", "")]
        public unsafe bool ShouldEncrypt ()
        {
            return _members.InstanceMethods.InvokeAbstractBooleanMethod ("shouldEncrypt.()Z", this, null);
        }

        /// <summary>
        /// The type's single JNI member table, built once per type from the Java class path and the
        /// managed type. Every "name.signature" key above is resolved through it; the resolved
        /// field and method IDs are reused on later calls.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/peldatec/mobile/VisibilityFlags", typeof (VisibilityFlags));

        /// <summary>
        /// Binds the nested Java enum; the $ in the registered name is how JNI spells a nested
        /// class. Instances are Java.Lang.Enum wrappers and not a C# enum, so switch statements and
        /// comparisons work on objects, not on integer values.
        /// </summary>
        [Register ("com/peldatec/mobile/VisibilityFlags$TouchMode", DoNotGenerateAcw=true)]
        public sealed class TouchMode : global::Java.Lang.Enum
        {
            /// <summary>
            /// Reads the Java static field B, an array of TouchMode, and wraps it as an IList. The
            /// field is fetched again on each access.
            /// </summary>
            [Register("B")]
            public static global::System.Collections.Generic.IList<global::Com.Peldatec.Mobile.VisibilityFlags.TouchMode> B {
                get {
                    return global::Android.Runtime.JavaArray<global::Com.Peldatec.Mobile.VisibilityFlags.TouchMode>.FromJniHandle (_members.StaticFields.GetObjectValue ("B.[Lcom/peldatec/mobile/VisibilityFlags$TouchMode;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Center, Display and None each read one Java static enum field afresh on every access
            /// and resolve it to a managed TouchMode wrapper through GetObject.
            /// </summary>
            [Register("CENTER")]
            public static global::Com.Peldatec.Mobile.VisibilityFlags.TouchMode Center {
                get {
                    return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.TouchMode> (_members.StaticFields.GetObjectValue ("CENTER.Lcom/peldatec/mobile/VisibilityFlags$TouchMode;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("DISPLAY")]
            public static global::Com.Peldatec.Mobile.VisibilityFlags.TouchMode Display {
                get {
                    return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.TouchMode> (_members.StaticFields.GetObjectValue ("DISPLAY.Lcom/peldatec/mobile/VisibilityFlags$TouchMode;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("NONE")]
            public static global::Com.Peldatec.Mobile.VisibilityFlags.TouchMode None {
                get {
                    return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.TouchMode> (_members.StaticFields.GetObjectValue ("NONE.Lcom/peldatec/mobile/VisibilityFlags$TouchMode;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Returns the enum class handle, borrowed from _members in the same way as the outer
            /// class_ref.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// As in the outer class, these three overrides point the base runtime at the enum's
            /// own member table, Java class and managed type.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java enum constant. GetObject reaches it when values such as
            /// TouchState or Center come back from Java.
            /// </summary>
            internal TouchMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Forwards a string and an int to the Java constructor with signature (String, int).
            /// It follows the same three-step creation and early return as the outer constructor.
            /// </summary>
            [Register (".ctor", "(Ljava/lang/String;I)V", "")]
            public unsafe TouchMode (string? p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;

                var native_p0 = JNIEnv.NewString (p0);
                const string __id = "(Ljava/lang/String;I)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue (native_p0);
                    __args [1] = new JniArgumentValue (p1);
                    var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            /// <summary>
            /// Converts the name to a Java string and calls the static Java valueOf. The matching
            /// constant's reference is wrapped and released, and the temporary name string is
            /// deleted in finally.
            /// </summary>
            [Register ("valueOf", "(Ljava/lang/String;)Lcom/peldatec/mobile/VisibilityFlags$TouchMode;", "")]
            public static unsafe global::Com.Peldatec.Mobile.VisibilityFlags.TouchMode ValueOf (string? p0)
            {
                var native_p0 = JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/peldatec/mobile/VisibilityFlags$TouchMode;", __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.TouchMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            /// <summary>
            /// JNIEnv.GetArray turns the Java array returned by values into a new .NET TouchMode
            /// array. TransferLocalRef releases the Java array reference afterwards.
            /// </summary>
            [Register ("values", "()[Lcom/peldatec/mobile/VisibilityFlags$TouchMode;", "")]
            public static unsafe global::Com.Peldatec.Mobile.VisibilityFlags.TouchMode[] Values ()
            {
                return (global::Com.Peldatec.Mobile.VisibilityFlags.TouchMode[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/peldatec/mobile/VisibilityFlags$TouchMode;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Peldatec.Mobile.VisibilityFlags.TouchMode));
            }

            /// <summary>
            /// The enum's own member table, separate from the outer class's _members because it
            /// resolves names against the nested Java class.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/peldatec/mobile/VisibilityFlags$TouchMode", typeof (TouchMode));

        }

        /// <summary>
        /// Binds the nested Java builder. The class is not sealed and its methods are virtual, so a
        /// managed subclass can override them, and the handler pairs below route Java-side calls to
        /// those overrides.
        /// </summary>
        [Register ("com/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder", DoNotGenerateAcw=true)]
        public class VisibilityFlagsBuilder : global::Java.Lang.Object
        {
            [Register("d")]
            public bool D {
                get {
                    return _members.InstanceFields.GetBooleanValue ("d.Z", this);
                }
                set {
                    _members.InstanceFields.SetValue ("d.Z", this, value);
                }
            }

            [Register("e")]
            public bool E {
                get {
                    return _members.InstanceFields.GetBooleanValue ("e.Z", this);
                }
                set {
                    _members.InstanceFields.SetValue ("e.Z", this, value);
                }
            }

            [Register("f")]
            public bool F {
                get {
                    return _members.InstanceFields.GetBooleanValue ("f.Z", this);
                }
                set {
                    _members.InstanceFields.SetValue ("f.Z", this, value);
                }
            }

            [Register("g")]
            public string? G {
                get {
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("g.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    var __v = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("g.Ljava/lang/String;", this, new JniObjectReference (__v));
                    } finally {
                        JNIEnv.DeleteLocalRef (__v);
                    }
                }
            }

            [Register("h")]
            public string? H {
                get {
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("h.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    var __v = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("h.Ljava/lang/String;", this, new JniObjectReference (__v));
                    } finally {
                        JNIEnv.DeleteLocalRef (__v);
                    }
                }
            }

            [Register("i")]
            public string? I {
                get {
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("i.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    var __v = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("i.Ljava/lang/String;", this, new JniObjectReference (__v));
                    } finally {
                        JNIEnv.DeleteLocalRef (__v);
                    }
                }
            }

            /// <summary>
            /// The builder class handle, borrowed from _members and not to be deleted by callers.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// The same three peer overrides again, pointing at the builder's own member table,
            /// Java class and managed type.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Protected rather than internal because the builder can be subclassed. Subclasses and
            /// GetObject use it to wrap an existing Java builder.
            /// </summary>
            protected VisibilityFlagsBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Creates a new Java builder with the no-argument constructor. It returns early if a
            /// peer is already attached, and passes a null argument pointer because "()V" takes no
            /// arguments.
            /// </summary>
            [Register (".ctor", "()V", "")]
            public unsafe VisibilityFlagsBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;

                const string __id = "()V";
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, null);
            }

            /// <summary>
            /// Holds the delegate for Java-to-managed calls of a(). It is created on first request
            /// and then reused.
            /// </summary>
            static Delegate? cb_a;
#pragma warning disable 0169
            static Delegate GetAHandler ()
            {
                if (cb_a is null)
                    cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_A);
                return cb_a;
            }

            /// <summary>
            /// This is the entry point when Java calls a() on an object backed by a managed
            /// subclass. The incoming this reference is borrowed, hence DoNotTransfer. Calling A()
            /// virtually runs the managed override, and ToLocalJniHandle hands Java a new local
            /// reference to the result, or a zero handle for null.
            /// </summary>
            static IntPtr n_A (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.A ());
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls the Java a() and wraps the returned builder. When this object is a managed
            /// subclass that overrides A, InvokeVirtualObjectMethod calls the Java implementation
            /// nonvirtually. A base.A() call from the override therefore does not loop back into
            /// n_A.
            /// </summary>
            [Register ("a", "()Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", "GetAHandler")]
            public virtual unsafe global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder? A ()
            {
                return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("a.()Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate? cb_a_Z;
#pragma warning disable 0169
            static Delegate GetA_ZHandler ()
            {
                if (cb_a_Z is null)
                    cb_a_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_A_Z);
                return cb_a_Z;
            }

            /// <summary>
            /// Same round trip as n_A for the boolean overload. JNI passes p0 as a plain value, so
            /// it needs no conversion.
            /// </summary>
            static IntPtr n_A_Z (IntPtr jnienv, IntPtr native__this, bool p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.A (p0));
            }
#pragma warning restore 0169

            /// <summary>
            /// The Java method a is overloaded, and the JNI signature inside the key selects the
            /// overload. A(true) reaches a(Z) and A(1) reaches a(I), which are distinct Java
            /// methods.
            /// </summary>
            [Register ("a", "(Z)Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", "GetA_ZHandler")]
            public virtual unsafe global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder? A (bool p0)
            {
                const string __id = "a.(Z)Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate? cb_a_I;
#pragma warning disable 0169
            static Delegate GetA_IHandler ()
            {
                if (cb_a_I is null)
                    cb_a_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_A_I);
                return cb_a_I;
            }

            static IntPtr n_A_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.A (p0));
            }
#pragma warning restore 0169

            /// <summary>
            /// The int overload of a. It mirrors the boolean one except for the argument slot type
            /// and the "(I)" descriptor.
            /// </summary>
            [Register ("a", "(I)Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", "GetA_IHandler")]
            public virtual unsafe global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder? A (int p0)
            {
                const string __id = "a.(I)Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate? cb_a_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetA_Ljava_lang_String_Handler ()
            {
                if (cb_a_Ljava_lang_String_ is null)
                    cb_a_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_A_Ljava_lang_String_);
                return cb_a_Ljava_lang_String_;
            }

            /// <summary>
            /// The incoming string reference belongs to the Java caller, so it is read with
            /// DoNotTransfer and not released here. The null-forgiving operator only quiets the
            /// compiler; a null Java string still arrives as null.
            /// </summary>
            static IntPtr n_A_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.A (p0));
            }
#pragma warning restore 0169

            /// <summary>
            /// Passes a Java copy of p0, or null, to a(String). The temporary reference is deleted
            /// in finally, even when the call throws.
            /// </summary>
            [Register ("a", "(Ljava/lang/String;)Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", "GetA_Ljava_lang_String_Handler")]
            public virtual unsafe global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder? A (string? p0)
            {
                var native_p0 = JNIEnv.NewString (p0);
                const string __id = "a.(Ljava/lang/String;)Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            static Delegate? cb_b;
#pragma warning disable 0169
            static Delegate GetBHandler ()
            {
                if (cb_b is null)
                    cb_b = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_B);
                return cb_b;
            }

            static IntPtr n_B (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.B ());
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls the no-argument Java method b of the builder. It is unrelated to the outer
            /// class's B(), which returns a boolean.
            /// </summary>
            [Register ("b", "()Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", "GetBHandler")]
            public virtual unsafe global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder? B ()
            {
                return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("b.()Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate? cb_build;
#pragma warning disable 0169
            static Delegate GetBuildHandler ()
            {
                if (cb_build is null)
                    cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
                return cb_build;
            }

            /// <summary>
            /// Lets Java reach a managed override of Build(). The resulting VisibilityFlags is
            /// returned to Java as a fresh local reference.
            /// </summary>
            static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.Build ());
            }
#pragma warning restore 0169

            /// <summary>
            /// Finishes the chain: the Java build method returns a VisibilityFlags, which GetObject
            /// wraps through the outer class's internal constructor. A null result from Java gives
            /// null.
            /// </summary>
            [Register ("build", "()Lcom/peldatec/mobile/VisibilityFlags;", "GetBuildHandler")]
            public virtual unsafe global::Com.Peldatec.Mobile.VisibilityFlags? Build ()
            {
                return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags> (_members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lcom/peldatec/mobile/VisibilityFlags;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate? cb_byClassName;
#pragma warning disable 0169
            static Delegate GetByClassNameHandler ()
            {
                if (cb_byClassName is null)
                    cb_byClassName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ByClassName);
                return cb_byClassName;
            }

            static IntPtr n_ByClassName (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.ByClassName ());
            }
#pragma warning restore 0169

            /// <summary>
            /// ByClassName, ByContentDescription, ById and ByTag each call one no-argument Java
            /// builder method and wrap whatever builder it returns, so calls can be chained.
            /// Nothing is recorded on the managed side.
            /// </summary>
            [Register ("byClassName", "()Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", "GetByClassNameHandler")]
            public virtual unsafe global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder? ByClassName ()
            {
                return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("byClassName.()Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate? cb_byContentDescription;
#pragma warning disable 0169
            static Delegate GetByContentDescriptionHandler ()
            {
                if (cb_byContentDescription is null)
                    cb_byContentDescription = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ByContentDescription);
                return cb_byContentDescription;
            }

            static IntPtr n_ByContentDescription (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.ByContentDescription ());
            }
#pragma warning restore 0169

            [Register ("byContentDescription", "()Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", "GetByContentDescriptionHandler")]
            public virtual unsafe global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder? ByContentDescription ()
            {
                return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("byContentDescription.()Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate? cb_byId;
#pragma warning disable 0169
            static Delegate GetByIdHandler ()
            {
                if (cb_byId is null)
                    cb_byId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ById);
                return cb_byId;
            }

            static IntPtr n_ById (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.ById ());
            }
#pragma warning restore 0169

            [Register ("byId", "()Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", "GetByIdHandler")]
            public virtual unsafe global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder? ById ()
            {
                return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("byId.()Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate? cb_byTag;
#pragma warning disable 0169
            static Delegate GetByTagHandler ()
            {
                if (cb_byTag is null)
                    cb_byTag = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ByTag);
                return cb_byTag;
            }

            static IntPtr n_ByTag (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.ByTag ());
            }
#pragma warning restore 0169

            [Register ("byTag", "()Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", "GetByTagHandler")]
            public virtual unsafe global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder? ByTag ()
            {
                return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("byTag.()Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate? cb_c;
#pragma warning disable 0169
            static Delegate GetCHandler ()
            {
                if (cb_c is null)
                    cb_c = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_C);
                return cb_c;
            }

            static IntPtr n_C (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.C ());
            }
#pragma warning restore 0169

            /// <summary>
            /// C calls the Java method c with no arguments and wraps the returned builder. It
            /// shares its letter with the outer C property, which is a boolean field, but the two
            /// are unrelated.
            /// </summary>
            [Register ("c", "()Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", "GetCHandler")]
            public virtual unsafe global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder? C ()
            {
                return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("c.()Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate? cb_encrypt;
#pragma warning disable 0169
            static Delegate GetEncryptHandler ()
            {
                if (cb_encrypt is null)
                    cb_encrypt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Encrypt);
                return cb_encrypt;
            }

            static IntPtr n_Encrypt (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.Encrypt ());
            }
#pragma warning restore 0169

            /// <summary>
            /// Encrypt and OmitAnalytics follow the same chained pattern. Their state, if any, is
            /// held by the Java builder, not by this wrapper.
            /// </summary>
            [Register ("encrypt", "()Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", "GetEncryptHandler")]
            public virtual unsafe global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder? Encrypt ()
            {
                return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("encrypt.()Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate? cb_omitAnalytics;
#pragma warning disable 0169
            static Delegate GetOmitAnalyticsHandler ()
            {
                if (cb_omitAnalytics is null)
                    cb_omitAnalytics = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_OmitAnalytics);
                return cb_omitAnalytics;
            }

            static IntPtr n_OmitAnalytics (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.OmitAnalytics ());
            }
#pragma warning restore 0169

            [Register ("omitAnalytics", "()Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", "GetOmitAnalyticsHandler")]
            public virtual unsafe global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder? OmitAnalytics ()
            {
                return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("omitAnalytics.()Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// The delegate here is cast to a type taking one extra IntPtr, because touchMode
            /// receives an object reference in addition to the environment and this.
            /// </summary>
            static Delegate? cb_touchMode_Lcom_peldatec_mobile_VisibilityFlags_TouchMode_;
#pragma warning disable 0169
            static Delegate GetTouchMode_Lcom_peldatec_mobile_VisibilityFlags_TouchMode_Handler ()
            {
                if (cb_touchMode_Lcom_peldatec_mobile_VisibilityFlags_TouchMode_ is null)
                    cb_touchMode_Lcom_peldatec_mobile_VisibilityFlags_TouchMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_TouchMode_Lcom_peldatec_mobile_VisibilityFlags_TouchMode_);
                return cb_touchMode_Lcom_peldatec_mobile_VisibilityFlags_TouchMode_;
            }

            static IntPtr n_TouchMode_Lcom_peldatec_mobile_VisibilityFlags_TouchMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // The enum argument is borrowed from the Java caller and wrapped without taking
                // ownership, before the managed TouchMode method runs.
                var p0 = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.TouchMode> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.TouchMode (p0));
            }
#pragma warning restore 0169

            [Register ("touchMode", "(Lcom/peldatec/mobile/VisibilityFlags$TouchMode;)Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", "GetTouchMode_Lcom_peldatec_mobile_VisibilityFlags_TouchMode_Handler")]
            public virtual unsafe global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder? TouchMode (global::Com.Peldatec.Mobile.VisibilityFlags.TouchMode? p0)
            {
                // The try block exists only so that the finally can keep p0 alive; no local
                // references are created in this method. A null p0 reaches Java as a null
                // reference.
                try  {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("touchMode.(Lcom/peldatec/mobile/VisibilityFlags$TouchMode;)Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    global::System.GC.KeepAlive (p0);
                }
            }

            static Delegate? cb_withScreenName_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetWithScreenName_Ljava_lang_String_Handler ()
            {
                if (cb_withScreenName_Ljava_lang_String_ is null)
                    cb_withScreenName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithScreenName_Ljava_lang_String_);
                return cb_withScreenName_Ljava_lang_String_;
            }

            static IntPtr n_WithScreenName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.WithScreenName (p0));
            }
#pragma warning restore 0169

            /// <summary>
            /// WithScreenName and WithSelector convert the string to a temporary Java reference, or
            /// null, call the matching Java method, wrap the returned builder, and free the
            /// temporary string in finally.
            /// </summary>
            [Register ("withScreenName", "(Ljava/lang/String;)Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", "GetWithScreenName_Ljava_lang_String_Handler")]
            public virtual unsafe global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder? WithScreenName (string? p0)
            {
                var native_p0 = JNIEnv.NewString (p0);
                const string __id = "withScreenName.(Ljava/lang/String;)Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            static Delegate? cb_withSelector_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetWithSelector_Ljava_lang_String_Handler ()
            {
                if (cb_withSelector_Ljava_lang_String_ is null)
                    cb_withSelector_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithSelector_Ljava_lang_String_);
                return cb_withSelector_Ljava_lang_String_;
            }

            static IntPtr n_WithSelector_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.WithSelector (p0));
            }
#pragma warning restore 0169

            [Register ("withSelector", "(Ljava/lang/String;)Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;", "GetWithSelector_Ljava_lang_String_Handler")]
            public virtual unsafe global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder? WithSelector (string? p0)
            {
                var native_p0 = JNIEnv.NewString (p0);
                const string __id = "withSelector.(Ljava/lang/String;)Lcom/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Peldatec.Mobile.VisibilityFlags.VisibilityFlagsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            /// <summary>
            /// The builder's member table. Every "name.signature" key in this class, including
            /// those used by the handlers' target methods, is resolved against the nested builder's
            /// Java class.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/peldatec/mobile/VisibilityFlags$VisibilityFlagsBuilder", typeof (VisibilityFlagsBuilder));
        }

    }
}
