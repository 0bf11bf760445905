#if __ANDROID__
using Android.Views.InputMethods;
using Android.Widget;

namespace Syncfusion.Maui.PdfViewer
{
    internal class CusotmOnEditorActionListiner : Java.Lang.Object, TextView.IOnEditorActionListener
    {
        public bool OnEditorAction(TextView? v, [global::Android.Runtime.GeneratedEnum] ImeAction actionId, global::Android.Views.KeyEvent? e)
        {
            return false;                
        }
    }
}
#endif
