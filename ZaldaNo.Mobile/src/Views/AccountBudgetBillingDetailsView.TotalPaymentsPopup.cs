/*
 * Builds in code the two views of a partial ContentView's total payments section: a title label,
 * and a padded stack that holds an information label. Both labels bind their text to properties of
 * the binding context. Theme colors are looked up by key, first in the view's resources and then
 * in the application's.
 */
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views
{
	public partial class AccountBudgetBillingDetailsView : ContentView
	{
		// <DataTemplate> header label of the total payments section
		private object LoadTotalPaymentsTitleTemplate()
		{
			var label = new Label();
			label.Padding = new Thickness(10);
			label.SetBinding(Label.TextProperty, "AccountBudgetBillingDetailsViewTotalPaymentsTxt");
			// The first color applies in the light theme and the second in the dark theme.
			label.SetAppThemeColor(Label.TextColorProperty, (Color)FindStaticResource("Primary"), (Color)FindStaticResource("LText"));
			label.FontSize = Device.GetNamedSize(NamedSize.Title, typeof(Label));
			return label;
		}

		// <DataTemplate> text of the total payments section
		private object LoadTotalPaymentsInformationTemplate()
		{
			var label = new Label();
			var stackLayout = new StackLayout();
			stackLayout.Padding = new Thickness(10, 0, 10, 10);
			label.SetBinding(Label.TextProperty, "TotalPaymentsInformation");
			label.LineHeight = 1.2;
			label.FontSize = 18;
			label.SetAppThemeColor(Label.TextColorProperty, (Color)FindStaticResource("LText"), (Color)FindStaticResource("Dtext"));
			stackLayout.Children.Add(label);
			return stackLayout;
		}

		private object FindStaticResource(string key)
		{
			// The view's own resources win over the application's for the same key; null is
			// returned when neither holds it.
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return value;
			if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;
			return null;
		}
	}
}
