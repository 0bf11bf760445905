/*
 * Code-behind for a Xamarin.Forms view whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrivacyPolicyView : ContentView
    {
        public PrivacyPolicyView()
        {
            // Builds the XAML-defined content; without it the view stays empty.
            InitializeComponent();
        }
    }
}
