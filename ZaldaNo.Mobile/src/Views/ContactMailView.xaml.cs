/*
 * Code-behind for a Xamarin.Forms content view whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactMailView : ContentView
    {
        public ContactMailView()
        {
            // Builds the XAML layout; named elements are unset until this runs.
            InitializeComponent();
        }
    }
}
