/*
 * Hosts a list of payment locations and, when a city row is tapped, asks the bound view model to
 * toggle that city's details.
 */
using ZaldaNo.Mobile.ViewModels;
using ZaldaNo.Mobile.ViewModels.Common;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    /// <summary>
    /// PaymentLocationsListView
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentLocationsListView : ContentView
    {
        public PaymentLocationsListView()
        {
            // Builds the XAML-defined content; it must run before the view is used.
            InitializeComponent();
        }
        private void SfListView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            PaymentLocationsListViewModel viewModel = this.BindingContext as PaymentLocationsListViewModel;
            // Tapped items that are not city view models give null here and are ignored.
            PaymentLocationCityViewModel selectedCity = e.ItemData as PaymentLocationCityViewModel;

            if (selectedCity != null)
            {
                viewModel.ToggleCityDetails(selectedCity);
            }
        }
    }
}
