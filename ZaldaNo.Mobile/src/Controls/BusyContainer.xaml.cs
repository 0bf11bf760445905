/*
 * Code-behind for a content view whose layout is XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BusyContainer : ContentView
    {
        public BusyContainer()
        {
            // Builds the XAML-declared children; otherwise the view stays empty.
            InitializeComponent();
        }
    }
}
