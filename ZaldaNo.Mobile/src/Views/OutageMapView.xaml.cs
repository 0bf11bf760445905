/*
 * Code-behind for a Xamarin.Forms content view whose constructor loads its XAML-declared layout.
 */
using ZaldaNo.Mobile.Controls;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    public partial class OutageMapView : ContentView
    {
        public OutageMapView()
        {
            InitializeComponent();
        }
    }
}
