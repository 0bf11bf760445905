/*
 * Code-behind for a compiled-XAML content view that only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountPaymentView : ContentView
    {
        public AccountPaymentView()
        {
            // Builds the controls declared in the paired XAML.
            InitializeComponent();
        }
    }
}
