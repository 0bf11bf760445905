/*
 * Code-behind for a Syncfusion list of outage areas that sets item and footer templates in code,
 * forwards taps on area items to the bound view model, and resizes tapped cells.
 */
using System;
using ZaldaNo.Mobile.ViewModels;
using ZaldaNo.Mobile.ViewModels.Common;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    public partial class OutageSummaryView : ContentView
    {
        public OutageSummaryView()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates lstOutageSummary.
            lstOutageSummary.ItemTemplate = CreateOutageAreaTemplate();
            lstOutageSummary.FooterTemplate = CreateLastUpdatedTemplate();
        }

        private void SfListView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            OutageSummaryViewModel viewModel = BindingContext as OutageSummaryViewModel;
            // Only area items are toggled; other tapped data is ignored.
            if (e.ItemData is OutageSummaryDisplayAreaViewModel displayAreaViewModel)
                viewModel.ToggleAreaDetails(displayAreaViewModel);
        }

        /// <summary>
        /// Re-measures the tapped cell so a change in its content height shows.
        /// </summary>
        void Handle_Tapped(object sender, System.EventArgs e)
        {
           (sender as ViewCell).ForceUpdateSize();
        }
    }
}
