/*
 * Code-behind for a view listing account transactions: tapping a list item asks the bound view
 * model to toggle that transaction's details, and tapping a cell makes it re-measure.
 */
using System;

using Xamarin.Forms;
using ZaldaNo.Mobile.ViewModels;
using Syncfusion.ListView.XForms;
using ZaldaNo.Mobile.ViewModels.Common;

namespace ZaldaNo.Mobile.Views
{
    public partial class AccountActivityView : ContentView
    {
        public AccountActivityView ()
        {
            InitializeComponent ();
        }

        void SfListView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // The bound context must be an AccountActivityViewModel.
            var viewModel = BindingContext as AccountActivityViewModel;
            var transaction = e.ItemData as TransactionViewModel;
            viewModel.ToggleTransactionDetails(transaction);
        }

        /// <summary>
        /// Re-measures the tapped ViewCell so a row whose content changed height is laid out again.
        /// </summary>
        private void Handle_Tapped(object sender, EventArgs e)
        {

            (sender as ViewCell).ForceUpdateSize();
        }
    }
}
