/*
 * Code-behind whose constructor builds the page from its build-time-compiled XAML.
 */
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ModalPage
    {
        public ModalPage()
        {
            // Creates the XAML-declared elements; named elements are null before this.
            InitializeComponent();
        }
    }
}
