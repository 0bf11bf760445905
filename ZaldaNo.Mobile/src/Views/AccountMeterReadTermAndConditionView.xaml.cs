/*
 * Compiled XAML content view whose button click awaits the agreement handler on the view model set
 * as its binding context.
 */
using ZaldaNo.Mobile.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountMeterReadTermAndConditionView : ContentView
    {
        public AccountMeterReadTermAndConditionView()
        {
            InitializeComponent();
        }

        private async void Button_Clicked(object sender, EventArgs e)
        {
            // The binding context must be an AccountMeterReadTermAndConditionViewModel; with any
            // other context the cast yields null and calling OnAgree throws.
            await (BindingContext as AccountMeterReadTermAndConditionViewModel).OnAgree();
        }
    }
}
