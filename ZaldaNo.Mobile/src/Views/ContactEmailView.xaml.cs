/*
 * Code-behind for a Xamarin.Forms content view whose XAML layout is compiled at build time.
 */
using ZaldaNo.Common.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactEmailView : ContentView
    {
        public ContactEmailView()
        {
            // Builds the controls declared in the paired XAML; without this call the view shows
            // nothing.
            InitializeComponent();
        }
    }
}
