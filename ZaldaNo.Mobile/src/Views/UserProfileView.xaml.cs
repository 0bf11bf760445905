/*
 * Code-behind for a Xamarin.Forms view whose constructor only builds its XAML-declared layout.
 */
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views
{
    public partial class UserProfileView : ContentView
    {
        public UserProfileView()
        {
            // Must run before any code touches the view's named XAML elements.
            InitializeComponent();
        }
    }
}
