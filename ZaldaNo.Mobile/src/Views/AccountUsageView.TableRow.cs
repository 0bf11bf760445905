/*
 * Builds in code the data template for one row of a usage readings table: a four-column grid with
 * a gray divider along its bottom and four labels bound to the row's date, period, usage and cost.
 * Each label takes its text colour from resources, picked by the app's light or dark theme.
 * Resources are looked up first in parentValues, then in the application, and a missing key
 * throws.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    public partial class AccountUsageView : Xamarin.Forms.ContentView
    {
        private sealed partial class ReadingRowTemplateLoader
        {
            internal object LoadDataTemplate()
            {
                // The first column sizes to its content (the date), and the other three split the
                // remaining width equally.
                var grid = new Grid { Padding = new Thickness(10) };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                // The divider is added before the labels, so the labels are drawn over it. It
                // spans all four columns and sits at the bottom, one unit high.
                var divider = new BoxView
                {
                    BackgroundColor = Color.Gray,
                    HeightRequest = 1d,
                    VerticalOptions = LayoutOptions.End,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetColumnSpan(divider, 4);
                grid.Children.Add(divider);

                // Paths go through Model on the row's binding context. Usage with N0 shows 1234 as
                // "1,234" in en-US, and cost uses the current culture's currency format.
                grid.Children.Add(CreateCell(0, "Model.Date", "{0:MM/dd/yyyy}", null));
                grid.Children.Add(CreateCell(1, "Model.Period", "{0:N1}", TextAlignment.Center));
                grid.Children.Add(CreateCell(2, "Model.Usage", "{0:N0}", TextAlignment.End));
                grid.Children.Add(CreateCell(3, "Model.Cost", "{0:C}", TextAlignment.End));

                return grid;
            }

            /// <summary>
            /// A null alignment leaves the label's default alignment, which the date column relies
            /// on.
            /// </summary>
            private Label CreateCell(int column, string path, string format, TextAlignment? alignment)
            {
                var label = new Label();
                Grid.SetColumn(label, column);
                label.SetBinding(Label.TextProperty, new Binding(path, stringFormat: format));
                if (alignment.HasValue)
                {
                    label.HorizontalTextAlignment = alignment.Value;
                }

                // Both keys are resolved as each cell is built, so a missing key fails while the
                // template is built, not later.
                object dark = FindResource("Dtext");
                object light = FindResource("LText");
                label.SetOnAppTheme<object>(Label.TextColorProperty, light, dark);
                return label;
            }

            private object FindResource(string key)
            {
                // Only VisualElement entries with non-null Resources are checked, in enumeration
                // order. The first match wins.
                if (parentValues != null)
                {
                    foreach (object parent in parentValues)
                    {
                        if (parent is VisualElement element
                            && element.Resources != null
                            && element.Resources.TryGetValue(key, out object value))
                        {
                            return value;
                        }
                    }
                }

                if (Application.Current != null
                    && Application.Current.Resources.TryGetValue(key, out object appValue))
                {
                    return appValue;
                }

                // An empty XmlLineInfo is passed because a template built in code has no XAML
                // position.
                throw new XamlParseException($"StaticResource not found for key {key}", new XmlLineInfo());
            }
        }
    }
}
