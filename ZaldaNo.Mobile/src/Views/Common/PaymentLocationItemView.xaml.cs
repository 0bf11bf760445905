/*
 * Code-behind for a StackLayout view whose content is declared in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views.Common
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentLocationItemView : StackLayout
    {
        public PaymentLocationItemView()
        {
            // Loads the XAML-declared children; without this call the layout stays empty.
            InitializeComponent();
        }
    }
}
