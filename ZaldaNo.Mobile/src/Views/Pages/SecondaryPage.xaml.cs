/*
 * Xamarin.Forms content page whose constructor builds the layout declared in its XAML.
 */
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views.Pages
{
	public partial class SecondaryPage : ContentPage
	{
		public SecondaryPage ()
		{
			InitializeComponent ();
		}
	}
}
