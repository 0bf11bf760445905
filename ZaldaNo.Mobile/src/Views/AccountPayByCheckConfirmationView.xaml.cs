/*
 * Code-behind for a XAML-defined content view; the constructor only loads its compiled markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountPayByCheckConfirmationView : ContentView
    {
        public AccountPayByCheckConfirmationView()
        {
            // Builds the child elements declared in the XAML; without this call the view renders
            // empty.
            InitializeComponent();
        }
    }
}
