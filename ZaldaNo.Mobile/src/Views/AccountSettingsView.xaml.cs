/*
 * Code-behind for a XAML-defined content view; its constructor only loads the markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
	public partial class AccountSettingsView : ContentView
	{
		public AccountSettingsView ()
		{
			// Builds the elements declared in the XAML before they can be used.
			InitializeComponent ();
		}
	}
}
