/*
 * Xamarin.Forms content page whose constructor only loads its declared layout.
 */
namespace ZaldaNo.Mobile.Views.Pages
{
    public partial class StartPage : global::Xamarin.Forms.ContentPage
    {
        public StartPage()
        {
            InitializeComponent();
        }
    }
}
