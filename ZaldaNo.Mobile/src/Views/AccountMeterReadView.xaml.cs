using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    /// <summary>
    /// The meter-reading screen: the account's meters, and for the chosen one its readings or
    /// photos (standard, time-of-use, the demand meter's steps, gas), then submit. The binding
    /// context is AccountMeterReadViewModel, set by ViewModelToViewConverter.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountMeterReadView : ContentView
    {
        public AccountMeterReadView()
        {
            InitializeComponent();
        }
    }
}
