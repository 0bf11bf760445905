/*
 * Code-behind for a compiled XAML content view; it adds no logic of its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StreetlightOutageView : ContentView
    {
        public StreetlightOutageView()
        {
            // Builds the view from its XAML markup.
            InitializeComponent();
        }
    }
}
