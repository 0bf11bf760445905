using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    /// <summary>
    /// The account's notification settings: the web page behind the account's hashed link.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountNotificationView : ContentView
    {
        public AccountNotificationView()
        {
            InitializeComponent();
        }
    }
}
