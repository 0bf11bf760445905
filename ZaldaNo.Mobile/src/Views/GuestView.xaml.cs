/*
 * Code-behind for a Xamarin.Forms view whose content is declared in XAML.
 */
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views
{
    public partial class GuestView : ContentView
    {
        public GuestView()
        {
            // Builds the XAML-declared child elements of this view.
            InitializeComponent();
        }
    }
}
