using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserRegistrationView : ContentView
    {
        /// <summary>
        /// Builds the registration screen; child elements exist only after InitializeComponent.
        /// </summary>
        public UserRegistrationView()
        {
            InitializeComponent();
            // The one-time-code choice: the popup's header and list, built in the other part.
            otpPopup.PopupView.HeaderTemplate = CreateOtpHeaderTemplate();
            otpPopup.PopupView.ContentTemplate = CreateOtpOptionsTemplate();
        }
    }
}
