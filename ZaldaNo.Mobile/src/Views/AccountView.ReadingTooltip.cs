/*
 * Builds the data template for one reading as a vertical stack of labels: the usage with its unit,
 * a single date, and a date range. The unit comes from the enclosing MeterViewModel rather than
 * from the item. The date label and the range label both take their visibility from the item's
 * FromDate, each through a different converter resource. Every label gets its light and dark text
 * colors from SetThemedTextColor.
 */
using ZaldaNo.Mobile.ViewModels.Common;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views
{
    /// <summary>
    /// Represents an account view 
    /// </summary>
    public partial class AccountView : Xamarin.Forms.ContentView
    {
        private DataTemplate CreateReadingTemplate()
        {
            // The lambda runs each time the template creates an item, so the resource lookups and
            // the FindByName call below are repeated for every item rather than done once.
            return new DataTemplate(() =>
            {
                var layout = new StackLayout();

                var usageLabel = new Label { FontAttributes = FontAttributes.Bold };
                usageLabel.SetBinding(Label.TextProperty, new Binding("Model.Usage", stringFormat: "{0:N0}"));
                SetThemedTextColor(usageLabel);
                var usageText = new FormattedString();
                var usageSpan = new Span();
                usageSpan.SetBinding(Span.TextProperty, new Binding("Model.Usage", stringFormat: "{0:N0}"));
                usageText.Spans.Add(usageSpan);
                usageText.Spans.Add(new Span { Text = " " });
                var unitSpan = new Span();
                // The unit binds to the nearest ancestor binding context of type MeterViewModel,
                // so every reading shows its meter's unit. For example, a usage of 1234 renders as
                // "1,234", a space, then the unit.
                unitSpan.SetBinding(Span.TextProperty, new Binding("UsageUnit",
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(MeterViewModel))));
                usageText.Spans.Add(unitSpan);
                // The label shows the usage span, the space span and the unit span together as one
                // formatted string.
                usageLabel.FormattedText = usageText;
                layout.Children.Add(usageLabel);

                var dateLabel = new Label();
                dateLabel.SetBinding(Label.TextProperty, new Binding("Model.Date", stringFormat: "{0:MM/dd/yyyy}"));
                dateLabel.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("FromDate", converter: (IValueConverter)FindResource("NullToTrueConverter")));
                SetThemedTextColor(dateLabel);
                layout.Children.Add(dateLabel);

                var rangeLabel = new Label();
                rangeLabel.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("FromDate", converter: (IValueConverter)FindResource("NullToFalseConverter")));
                SetThemedTextColor(rangeLabel);
                var rangeText = new FormattedString();
                var fromSpan = new Span();
                fromSpan.SetBinding(Span.TextProperty, new Binding("FromDate", stringFormat: "{0:MM/dd/yyyy}"));
                rangeText.Spans.Add(fromSpan);
                var toSpan = new Span();
                // The text between the two dates comes from the binding context of the element
                // named carouselView in this view, not from the reading item.
                toSpan.SetBinding(Span.TextProperty, new Binding("BindingContext.AccountViewTooltipTo",
                    source: FindByName("carouselView")));
                rangeText.Spans.Add(toSpan);
                var dateSpan = new Span();
                dateSpan.SetBinding(Span.TextProperty, new Binding("Model.Date", stringFormat: "{0:MM/dd/yyyy}"));
                rangeText.Spans.Add(dateSpan);
                rangeLabel.FormattedText = rangeText;
                layout.Children.Add(rangeLabel);

                return layout;
            });
        }

        private void SetThemedTextColor(Label label)
        {
            // The first color applies under the light app theme and the second under the dark
            // theme; both are looked up by key on every call.
            label.SetAppThemeColor(Label.TextColorProperty, (Color)FindResource("LText"), (Color)FindResource("Dtext"));
        }
    }
}
