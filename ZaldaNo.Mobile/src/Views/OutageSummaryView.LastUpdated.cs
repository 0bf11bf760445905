/*
 * Builds a data template for a right-aligned horizontal row of two labels: a caption and a
 * formatted report timestamp, both bound to properties of the binding context. Each label's text
 * color switches with the app theme, using resources that GetResource resolves first from the view
 * and then from the application.
 */
using System.Resources;
using ZaldaNo.Api;
using Syncfusion.ListView.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    public partial class OutageSummaryView : ContentView 
    {
        private DataTemplate CreateLastUpdatedTemplate()
        {
            // The factory runs for each item created from the template, so every row gets its own
            // labels.
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.End,
                    Margin = new Thickness(0, 5, 10, 10)
                };

                var captionLabel = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
                };
                captionLabel.SetBinding(Label.TextProperty, "OutageSummaryViewLastUpdatedTxt");
                // The light theme uses "Primary" and the dark theme uses "Dtext"; a missing key
                // yields null.
                captionLabel.SetOnAppTheme<object>(Label.TextColorProperty, GetResource("Primary"), GetResource("Dtext"));
                layout.Children.Add(captionLabel);

                var timeStampLabel = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
                };
                // For example, March 5 at 14:07 renders as "Mar 05, 2:07 PM" under an English
                // culture.
                timeStampLabel.SetBinding(Label.TextProperty, "OutageSummaryDisplay.ReportTimeStamp", stringFormat: "{0:MMM dd, h:mm tt}");
                timeStampLabel.SetOnAppTheme<object>(Label.TextColorProperty, GetResource("Primary"), GetResource("Dtext"));
                layout.Children.Add(timeStampLabel);

                return layout;
            });
        }

        private object GetResource(string key)
        {
            // View-level resources take precedence over application resources.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                return appValue;

            return null;
        }
    }
}
