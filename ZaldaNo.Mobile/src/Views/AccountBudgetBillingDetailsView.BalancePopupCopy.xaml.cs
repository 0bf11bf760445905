/*
 * Constructs the budget billing details content view, loading its layout from XAML.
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
            // Must run before any code touches controls declared in the markup.
            InitializeComponent();
        }

    }
}
