using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views.Account.MeterReading
{
    /// <summary>
    /// A step of the demand meter's readings on the meter-reading screen; shown while its step
    /// flag is set. The binding context is the screen's AccountMeterReadViewModel.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DemandMeterCumView : ContentView
    {
        public DemandMeterCumView()
        {
            InitializeComponent();
        }
    }
}
