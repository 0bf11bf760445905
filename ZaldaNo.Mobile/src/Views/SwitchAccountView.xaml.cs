/*
 * Shows a list of accounts, and when the user picks the account that the bound view model already
 * holds as selected, it cancels through that view model.
 */
using System;
using ZaldaNo.Mobile.ViewModels;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views
{
    public partial class SwitchAccountView : ContentView
    {
        public SwitchAccountView()
        {
            InitializeComponent();
        }

        private async void SfListView_SelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            var model = (sender as BindableObject).BindingContext as SwitchAccountViewModel;
            var listItem = e.AddedItems[0] as ViewModels.Common.AccountInfoListItemViewModel;

            // Account numbers are compared ignoring case, so picking the current account again
            // cancels; a different account is not handled here.
            if (listItem.Model.Number.Number.Equals(model.SelectedAccount.Model.Number.Number, StringComparison.OrdinalIgnoreCase))
            {
                await model.CancelAsync();
            }
        }
    }
}
