/*
 * Code-behind for a Xamarin.Forms content view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FindAccountSelectAccountView : ContentView
    {
        public FindAccountSelectAccountView()
        {
            // Builds the controls declared in the XAML; without this call the view shows nothing.
            InitializeComponent();
        }
    }
}
