/*
 * Xamarin.Forms content view whose layout is declared in its paired XAML.
 */
namespace ZaldaNo.Mobile.Views {
    using Xamarin.Forms;

    public partial class AccountOutageConfirmationView : ContentView {

        public AccountOutageConfirmationView() {
            // Builds the XAML-declared children; without it the view stays empty.
            this.InitializeComponent();
        }
    }
}
