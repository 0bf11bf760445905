/*
 * Code-behind for a Xamarin.Forms content view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotPasswordView : ContentView
    {
        public ForgotPasswordView()
        {
            // Builds the XAML-declared children, which exist only after this call.
            InitializeComponent();
        }
    }
}
