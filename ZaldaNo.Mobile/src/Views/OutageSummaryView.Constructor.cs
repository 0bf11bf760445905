/*
 * Creates a content view whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OutageSummaryView : ContentView
    {

        public OutageSummaryView()
        {
            // Named XAML elements stay null until this runs.
            InitializeComponent();
        }
    }
}
