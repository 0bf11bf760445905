/*
 * Code-behind for a view whose layout comes from compiled XAML; its only behavior is clearing the
 * list's selection whenever an item is tapped, so a tapped row does not stay selected.
 */
using ZaldaNo.Api.Services.Interfaces;
using ZaldaNo.Api.Services.Outage;
using ZaldaNo.Common.Models;
using ZaldaNo.Mobile.Utils;
using ZaldaNo.Mobile.ViewModels;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OutageSummaryView : ContentView
    {
        public OutageSummaryView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The sender is cast to SfListView, so this handler only works when attached to an
        /// SfListView.
        /// </summary>
        private void SfListView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            ((SfListView)sender).SelectedItem = null;
        }
    }
}
