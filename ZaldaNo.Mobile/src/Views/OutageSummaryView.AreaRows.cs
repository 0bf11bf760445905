/*
 * Builds in code the row template for a list of outage areas. Each row has a header showing the
 * area name, the customers affected and an expand symbol, and below it a details block with a
 * column heading and a nested list of sub-areas. The row's own item supplies the area data and its
 * UI state (ExpandSymbol, ShowDetails). The heading texts bind to this view's BindingContext
 * instead. Tapping a row goes to Handle_Tapped, and colors are looked up in this view's resources
 * before the application's.
 */
using System;

using ZaldaNo.Common.Services;
using ZaldaNo.Mobile.Services;
using Syncfusion.DataSource;
using Syncfusion.DataSource.Extensions;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views
{
    public partial class OutageSummaryView : ContentView
    {
        /// <summary>
        /// Creates the template of an outage area row with its expandable details.
        /// </summary>
        private DataTemplate CreateOutageAreaTemplate()
        {
            // The factory runs each time the list creates a cell, so every row gets its own
            // controls, its own Tapped subscription and its own nested sub-area list.
            return new DataTemplate(() =>
            {
                // Tries this view's Resources first, then falls back to the application
                // dictionary's indexer. A key found in neither place, or a value that is not a
                // Color, makes the cast or lookup fail while the cell is being built.
                Color Resource(string key) =>
                    Resources.TryGetValue(key, out var value) ? (Color)value : (Color)Application.Current.Resources[key];

                var cell = new ViewCell();
                // The subscription is made once per created cell and is never removed here, so the
                // handler stays attached for the cell's lifetime.
                cell.Tapped += Handle_Tapped;

                var cellLayout = new StackLayout { Margin = new Thickness(0, 0, 0, 0) };

                var areaHeader = new StackLayout { Margin = new Thickness(0, 5, 0, 5) };
                // SetAppThemeColor takes the light-theme color first and the dark-theme color
                // second; the same pairing is repeated for every label below.
                areaHeader.SetAppThemeColor(VisualElement.BackgroundColorProperty, Resource("Border"), Resource("DBackground1"));

                // The 165, 50 and star column widths match headingGrid below, so the "out" heading
                // lines up over the customers-affected count in each row.
                var areaGrid = new Grid
                {
                    Padding = new Thickness(5, 0, 0, 0),
                    Margin = new Thickness(0, 7, 0, 7),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = 165 },
                        new ColumnDefinition { Width = 50 },
                        new ColumnDefinition { Width = GridLength.Star }
                    }
                };

                var areaNameLabel = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.Center
                };
                // The path is resolved against the row item, which must expose an Area object with
                // AreaName; a missing path leaves the label empty rather than throwing.
                areaNameLabel.SetBinding(Label.TextProperty, "Area.AreaName");
                areaNameLabel.SetAppThemeColor(Label.TextColorProperty, Resource("Primary"), Resource("Dtext"));
                Grid.SetColumn(areaNameLabel, 0);
                areaGrid.Children.Add(areaNameLabel);

                var customersAffectedLabel = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalTextAlignment = TextAlignment.End,
                    HorizontalOptions = LayoutOptions.EndAndExpand
                };
                customersAffectedLabel.SetBinding(Label.TextProperty, "Area.CustomersAffected");
                customersAffectedLabel.SetAppThemeColor(Label.TextColorProperty, Resource("Primary"), Resource("Dtext"));
                Grid.SetColumn(customersAffectedLabel, 1);
                areaGrid.Children.Add(customersAffectedLabel);

                var expandSymbolLabel = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End,
                    Margin = new Thickness(0, 0, 10, 0)
                };
                // Binds to the row item itself, not to Area, because the expand state belongs to
                // the list item and not to the area data.
                expandSymbolLabel.SetBinding(Label.TextProperty, "ExpandSymbol");
                expandSymbolLabel.SetAppThemeColor(Label.TextColorProperty, Resource("Primary"), Resource("Dtext"));
                Grid.SetColumn(expandSymbolLabel, 2);
                areaGrid.Children.Add(expandSymbolLabel);

                areaHeader.Children.Add(areaGrid);
                cellLayout.Children.Add(areaHeader);

                var detailsLayout = new StackLayout();
                // While ShowDetails is false, the whole details block, including the nested list,
                // is hidden and takes no space in the row.
                detailsLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowDetails");

                var detailsContent = new StackLayout();

                var headingGrid = new Grid
                {
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Star },
                        new RowDefinition { Height = 1 }
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = 165 },
                        new ColumnDefinition { Width = 50 },
                        new ColumnDefinition { Width = GridLength.Star }
                    }
                };

                var townLabel = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = LayoutOptions.StartAndExpand
                };
                // Setting source to this makes the heading text come from the view's own context
                // rather than the row item. Routing the path through BindingContext lets it follow
                // changes to that context.
                townLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.OutageSummaryViewTownTxt", source: this));
                townLabel.SetAppThemeColor(Label.TextColorProperty, Resource("Primary"), Resource("Dtext"));
                Grid.SetRow(townLabel, 0);
                Grid.SetColumn(townLabel, 0);
                headingGrid.Children.Add(townLabel);

                var outLabel = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    FontAttributes = FontAttributes.Bold,
                    HorizontalTextAlignment = TextAlignment.End
                };
                outLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.OutageSummaryViewOutTxt", source: this));
                outLabel.SetAppThemeColor(Label.TextColorProperty, Resource("Primary"), Resource("Dtext"));
                Grid.SetRow(outLabel, 0);
                Grid.SetColumn(outLabel, 1);
                headingGrid.Children.Add(outLabel);

                var restorationLabel = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    FontAttributes = FontAttributes.Bold,
                    HorizontalTextAlignment = TextAlignment.End
                };
                restorationLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.OutageSummaryViewETRTxt", source: this));
                restorationLabel.SetAppThemeColor(Label.TextColorProperty, Resource("Primary"), Resource("Dtext"));
                Grid.SetRow(restorationLabel, 0);
                Grid.SetColumn(restorationLabel, 2);
                headingGrid.Children.Add(restorationLabel);

                // Sits in the one-unit-high second row and spans all three columns, drawing a gray
                // rule under the headings.
                var separator = new BoxView
                {
                    BackgroundColor = Color.Gray,
                    HeightRequest = 1,
                    VerticalOptions = LayoutOptions.End,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetRow(separator, 1);
                Grid.SetColumn(separator, 0);
                Grid.SetColumnSpan(separator, 3);
                headingGrid.Children.Add(separator);

                detailsContent.Children.Add(headingGrid);

                // With scrolling off and DynamicHeight, the nested list takes the height of its
                // items and leaves scrolling to the outer list. CreateOutageSubAreaTemplate is
                // called once per area cell, so each nested list gets its own template.
                var subAreaList = new SfListView
                {
                    SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple,
                    IsScrollingEnabled = false,
                    AutoFitMode = AutoFitMode.DynamicHeight,
                    ItemTemplate = CreateOutageSubAreaTemplate()
                };
                // Relative to the row item, so each expanded area lists the sub-areas of its own
                // Area.
                subAreaList.SetBinding(SfListView.ItemsSourceProperty, "Area.OutageSubAreas");
                detailsContent.Children.Add(subAreaList);

                detailsLayout.Children.Add(detailsContent);
                cellLayout.Children.Add(detailsLayout);

                cell.View = cellLayout;
                return cell;
            });
        }
    }
}
