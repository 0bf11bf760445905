/*
 * Code-behind for a Xamarin.Forms ContentView whose constructor only builds its XAML-defined
 * layout.
 */
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views
{
    public partial class AccountPayByCardView : ContentView
    {
        public AccountPayByCardView()
        {
            InitializeComponent();
        }
    }
}
