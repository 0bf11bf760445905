// Stand-in for the Android types the binding names (part of Mono.Android, not served here):
// Context, Activity, Intent and View, as peers of objects of the stand-in VM (Jvm/JavaVM.cs),
// and the namespaces it only names in using directives.
using System;
using Android.Runtime;
using Mono.Android.Jvm;

namespace Android.Content
{
    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
        protected Context()
        {
        }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("android/content/Intent", DoNotGenerateAcw = true)]
    public class Intent : Java.Lang.Object
    {
        protected Intent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Android.App
{
    [Register("android/app/Activity", DoNotGenerateAcw = true)]
    public class Activity : Android.Content.Context
    {
        public Activity()
        {
        }

        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Android.Views
{
    [Register("android/view/View", DoNotGenerateAcw = true)]
    public class View : Java.Lang.Object
    {
        public View(Android.Content.Context context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            var c = JavaVM.FindClass("android/view/View");
            var o = JavaVM.NewObject(c, "(Landroid/content/Context;)V", new object[] { JavaVM.Resolve(context?.Handle ?? IntPtr.Zero) });
            SetHandle(JavaVM.NewLocal(o), JniHandleOwnership.TransferLocalRef);
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

// Named only by using directives in the binding.
namespace Android.Hardware { internal static class NamespaceMarker { } }
namespace Android.Media { internal static class NamespaceMarker { } }
namespace Android.OS { internal static class NamespaceMarker { } }
namespace Java.IO { internal static class NamespaceMarker { } }
