/*
 * Code-behind for a XAML-compiled content view; its only logic is loading that markup when
 * constructed.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LanguageSelectionView : ContentView
    {
        public LanguageSelectionView ()
        {
            // Builds the view from its compiled XAML, so named elements exist only after this
            // call.
            InitializeComponent ();
        }
    }
}
