/*
 * A Xamarin.Forms content view whose visual content is declared entirely in its companion XAML.
 */
using ZaldaNo.Mobile.ViewModels;
using Syncfusion.XForms.Core;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    public partial class AccountOutageView : ContentView
    {
        public AccountOutageView()
        {
            // Builds the XAML-declared children; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
