/*
 * A Xamarin.Forms content view whose constructor builds its layout from the paired XAML markup.
 */
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Controls
{
    public partial class BusyRefreshableContainer : Xamarin.Forms.ContentView
    {
        public BusyRefreshableContainer()
        {
            InitializeComponent();
        }
    }
}
