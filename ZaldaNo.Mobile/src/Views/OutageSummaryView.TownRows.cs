/*
 * Produces, in code, the data template for outage sub-area rows. The factory passed to
 * DataTemplate builds a new ViewCell each time the template is instantiated, holding a grid of
 * three labels and a gray separator line. The labels bind by property name to AreaName,
 * CustomersAffected and EtrStatus on each row's binding context. They take their text colors from
 * the app-wide LText and Dtext resources, which switch between the light and dark theme.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Syncfusion.ListView.XForms;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OutageSummaryView : ContentView
    {
        /// <summary>
        /// Builds the sub-area row template in code; each row is a three-column grid with a
        /// one-pixel separator row under it.
        /// </summary>
        private DataTemplate CreateOutageSubAreaTemplate()
        {
            // The lambda runs once for each created cell, so no view instance is shared between
            // rows.
            return new DataTemplate(() =>
                    {
                        // Row 0 takes the remaining height for the labels, while row 1 is fixed at
                        // one unit and holds only the separator.
                        var outageDetailsTemplate = new RowDefinition() { Height = GridLength.Star };
                        var outageDetailsSeparator = new RowDefinition() { Height = new GridLength(1, GridUnitType.Absolute) };
                        // The first two columns are fixed at 165 and 50 units and the star column
                        // takes what is left. On a row 360 units wide, the status column gets 360
                        // - 165 - 50 = 145 units, and below 215 units it gets nothing.
                        var outageDetailsAreaNameColumn = new ColumnDefinition() { Width = new GridLength(165, GridUnitType.Absolute) };
                        var outageDetailsCustomersAffectedColumn = new ColumnDefinition() { Width = new GridLength(50, GridUnitType.Absolute) };
                        var outageDetailsStatusColumn = new ColumnDefinition() { Width = GridLength.Star };

                        var areaNameLabel = new Label()
                        {
                            FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                            LineBreakMode = LineBreakMode.WordWrap,
                            HorizontalOptions = LayoutOptions.StartAndExpand
                        };
                        // The binding path is a plain string, so it must match the property name
                        // on the row object exactly.
                        areaNameLabel.SetBinding(Label.TextProperty, "AreaName");
                        // Both resource keys must exist and hold Color values, or the cast fails
                        // when the cell is built. The first color applies to the light theme and
                        // the second to the dark theme.
                        areaNameLabel.SetAppThemeColor(Label.TextColorProperty, (Color)App.Current.Resources["LText"], (Color)App.Current.Resources["Dtext"]);
                        Grid.SetRow(areaNameLabel, 0);
                        Grid.SetColumn(areaNameLabel, 0);

                        var customersAffectedLabel = new Label()
                        {
                            FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                            HorizontalTextAlignment = TextAlignment.End,
                        };
                        // The narrow fixed column with end alignment lines the counts up on their
                        // right edge from row to row.
                        customersAffectedLabel.SetBinding(Label.TextProperty, "CustomersAffected");
                        customersAffectedLabel.SetAppThemeColor(Label.TextColorProperty, (Color)App.Current.Resources["LText"], (Color)App.Current.Resources["Dtext"]);
                        Grid.SetRow(customersAffectedLabel, 0);
                        Grid.SetColumn(customersAffectedLabel, 1);

                        var etrStatusLabel = new Label()
                        {
                            FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                            LineBreakMode = LineBreakMode.WordWrap,
                            HorizontalTextAlignment = TextAlignment.End,
                            HorizontalOptions = LayoutOptions.EndAndExpand,
                        };
                        // Word wrap lets long status text break onto further lines within the star
                        // column instead of running past it.
                        etrStatusLabel.SetBinding(Label.TextProperty, "EtrStatus");
                        etrStatusLabel.SetAppThemeColor(Label.TextColorProperty, (Color)App.Current.Resources["LText"], (Color)App.Current.Resources["Dtext"]);
                        Grid.SetRow(etrStatusLabel, 0);
                        Grid.SetColumn(etrStatusLabel, 2);

                        // Vertical End alignment keeps the line at the bottom of its one-unit row.
                        var separator = new BoxView()
                        {
                            BackgroundColor = Color.Gray,
                            HeightRequest = 1,
                            VerticalOptions = LayoutOptions.End,
                            HorizontalOptions = LayoutOptions.FillAndExpand
                        };
                        Grid.SetRow(separator, 1);
                        Grid.SetColumn(separator, 0);
                        // Spanning all three columns draws the line across the full width of the
                        // row.
                        Grid.SetColumnSpan(separator, 3);

                        // The 5-unit top margin spaces successive rows apart, while the separator
                        // marks the bottom of each row.
                        var outageDetails = new Grid()
                        {
                            Margin = new Thickness(0, 5, 0, 0),

                            RowDefinitions =
                            {
                                outageDetailsTemplate,
                                outageDetailsSeparator
                            },

                            ColumnDefinitions =
                            {
                                outageDetailsAreaNameColumn,
                                outageDetailsCustomersAffectedColumn,
                                outageDetailsStatusColumn
                            },

                            Children =
                            {
                                areaNameLabel,
                                customersAffectedLabel,
                                etrStatusLabel,
                                separator
                            }
                        };

                        var outageDetailsCell = new ViewCell()
                        {
                            View = outageDetails
                        };

                        // The grid is wrapped in a ViewCell because the list template has to
                        // return a cell rather than a bare view.
                        return outageDetailsCell;
                    });
        }
    }
}
