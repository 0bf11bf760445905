/*
 * Xamarin.Forms content view whose constructor only loads its XAML-defined layout.
 */
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views
{
    public partial class AccountBudgetBillingDetailsView : ContentView
    {
        public AccountBudgetBillingDetailsView()
        {
            // Builds the controls declared in the XAML markup.
            InitializeComponent();
        }
    }
}
