// Stand-in for Java.Interop (part of Mono.Android, not served here): the members the binding calls.
// Each "name.signature" string is routed to the Java-side class of the stand-in VM (Jvm/JavaVM.cs).
using System;
using Mono.Android.Jvm;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }

        public IntPtr Handle { get; }
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [System.Runtime.InteropServices.FieldOffset(0)] internal byte z;
        [System.Runtime.InteropServices.FieldOffset(0)] internal int i;
        [System.Runtime.InteropServices.FieldOffset(0)] internal long j;
        [System.Runtime.InteropServices.FieldOffset(0)] internal IntPtr l;

        public JniArgumentValue(bool value) : this() { z = value ? (byte)1 : (byte)0; }
        public JniArgumentValue(int value) : this() { i = value; }
        public JniArgumentValue(IntPtr value) : this() { l = value; }
    }

    public sealed class JniType
    {
        internal JniType(JClass c) { Class = c; PeerReference = new JniObjectReference(JavaVM.NewGlobal(c)); }

        internal JClass Class { get; }

        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers
    {
        readonly string jniPeerTypeName;
        JniType jniPeerType;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            this.jniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            StaticMethods = new JniStaticMethods(this);
            InstanceMethods = new JniInstanceMethods(this);
            StaticFields = new JniStaticFields(this);
            InstanceFields = new JniInstanceFields(this);
        }

        public JniType JniPeerType
        {
            get { return jniPeerType ?? (jniPeerType = new JniType(JavaVM.Boundary(() => JavaVM.FindClass(jniPeerTypeName)))); }
        }

        public Type ManagedPeerType { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticFields StaticFields { get; }
        public JniInstanceFields InstanceFields { get; }

        internal JClass Class => JniPeerType.Class;

        static JObject Self(IJavaPeerable self) => JavaVM.Resolve(((Android.Runtime.IJavaObject)self).Handle);

        public sealed unsafe class JniStaticMethods
        {
            readonly JniPeerMembers members;
            internal JniStaticMethods(JniPeerMembers members) { this.members = members; }

            object Call(string encodedMember, JniArgumentValue* parameters)
            {
                var sig = encodedMember.Substring(encodedMember.IndexOf('.') + 1);
                var args = JavaVM.ReadArgs(sig, parameters);
                return JavaVM.Boundary(() => JavaVM.ToJni(JavaVM.CallStatic(members.Class, encodedMember, args)));
            }

            public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => Call(encodedMember, parameters);
            public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => (bool)Call(encodedMember, parameters);
            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => new JniObjectReference((IntPtr)(Call(encodedMember, parameters) ?? IntPtr.Zero));
        }

        public sealed unsafe class JniInstanceMethods
        {
            readonly JniPeerMembers members;
            internal JniInstanceMethods(JniPeerMembers members) { this.members = members; }

            object Call(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters, bool nonvirtual = false)
            {
                var sig = encodedMember.Substring(encodedMember.IndexOf('.') + 1);
                var args = JavaVM.ReadArgs(sig, parameters);
                var target = Self(self);
                return JavaVM.Boundary(() => JavaVM.ToJni(nonvirtual
                    ? JavaVM.CallNonvirtual(members.Class, target, encodedMember, args)
                    : JavaVM.CallVirtual(target, encodedMember, args)));
            }

            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                var args = JavaVM.ReadArgs(constructorSignature, parameters);
                var c = declaringType == members.ManagedPeerType ? members.Class : JavaVM.PeerClassFor(declaringType);
                return new JniObjectReference(JavaVM.Boundary(() => JavaVM.NewLocal(JavaVM.NewObject(c, constructorSignature, args))));
            }

            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
                // The Java object was constructed in StartCreateInstance; SetHandle has registered the peer.
            }

            public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);
            public bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool)Call(encodedMember, self, parameters);
            public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Call(encodedMember, self, parameters);
            public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref(Call(encodedMember, self, parameters));
            /// <summary>
            /// In this stub, both the virtual and the abstract calls always dispatch on the
            /// object's runtime class. Java.Interop instead calls the declaring class's method
            /// nonvirtually when the peer is a managed subclass of the bound type, so an override
            /// that calls its base method reaches the Java implementation. With this stub, such a
            /// base call goes back to the most-derived implementation.
            /// </summary>
            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool)Call(encodedMember, self, parameters);
            public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Call(encodedMember, self, parameters);
            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref(Call(encodedMember, self, parameters));
            public bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool)Call(encodedMember, self, parameters, true);

            static JniObjectReference Ref(object handle) => new JniObjectReference((IntPtr)(handle ?? IntPtr.Zero));
        }

        public sealed class JniStaticFields
        {
            readonly JniPeerMembers members;
            internal JniStaticFields(JniPeerMembers members) { this.members = members; }

            public JniObjectReference GetObjectValue(string encodedMember)
            {
                members.Class.Fields.TryGetValue(encodedMember, out var v);
                return new JniObjectReference(JavaVM.NewLocal((JObject)v));
            }

            public void SetValue(string encodedMember, JniObjectReference value) => members.Class.Fields[encodedMember] = JavaVM.Resolve(value.Handle);
        }

        public sealed class JniInstanceFields
        {
            readonly JniPeerMembers members;
            internal JniInstanceFields(JniPeerMembers members) { this.members = members; }

            public bool GetBooleanValue(string encodedMember, IJavaPeerable self)
            {
                return Self(self).Fields.TryGetValue(encodedMember, out var v) && (bool)v;
            }

            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self)
            {
                Self(self).Fields.TryGetValue(encodedMember, out var v);
                return new JniObjectReference(JavaVM.NewLocal((JObject)v));
            }

            public void SetValue(string encodedMember, IJavaPeerable self, bool value) => Self(self).Fields[encodedMember] = value;
            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) => Self(self).Fields[encodedMember] = JavaVM.Resolve(value.Handle);
        }
    }
}
