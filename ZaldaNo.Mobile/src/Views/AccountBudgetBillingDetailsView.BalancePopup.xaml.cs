/*
 * Builds the budget billing details view from its paired XAML markup.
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
            // Named XAML elements stay null until this call builds them.
            InitializeComponent();
        }

    }
}
