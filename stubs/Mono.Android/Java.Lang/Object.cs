// Stand-in for Java.Lang (part of Mono.Android, not served here): Object, Throwable, Integer, Enum,
// with the members the binding calls, peers of objects of the stand-in VM (Jvm/JavaVM.cs).
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;
using Mono.Android.Jvm;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        /// <summary>A managed-first object: the VM gets a Java peer of the object's own class.</summary>
        public Object()
        {
            SetHandle(JavaVM.NewLocal(JavaVM.PeerClassFor(GetType()).New()), JniHandleOwnership.TransferLocalRef);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => typeof(Object);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = JavaVM.Adopt(this, value, transfer);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T)GetObject(handle, transfer, typeof(T));
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T)GetObject(handle, transfer, typeof(T));
        }

        internal static object GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero) return null;
            var target = JavaVM.Resolve(handle);
            var peer = target.Peer;
            if (peer != null && type.IsInstanceOfType(peer))
            {
                JavaVM.Release(handle, transfer);
                return peer;
            }
            var wrapper = JavaVM.WrapperType(target.Class, type);
            try
            {
                return Activator.CreateInstance(wrapper, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public override string ToString() => Handle == IntPtr.Zero ? base.ToString() : JavaVM.Resolve(Handle).JToString();

        public override bool Equals(object obj)
        {
            if (obj is IJavaObject other && Handle != IntPtr.Zero && other.Handle != IntPtr.Zero)
                return JavaVM.Resolve(Handle).JEquals(JavaVM.Resolve(other.Handle));
            return ReferenceEquals(this, obj);
        }

        public override int GetHashCode() => Handle == IntPtr.Zero ? base.GetHashCode() : JavaVM.Resolve(Handle).JHashCode();

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// In this stub the peer is forgotten and the handle is cleared inside Dispose(bool). A
        /// subclass override that does not call the base method therefore leaves the Java object
        /// registered. In Mono.Android, Dispose() releases the reference itself and Dispose(bool)
        /// is an empty hook.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            JavaVM.Forget(this, Handle);
            Handle = IntPtr.Zero;
        }
    }

    /// <summary>As in the real runtime, a Java throwable is a .NET exception.</summary>
    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : Exception, IJavaObject, IJavaPeerable
    {
        protected Throwable(IntPtr javaReference, JniHandleOwnership transfer)
        {
            Handle = JavaVM.Adopt(this, javaReference, transfer);
        }

        public IntPtr Handle { get; private set; }

        public override string Message => Handle == IntPtr.Zero ? base.Message : ((JThrowable)JavaVM.Resolve(Handle)).Message;

        public void Dispose()
        {
            JavaVM.Forget(this, Handle);
            Handle = IntPtr.Zero;
        }
    }

    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Object
    {
        public Integer(int value) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            SetHandle(JavaVM.NewLocal(new JBox(value)), JniHandleOwnership.TransferLocalRef);
        }

        internal Integer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public int IntValue() => (int)((JBox)JavaVM.Resolve(Handle)).Value;
    }

    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
