/*
 * Sets up the budget billing details view by loading its XAML-defined layout.
 */
using ZaldaNo.Common.ViewModels;
using ZaldaNo.Mobile.ViewModels;
using Syncfusion.SfPdfViewer.XForms;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views
{
    public partial class AccountBudgetBillingDetailsView : ContentView
    {
        public AccountBudgetBillingDetailsView()
        {
            // Parses the markup and assigns its named elements to fields of this class.
            InitializeComponent();
        }

    }
}
