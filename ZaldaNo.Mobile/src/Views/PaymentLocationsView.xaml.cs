/*
 * Xamarin.Forms content view whose constructor builds its layout through the generated
 * InitializeComponent call.
 */
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views
{
    public partial class PaymentLocationsView : ContentView
    {
        public PaymentLocationsView()
        {
            InitializeComponent();
        }
    }
}
