/*
 * Code-behind for a Xamarin.Forms view whose constructor builds its layout from the paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    public partial class ContactPhoneView : ContentView
    {
        public ContactPhoneView ()
        {
            InitializeComponent ();
        }
    }
}
