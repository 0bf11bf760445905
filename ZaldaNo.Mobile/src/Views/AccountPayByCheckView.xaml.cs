/*
 * Code-behind for a XAML content view, compiled at build time, that only builds its markup.
 */
using ZaldaNo.Mobile.Services;
using ZaldaNo.Mobile.ViewModels;
using Syncfusion.XForms.ComboBox;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountPayByCheckView : ContentView
    {
        public AccountPayByCheckView()
        {
            // Must run before any named element is used.
            InitializeComponent();
        }
    }
}
