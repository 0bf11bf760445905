/*
 * Code-behind for a Xamarin.Forms content view whose layout comes from its paired XAML, which the
 * attribute compiles at build time.
 */
#pragma warning disable RECS0108 // Warns about static fields in generic types
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using Syncfusion.SfChart.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class AccountUsageView : ContentView
    {
        public AccountUsageView()
        {
            // Builds the XAML-declared layout; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
