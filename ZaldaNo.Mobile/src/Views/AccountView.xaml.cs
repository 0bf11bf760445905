/*
 * Code-behind for an account view that passes taps on transaction list items to the bound view
 * model and makes tapped cells re-measure their height.
 */
using ZaldaNo.Mobile.ViewModels;
using ZaldaNo.Mobile.ViewModels.Common;
using Syncfusion.ListView.XForms;
using System;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views
{
    public partial class AccountView : ContentView
    {
        private CarouselView carouselView;
        private IndicatorView indicatorView;
        private SfListView listView;

        public AccountView()
        {
            InitializeComponent();
        }

        private void SfListView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            var vm = BindingContext as AccountViewModel;
            var item = e.ItemData as TransactionViewModel;
            // The view model decides what toggling does; the view only hands over the tapped item.
            vm.ToggleTransactionDetails(item);
        }

        /// <summary>
        /// Cells keep their old height until told to re-measure, so tapped content that changes
        /// size needs this call.
        /// </summary>
        private void Handle_Tapped(object sender, EventArgs e)
        {
            (sender as ViewCell).ForceUpdateSize();
        }
    }
}
