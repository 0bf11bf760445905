// Stand-in for Android.Runtime (part of Mono.Android, not served here): the members the binding calls,
// working on the stand-in VM (Jvm/JavaVM.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;
using Mono.Android.Jvm;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    /// <summary>Only the target of an alias in the binding.</summary>
    public struct Range
    {
    }

    /// <summary>
    /// Only the object-reference constructor exists in this stub. The public JValue also has a
    /// constructor for each primitive Java type, so code that passes an int, long or bool through
    /// JValue does not compile against it.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
    public struct JValue
    {
        [System.Runtime.InteropServices.FieldOffset(0)] internal long j;
        [System.Runtime.InteropServices.FieldOffset(0)] internal IntPtr l;

        public JValue(IntPtr value) : this() { l = value; }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// This stub checks only for null and hands back the same delegate. Mono.Android instead
        /// returns a wrapping delegate that catches a managed exception thrown inside the callback
        /// and passes it to the runtime's unhandled-exception handling. Here such an exception
        /// propagates straight out of the callback.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg ?? throw new ArgumentNullException(nameof(dlg));
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    public static class JNIEnv
    {
        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero) return null;
            var s = ((JString)JavaVM.Resolve(value)).Value;
            JavaVM.Release(value, transfer);
            return s;
        }

        public static IntPtr NewString(string text) => JavaVM.NewLocal(JavaVM.Str(text));
        public static void DeleteLocalRef(IntPtr jobject) => JavaVM.Delete(jobject, false);
        public static void DeleteGlobalRef(IntPtr jobject) => JavaVM.Delete(jobject, true);
        public static IntPtr NewGlobalRef(IntPtr jobject) => JavaVM.NewGlobal(JavaVM.Resolve(jobject));
        public static IntPtr GetObjectClass(IntPtr jobject) => JavaVM.NewLocal(JavaVM.Resolve(jobject).Class);
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => JavaVM.Resolve(obj).Class.IsAssignableTo((JClass)JavaVM.Resolve(clazz));
        public static string GetClassNameFromInstance(IntPtr jobject) => JavaVM.Resolve(jobject).Class.Name.Replace('/', '.');
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => JavaVM.Boundary(() => JavaVM.GetMethodID(kls, name, signature));

        static unsafe object Call(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            var key = JavaVM.MethodKey(jmethod);
            var args = JavaVM.ReadArgs(key.Substring(key.IndexOf('.') + 1), (JniArgumentValue*)parms);
            return JavaVM.Boundary(() => JavaVM.ToJni(JavaVM.CallVirtual(JavaVM.Resolve(jobject), key, args)));
        }

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => Call(jobject, jmethod, null);
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, parms);
        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => (IntPtr)(Call(jobject, jmethod, null) ?? IntPtr.Zero);
        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod) => (int)Call(jobject, jmethod, null);

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null || value.Handle == IntPtr.Zero ? IntPtr.Zero : JavaVM.NewLocal(JavaVM.Resolve(value.Handle));

        public static IntPtr NewArray(string[] array) => NewArray<string>(array);

        public static IntPtr NewArray<T>(T[] array)
        {
            if (array == null) return IntPtr.Zero;
            return JavaVM.NewLocal(new JArray("[" + JniTypeOf(typeof(T)), array.Select(x => (object)JavaVM.ToJava(x)).ToArray()));
        }

        public static void CopyArray(IntPtr src, string[] dest) => CopyArray<string>(src, dest);

        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            var a = (JArray)JavaVM.Resolve(src);
            for (int i = 0; i < dest.Length; i++)
                dest[i] = (T)JavaVM.ToManaged((JObject)a.Items[i], typeof(T));
        }

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            if (array_ptr == IntPtr.Zero) return null;
            var a = (JArray)JavaVM.Resolve(array_ptr);
            var result = Array.CreateInstance(element_type, a.Items.Length);
            for (int i = 0; i < result.Length; i++)
                result.SetValue(JavaVM.ToManaged((JObject)a.Items[i], element_type), i);
            JavaVM.Release(array_ptr, transfer);
            return result;
        }

        static string JniTypeOf(Type t)
        {
            if (t == typeof(string)) return "Ljava/lang/String;";
            if (t == typeof(byte[])) return "[B";
            var reg = (RegisterAttribute)Attribute.GetCustomAttribute(t, typeof(RegisterAttribute), false);
            return reg == null ? "Ljava/lang/Object;" : "L" + reg.Name + ";";
        }
    }

    /// <summary>Java map conversions. The stand-in hands back a managed copy of the Java map.</summary>
    public class JavaDictionary<K, V>
    {
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero) return null;
            var map = (JMap)JavaVM.Resolve(handle);
            var result = new Dictionary<K, V>();
            foreach (var e in map.All())
                result.Add((K)JavaVM.ToManaged(e.Key, typeof(K)), (V)JavaVM.ToManaged(e.Value, typeof(V)));
            JavaVM.Release(handle, transfer);
            return result;
        }

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary)
        {
            if (dictionary == null) return IntPtr.Zero;
            var map = new JMap();
            foreach (var e in dictionary)
                map.Put(JavaVM.ToJava(e.Key), JavaVM.ToJava(e.Value));
            return JavaVM.NewLocal(map);
        }
    }

    /// <summary>Java list conversions. The stand-in hands back a managed copy of the Java list.</summary>
    public class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero) return null;
            var list = ((JList)JavaVM.Resolve(handle)).Items.Select(x => (T)JavaVM.ToManaged(x, typeof(T))).ToList();
            JavaVM.Release(handle, transfer);
            return list;
        }

        public static IntPtr ToLocalJniHandle(IList<T> items) => JavaCollection<T>.ToLocalJniHandle(items);
    }

    public class JavaCollection<T>
    {
        public static IntPtr ToLocalJniHandle(ICollection<T> items)
        {
            if (items == null) return IntPtr.Zero;
            var list = new JList();
            list.Items.AddRange(items.Select(x => JavaVM.ToJava(x)));
            return JavaVM.NewLocal(list);
        }
    }

    public class JavaArray<T>
    {
        /// <summary>
        /// This stub returns a managed T[] copy, so writing to the returned list does not reach the
        /// Java array. Mono.Android wraps the handle in a JavaArray&lt;T&gt;, whose element reads
        /// and writes go to the Java array.
        /// </summary>
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return (T[])JNIEnv.GetArray(handle, transfer, typeof(T));
        }
    }
}
