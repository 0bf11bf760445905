/*
 * Xamarin.Forms content view whose constructor just loads its XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
	public partial class AccountPaymentAgreementDetailsView : ContentView
	{
		public AccountPaymentAgreementDetailsView ()
		{
			// Builds the child elements declared in the XAML.
			InitializeComponent ();
		}
	}
}
