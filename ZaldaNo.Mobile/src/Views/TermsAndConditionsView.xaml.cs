/*
 * Reusable Xamarin.Forms view whose content is defined in its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace ZaldaNo.Mobile.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TermsAndConditionsView : ContentView
	{
		public TermsAndConditionsView ()
		{

            // Builds the XAML-defined children; without this call the view stays empty.
            InitializeComponent ();
        }
	}
}
