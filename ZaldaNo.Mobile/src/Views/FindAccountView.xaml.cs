/*
 * Xamarin.Forms content view whose layout comes from its XAML markup.
 */
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views
{
    public partial class FindAccountView : ContentView
    {
        public FindAccountView()
        {
            InitializeComponent();
        }
    }
}
