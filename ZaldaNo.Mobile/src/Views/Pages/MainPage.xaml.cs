/*
 * Defines the main Xamarin.Forms page, whose layout comes from its XAML markup.
 */
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views.Pages
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            // Builds the XAML-declared controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
