// Stand-in for the Java side of an Android process (there is no JVM and no Mono.Android here).
// It holds Java-side objects and classes, a JNI reference table that throws on a stale or
// doubly deleted reference, routes each "name.signature" call to the Java-side class, and calls
// managed peers back through their [Register] connector strings, as the real runtime does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Android.Runtime;
using Java.Interop;

namespace Mono.Android.Jvm
{
    internal delegate object JMethod(JObject self, object[] args);

    internal class JObject
    {
        public JClass Class;
        public readonly Dictionary<string, object> Fields = new Dictionary<string, object>();
        public object Peer;

        public JObject(JClass c) { Class = c; }

        public virtual bool JEquals(JObject other) => ReferenceEquals(this, other);
        public virtual int JHashCode() => RuntimeHelpers.GetHashCode(this);
        public virtual string JToString() => Class.Name.Replace('/', '.') + "@" + JHashCode().ToString("x");
    }

    internal sealed class JClass : JObject
    {
        public readonly string Name;
        public readonly JClass Super;
        public readonly JClass[] Interfaces;
        public readonly bool IsInterface;
        public Type PeerType;
        public Func<JClass, JObject> Allocate;
        public readonly Dictionary<string, JMethod> Methods = new Dictionary<string, JMethod>();
        public readonly Dictionary<string, Func<object[], object>> Statics = new Dictionary<string, Func<object[], object>>();

        public JClass(string name, JClass super, bool isInterface, JClass[] interfaces) : base(null)
        {
            Name = name; Super = super; IsInterface = isInterface; Interfaces = interfaces;
        }

        public bool IsAssignableTo(JClass other)
        {
            if (other == this) return true;
            if (Super != null && Super.IsAssignableTo(other)) return true;
            return Interfaces.Any(i => i.IsAssignableTo(other));
        }

        public JMethod FindMethod(string key)
        {
            for (var c = this; c != null; c = c.Super)
                if (c.Methods.TryGetValue(key, out var m)) return m;
            return null;
        }

        public JObject New() => (Allocator() ?? (k => new JObject(k)))(this);

        Func<JClass, JObject> Allocator() => Allocate ?? Super?.Allocator();
    }

    internal sealed class JString : JObject
    {
        public readonly string Value;
        public JString(string v) : base(JavaVM.FindClass("java/lang/String")) { Value = v; }
        public override bool JEquals(JObject o) => o is JString s && s.Value == Value;
        /// <summary>
        /// Uses the .NET string hash, which can differ between processes, unlike
        /// java.lang.String.hashCode, whose value is fixed by the string's characters.
        /// </summary>
        public override int JHashCode() => Value.GetHashCode();
        public override string JToString() => Value;
    }

    internal sealed class JBox : JObject
    {
        public readonly object Value;
        /// <summary>
        /// Every value that is not a bool gets class java/lang/Integer, whatever its type, whereas
        /// Java boxes a long as java.lang.Long and so on.
        /// </summary>
        public JBox(object v) : base(JavaVM.FindClass(v is bool ? "java/lang/Boolean" : "java/lang/Integer")) { Value = v; }
        public override bool JEquals(JObject o) => o is JBox b && Equals(b.Value, Value);
        /// <summary>
        /// For a boolean this gives the .NET hash of bool rather than 1231 or 1237, the values
        /// java.lang.Boolean.hashCode returns.
        /// </summary>
        public override int JHashCode() => Value.GetHashCode();
        public override string JToString() => Value is bool b ? (b ? "true" : "false") : Value.ToString();
    }

    internal sealed class JThrowable : JObject
    {
        public readonly string Message;
        public JThrowable(string className, string message) : base(JavaVM.FindClass(className)) { Message = message; }
        public override string JToString() => Class.Name.Replace('/', '.') + (Message == null ? "" : ": " + Message);
    }

    internal sealed class JEnum : JObject
    {
        public readonly string Name;
        public readonly int Ordinal;
        public JEnum(JClass c, string name, int ordinal) : base(c) { Name = name; Ordinal = ordinal; }
        public override string JToString() => Name;
    }

    /// <summary>A Java array: elements are JObject, or bytes for "[B".</summary>
    internal sealed class JArray : JObject
    {
        public readonly object[] Items;
        public readonly byte[] Bytes;
        public JArray(string type, object[] items) : base(JavaVM.FindClass(type)) { Items = items; }
        public JArray(byte[] bytes) : base(JavaVM.FindClass("[B")) { Bytes = (byte[])bytes.Clone(); }
    }

    internal sealed class JList : JObject
    {
        public readonly List<JObject> Items = new List<JObject>();
        public JList() : base(JavaVM.FindClass("java/util/ArrayList")) { }
        public override string JToString() => "[" + string.Join(", ", Items.Select(x => x?.JToString() ?? "null")) + "]";
    }

    internal sealed class JMap : JObject
    {
        public readonly Dictionary<JObject, JObject> Entries = new Dictionary<JObject, JObject>(new JComparer());
        public JObject NullKeyValue;
        public bool HasNullKey;
        public JMap() : base(JavaVM.FindClass("java/util/HashMap")) { }
        public override string JToString() => "{" + string.Join(", ", All().Select(e => (e.Key?.JToString() ?? "null") + "=" + (e.Value?.JToString() ?? "null"))) + "}";

        public void Put(JObject k, JObject v)
        {
            if (k == null) { HasNullKey = true; NullKeyValue = v; }
            else Entries[k] = v;
        }

        public IEnumerable<KeyValuePair<JObject, JObject>> All()
        {
            if (HasNullKey) yield return new KeyValuePair<JObject, JObject>(null, NullKeyValue);
            foreach (var e in Entries) yield return e;
        }

        sealed class JComparer : IEqualityComparer<JObject>
        {
            public bool Equals(JObject a, JObject b) => a.JEquals(b);
            public int GetHashCode(JObject o) => o.JHashCode();
        }
    }

    /// <summary>A Java exception thrown by Java-side code, on its way to the JNI boundary.</summary>
    internal sealed class JavaException : Exception
    {
        public readonly JThrowable Throwable;
        public JavaException(JThrowable t) : base(t.JToString()) { Throwable = t; }
    }

    internal static class JavaVM
    {
        /// <summary>
        /// One fixed value serves every thread, whereas in JNI each thread has its own JNIEnv
        /// pointer.
        /// </summary>
        public static readonly IntPtr Env = (IntPtr)0x7e57;

        static readonly object gate = new object();
        static readonly Dictionary<long, (JObject Target, bool Global)> refs = new Dictionary<long, (JObject, bool)>();
        static readonly Dictionary<string, JClass> classes = new Dictionary<string, JClass>();
        static readonly Dictionary<long, (JClass Class, string Key)> methodIds = new Dictionary<long, (JClass, string)>();
        static readonly Dictionary<Type, JClass> peerClasses = new Dictionary<Type, JClass>();
        static long next = 0x1000;

        static JavaVM()
        {
            var obj = Define("java/lang/Object", null);
            Define("java/lang/Class");
            foreach (var c in classes.Values) c.Class = classes["java/lang/Class"];
            obj.Methods["toString.()Ljava/lang/String;"] = (s, a) => new JString(s.JToString());
            obj.Methods["equals.(Ljava/lang/Object;)Z"] = (s, a) => s.JEquals((JObject)a[0]);
            obj.Methods["hashCode.()I"] = (s, a) => s.JHashCode();
            // String, Number, Integer, Boolean and Enum get no methods of their own, so calls such
            // as length(), intValue(), name() or ordinal() find only the three Object methods and
            // otherwise raise NoSuchMethodError, unlike Java.
            Define("java/lang/String");
            Define("java/lang/Number");
            Define("java/lang/Integer", "java/lang/Number");
            Define("java/lang/Boolean");
            Define("java/lang/Enum");
            var thr = Define("java/lang/Throwable");
            thr.Methods["getMessage.()Ljava/lang/String;"] = (s, a) => Str(((JThrowable)s).Message);
            Define("java/lang/Exception", "java/lang/Throwable");
            Define("java/lang/RuntimeException", "java/lang/Exception");
            Define("java/lang/IllegalStateException", "java/lang/RuntimeException");
            Define("java/lang/IllegalArgumentException", "java/lang/RuntimeException");
            Define("java/lang/Error", "java/lang/Throwable");
            Define("java/lang/NoSuchMethodError", "java/lang/Error");
            Define("java/lang/NoSuchFieldError", "java/lang/Error");
            Define("java/lang/NoClassDefFoundError", "java/lang/Error");
            Define("java/util/Collection", null, true);
            Define("java/util/List", null, true, "java/util/Collection");
            Define("java/util/Map", null, true);
            // ArrayList and HashMap carry no methods either, so size(), get(), add() or put()
            // called through the VM raise NoSuchMethodError; only the JList and JMap fields hold
            // the contents.
            Define("java/util/ArrayList", "java/lang/Object", false, "java/util/List");
            Define("java/util/HashMap", "java/lang/Object", false, "java/util/Map");
            Define("android/content/Context");
            Define("android/app/Activity", "android/content/Context");
            Define("android/content/Intent");
            Define("android/view/View").Methods["<init>.(Landroid/content/Context;)V"] = (s, a) => { s.Fields["mContext"] = a[0]; return null; };
            Com.Peldatec.Mobile.Sdk.PeldatecSdk.Define();
        }

        // ---- classes ----

        public static JClass Define(string name, string super = "java/lang/Object", bool isInterface = false, params string[] interfaces)
        {
            lock (gate)
            {
                var c = new JClass(name, super == null ? null : classes[super], isInterface, interfaces.Select(i => classes[i]).ToArray());
                classes.TryGetValue("java/lang/Class", out c.Class);
                classes[name] = c;
                return c;
            }
        }

        public static JClass FindClass(string name)
        {
            lock (gate)
            {
                if (classes.TryGetValue(name, out var c)) return c;
                if (name.StartsWith("["))
                    return Define(name);
            }
            throw new JavaException(new JThrowable("java/lang/NoClassDefFoundError", name));
        }

        /// <summary>The Java class of a managed-first object (what the real build generates as a Java wrapper).</summary>
        public static JClass PeerClassFor(Type t)
        {
            lock (gate)
            {
                if (peerClasses.TryGetValue(t, out var c)) return c;
                var baseType = t;
                RegisterAttribute reg = null;
                while (baseType != null && (reg = baseType.GetCustomAttribute<RegisterAttribute>(false)) == null)
                    baseType = baseType.BaseType;
                var super = reg == null ? classes["java/lang/Object"] : FindClass(reg.Name);
                if (baseType == t && reg != null)
                    return peerClasses[t] = super;
                var ifaces = t.GetInterfaces().Select(i => i.GetCustomAttribute<RegisterAttribute>(false)?.Name)
                    .Where(n => n != null && classes.ContainsKey(n)).Select(n => classes[n]).ToArray();
                c = new JClass("mono/" + t.FullName.Replace('.', '/').Replace('+', '_'), super, false, ifaces) { PeerType = t };
                c.Class = classes["java/lang/Class"];
                return peerClasses[t] = c;
            }
        }

        // ---- references ----

        static IntPtr Add(JObject o, bool global)
        {
            if (o == null) return IntPtr.Zero;
            lock (gate)
            {
                var h = next;
                next += 4;
                refs[h] = (o, global);
                return (IntPtr)h;
            }
        }

        /// <summary>
        /// A local reference stays in the table until it is deleted explicitly; nothing frees it
        /// when a native call returns, as JNI does with its local frames, so each leaked one adds
        /// to LiveReferences.
        /// </summary>
        public static IntPtr NewLocal(JObject o) => Add(o, false);
        public static IntPtr NewGlobal(JObject o) => Add(o, true);

        public static JObject Resolve(IntPtr h)
        {
            if (h == IntPtr.Zero) return null;
            lock (gate)
            {
                if (!refs.TryGetValue((long)h, out var e))
                    throw new InvalidOperationException($"JNI ERROR: use of deleted or invalid reference 0x{(long)h:x}");
                return e.Target;
            }
        }

        public static void Delete(IntPtr h, bool global)
        {
            if (h == IntPtr.Zero) return;
            lock (gate)
            {
                if (!refs.TryGetValue((long)h, out var e) || e.Global != global)
                    throw new InvalidOperationException($"JNI ERROR: Delete{(global ? "Global" : "Local")}Ref of a deleted or invalid reference 0x{(long)h:x}");
                refs.Remove((long)h);
            }
        }

        public static int LiveReferences { get { lock (gate) return refs.Count; } }

        /// <summary>Takes over a handle for a managed peer by JniHandleOwnership, and returns the peer's own global reference.</summary>
        public static IntPtr Adopt(object peer, IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero) return IntPtr.Zero;
            var o = Resolve(handle);
            var g = NewGlobal(o);
            Release(handle, transfer);
            lock (gate)
                if (o.Peer == null) o.Peer = peer;
            return g;
        }

        public static void Forget(object peer, IntPtr global)
        {
            if (global == IntPtr.Zero) return;
            var o = Resolve(global);
            lock (gate)
                if (o.Peer == peer) o.Peer = null;
            Delete(global, true);
        }

        public static void Release(IntPtr handle, JniHandleOwnership transfer)
        {
            if (transfer == JniHandleOwnership.TransferLocalRef) Delete(handle, false);
            else if (transfer == JniHandleOwnership.TransferGlobalRef) Delete(handle, true);
        }

        // ---- method ids (JNIEnv) ----

        public static IntPtr GetMethodID(IntPtr kls, string name, string sig)
        {
            var c = (JClass)Resolve(kls);
            var key = name + "." + sig;
            // Interfaces and classes made for managed peers get an ID for any name and signature
            // without a lookup, so a wrong member fails only when called, whereas JNI GetMethodID
            // raises NoSuchMethodError here.
            if (!c.IsInterface && c.PeerType == null && c.FindMethod(key) == null)
                throw new JavaException(new JThrowable("java/lang/NoSuchMethodError", c.Name + "." + key));
            lock (gate)
            {
                var id = next;
                next += 4;
                methodIds[id] = (c, key);
                return (IntPtr)id;
            }
        }

        public static string MethodKey(IntPtr id)
        {
            lock (gate) return methodIds[(long)id].Key;
        }

        // ---- calls ----

        public static object CallStatic(JClass c, string key, object[] args)
        {
            for (var k = c; k != null; k = k.Super)
                if (k.Statics.TryGetValue(key, out var f)) return f(args);
            throw new JavaException(new JThrowable("java/lang/NoSuchMethodError", c.Name + "." + key));
        }

        public static object CallVirtual(JObject self, string key, object[] args)
        {
            // A null receiver raises java/lang/RuntimeException with a message beginning
            // "NullPointerException:", not the java.lang.NullPointerException a JVM throws, so a
            // catch by that class does not match.
            if (self == null)
                throw new JavaException(new JThrowable("java/lang/RuntimeException", "NullPointerException: " + key));
            if (self.Class.PeerType != null && self.Peer != null && TryCallManaged(self, key, args, out var r))
                return r;
            var m = self.Class.FindMethod(key)
                ?? throw new JavaException(new JThrowable("java/lang/NoSuchMethodError", self.Class.Name + "." + key));
            return m(self, args);
        }

        public static object CallNonvirtual(JClass c, JObject self, string key, object[] args)
        {
            var m = c.FindMethod(key) ?? throw new JavaException(new JThrowable("java/lang/NoSuchMethodError", c.Name + "." + key));
            return m(self, args);
        }

        public static JObject NewObject(JClass c, string ctorSig, object[] args)
        {
            var ctor = c.FindMethod("<init>." + ctorSig);
            // A missing no-argument constructor is allowed and the object is made with no
            // constructor run, whereas in JNI a constructor that does not exist fails with
            // NoSuchMethodError.
            if (ctor == null && ctorSig != "()V")
                throw new JavaException(new JThrowable("java/lang/NoSuchMethodError", c.Name + ".<init>." + ctorSig));
            var o = c.New();
            ctor?.Invoke(o, args);
            return o;
        }

        /// <summary>Java calls a managed-first object: the [Register] connector names the handler that the binding wrote.</summary>
        static bool TryCallManaged(JObject self, string key, object[] args, out object result)
        {
            result = null;
            var dot = key.IndexOf('.');
            string name = key.Substring(0, dot), sig = key.Substring(dot + 1);
            var reg = self.Peer.GetType().GetInterfaces().SelectMany(i => i.GetMethods())
                .Select(m => m.GetCustomAttribute<RegisterAttribute>())
                .FirstOrDefault(a => a != null && a.Name == name && a.Signature == sig && !string.IsNullOrEmpty(a.Connector));
            if (reg == null) return false;
            var colon = reg.Connector.IndexOf(':');
            var type = Type.GetType(reg.Connector.Substring(colon + 1).Replace('/', '+'), true);
            var handler = (Delegate)type.GetMethod(reg.Connector.Substring(0, colon), BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
            var types = ParamTypes(sig);
            var locals = new List<IntPtr>();
            var call = new object[types.Count + 2];
            call[0] = Env;
            call[1] = NewLocal(self);
            locals.Add((IntPtr)call[1]);
            for (int i = 0; i < types.Count; i++)
            {
                if (IsRef(types[i])) { var h = NewLocal((JObject)args[i]); locals.Add(h); call[i + 2] = h; }
                else call[i + 2] = args[i];
            }
            try
            {
                var r = handler.DynamicInvoke(call);
                if (IsRef(ReturnType(sig)))
                {
                    var h = (IntPtr)r;
                    result = Resolve(h);
                    Delete(h, false);
                }
                else result = r;
                return true;
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            finally
            {
                foreach (var h in locals) if (h != IntPtr.Zero) Delete(h, false);
            }
        }

        // ---- signatures and arguments ----

        static bool IsRef(string t) => t[0] == 'L' || t[0] == '[';

        public static List<string> ParamTypes(string sig)
        {
            var list = new List<string>();
            int i = sig.IndexOf('(') + 1;
            while (sig[i] != ')')
            {
                int start = i;
                while (sig[i] == '[') i++;
                if (sig[i] == 'L') i = sig.IndexOf(';', i);
                i++;
                list.Add(sig.Substring(start, i - start));
            }
            return list;
        }

        public static string ReturnType(string sig) => sig.Substring(sig.IndexOf(')') + 1);

        /// <summary>Reads the argument buffer by the parameter kinds of the signature (the buffer has no length).</summary>
        public static unsafe object[] ReadArgs(string sig, JniArgumentValue* args)
        {
            var types = ParamTypes(sig);
            var result = new object[types.Count];
            for (int i = 0; i < types.Count; i++)
            {
                switch (types[i][0])
                {
                    case 'Z': result[i] = args[i].z != 0; break;
                    case 'I': result[i] = args[i].i; break;
                    case 'J': result[i] = args[i].j; break;
                    case 'L': case '[': result[i] = Resolve(args[i].l); break;
                    // Only boolean, int, long and reference parameters are read; byte, char,
                    // short, float and double raise NotSupportedException here, though JNI passes
                    // all of them.
                    default: throw new NotSupportedException("JNI type " + types[i]);
                }
            }
            return result;
        }

        /// <summary>Turns a Java-side return value into the JNI value the binding expects (a new local reference for objects).</summary>
        public static object ToJni(object r) => r is JObject o ? (object)NewLocal(o) : r;

        /// <summary>Runs a Java-side call; a Java exception reaches managed code as Java.Lang.Throwable.</summary>
        public static T Boundary<T>(Func<T> f)
        {
            try { return f(); }
            catch (JavaException e)
            {
                throw Java.Lang.Object.GetObject<Java.Lang.Throwable>(NewLocal(e.Throwable), JniHandleOwnership.TransferLocalRef);
            }
        }

        // ---- Java-side values and managed values ----

        public static JString Str(string s) => s == null ? null : new JString(s);
        public static string Str(object o) => ((JString)o)?.Value;

        public static JObject ToJava(object v)
        {
            switch (v)
            {
                case null: return null;
                case string s: return new JString(s);
                case byte[] b: return new JArray(b);
                case int _: case bool _: return new JBox(v);
                case IJavaObject j: return Resolve(j.Handle);
                default: throw new ArgumentException("No Java form for " + v.GetType());
            }
        }

        public static object ToManaged(JObject o, Type t)
        {
            if (o == null) return null;
            if (t == typeof(string)) return ((JString)o).Value;
            if (t == typeof(byte[])) return ((JArray)o).Bytes.Clone();
            if (typeof(IJavaObject).IsAssignableFrom(t))
                return Java.Lang.Object.GetObject(NewLocal(o), JniHandleOwnership.TransferLocalRef, t);
            throw new ArgumentException("No managed form for " + t);
        }

        static readonly Dictionary<string, List<Type>> typeMap = new Dictionary<string, List<Type>>();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();

        /// <summary>The managed binding type to wrap a Java object in, as the runtime's type map would give it.</summary>
        public static Type WrapperType(JClass c, Type wanted)
        {
            if (wanted.IsInterface)
            {
                var reg = wanted.GetCustomAttribute<RegisterAttribute>(false);
                if (reg?.Connector != null)
                {
                    var invoker = wanted.Assembly.GetType(reg.Connector.Replace('/', '+'));
                    if (invoker != null) return invoker;
                }
                throw new InvalidCastException("No invoker for " + wanted);
            }
            lock (gate)
            {
                foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (!scanned.Add(a) || a.IsDynamic) continue;
                    Type[] types;
                    try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
                    foreach (var t in types)
                    {
                        var r = t.IsClass ? t.GetCustomAttribute<RegisterAttribute>(false) : null;
                        if (r == null) continue;
                        if (!typeMap.TryGetValue(r.Name, out var l)) typeMap[r.Name] = l = new List<Type>();
                        l.Add(t);
                    }
                }
                for (var k = c; k != null; k = k.Super)
                    if (typeMap.TryGetValue(k.Name, out var l))
                    {
                        var t = l.FirstOrDefault(x => wanted.IsAssignableFrom(x) && !x.IsAbstract);
                        if (t != null) return t;
                    }
            }
            if (!wanted.IsAbstract) return wanted;
            throw new InvalidCastException($"Unable to convert instance of type '{c.Name}' to type '{wanted}'.");
        }
    }
}
