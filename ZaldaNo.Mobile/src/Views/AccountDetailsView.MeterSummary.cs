/*
 * Builds in code the row shown for each meter in the meter list: a three-column grid holding the
 * meter type, a separator and a heating or non-heating caption. The caption texts come from the
 * list view's binding context, and their visibility comes from the item's Meter.IsHeating. Each
 * label gets light and dark text colours looked up in resources.
 */
using ZaldaNo.Mobile.ViewModels;
using Xamarin.Forms;
namespace ZaldaNo.Mobile.Views
{
    /// <summary>
    /// Code behind for <see cref="AccountDetailsView"/>.
    /// </summary>
    [global::Xamarin.Forms.Xaml.XamlFilePath("Views\\AccountDetailsView.xaml")]
    public partial class AccountDetailsView : global::Xamarin.Forms.ContentView {

        private View LoadMeterDataTemplate()
        {
            var grid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };

            var meterTypeLabel = new Label();
            Grid.SetColumn(meterTypeLabel, 0);
            // If the resource is missing or is not an IValueConverter, the as-cast yields null and
            // the meter is bound without a converter.
            meterTypeLabel.SetBinding(Label.TextProperty, new Binding("Meter", converter: FindStaticResource("MeterTypeConverter") as IValueConverter));
            ApplyThemeTextColor(meterTypeLabel);
            grid.Children.Add(meterTypeLabel);

            var separatorLabel = new Label { Text = " : " };
            Grid.SetColumn(separatorLabel, 1);
            ApplyThemeTextColor(separatorLabel);
            grid.Children.Add(separatorLabel);

            var heatingLabel = new Label();
            Grid.SetColumn(heatingLabel, 2);
            // The source is the list view, not the row item, so every row reads the same caption
            // from the list's context.
            heatingLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.AccountDetailsViewHeatingTxt", source: meterListView));
            heatingLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Meter.IsHeating"));
            ApplyThemeTextColor(heatingLabel);
            grid.Children.Add(heatingLabel);

            var nonHeatingLabel = new Label();
            // Both captions share column 2, so only one should be visible. With IsHeating false,
            // the heating label is hidden by its binding and this label keeps its default
            // visibility. With IsHeating true, the trigger hides this label.
            Grid.SetColumn(nonHeatingLabel, 2);
            nonHeatingLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.AccountDetailsViewNonHeatingTxt", source: meterListView));
            ApplyThemeTextColor(nonHeatingLabel);
            var heatingTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("Meter.IsHeating"),
                Value = true
            };
            heatingTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            nonHeatingLabel.Triggers.Add(heatingTrigger);
            grid.Children.Add(nonHeatingLabel);

            return grid;
        }

        private void ApplyThemeTextColor(Label label)
        {
            // A missing or non-Color resource falls back to Color.Default for that theme.
            var light = FindStaticResource("Primary") is Color primary ? primary : Color.Default;
            var dark = FindStaticResource("Dtext") is Color dtext ? dtext : Color.Default;
            label.SetAppThemeColor(Label.TextColorProperty, light, dark);
        }

        private object FindStaticResource(string key)
        {
            // The view's own resources win over the application's for the same key, and null is
            // returned when neither has it.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
