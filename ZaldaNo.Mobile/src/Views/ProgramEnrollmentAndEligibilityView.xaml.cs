/*
 * Code-behind for a Xamarin.Forms content view whose layout is defined in XAML compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProgramEnrollmentAndEligibilityView : ContentView
    {
        public ProgramEnrollmentAndEligibilityView()
        {
            // Builds the XAML-declared children; without this call the view would render empty.
            InitializeComponent();
        }
    }
}
