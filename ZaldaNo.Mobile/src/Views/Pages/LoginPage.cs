/*
 * Xamarin.Forms page whose content comes from its partial XAML definition.
 */
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views.Pages
{
    public partial class LoginPage  : ContentPage
	{
		public LoginPage ()
		{
			// Builds the XAML-declared elements, so it must run before they are used.
			InitializeComponent ();
		}
	}
}
