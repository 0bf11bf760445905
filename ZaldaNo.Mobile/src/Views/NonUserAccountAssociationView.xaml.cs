/*
 * Code-behind for a Xamarin.Forms content view whose XAML layout is compiled at build time.
 */
using ZaldaNo.Mobile.Controls;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NonUserAccountAssociationView : ContentView
    {
        public NonUserAccountAssociationView()
        {
            InitializeComponent();
        }
    }
}
