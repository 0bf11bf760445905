/*
 * Builds, in code, the item templates of the account view. One is a meter card with a header, a
 * column chart of readings and a colour legend; the others are the chart's tooltip and a tappable
 * transaction row. Each loader holds the root view and an array of enclosing objects, which
 * resource lookups search before the application's resources. When the meter card is built, it
 * gives the tooltip loader the elements it just created, followed by its own array, so lookups go
 * from the nearest element outwards. Colours use SetOnAppTheme, with one resource key for the
 * light theme and one for the dark theme.
 */
using System.Linq;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views {
    public partial class AccountView : ContentView {
        private sealed partial class MeterChartTemplateLoader {
            /// <summary>
            /// The view whose named elements and handlers the template uses; it must be set before
            /// the template creates content.
            /// </summary>
            internal AccountView root;
            /// <summary>
            /// Enclosing objects searched in order by LookupResource; it must be non-null before
            /// the first lookup, or the foreach throws.
            /// </summary>
            internal object[] parentValues;

            /// <summary>
            /// Runs each time the DataTemplate makes a card, so every item gets its own layout,
            /// chart, series and legend.
            /// </summary>
            internal object LoadDataTemplate() {
                // The carousel is used as a binding source, so caption texts come from its binding
                // context, not from the meter item the card shows.
                var carouselView = root.FindByName<object>("carouselView");

                var layout = new StackLayout();

                var header = new Label {
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                // The first key is used in the light theme and the second in the dark theme; both
                // are resolved once, when the card is built.
                header.SetOnAppTheme(Label.TextColorProperty, LookupResource("Primary"), LookupResource("Dtext"));
                var meterNumberCaption = new Span { FontAttributes = FontAttributes.Bold };
                meterNumberCaption.SetBinding(Span.TextProperty, new Binding("BindingContext.AccountViewMeterNumberTxt", source: carouselView));
                var meterNumber = new Span();
                // This path is relative to the card's own binding context, the meter item, so the
                // header reads as the caption followed by the meter's Id.
                meterNumber.SetBinding(Span.TextProperty, "Model.Id");
                var headerText = new FormattedString();
                headerText.Spans.Add(meterNumberCaption);
                headerText.Spans.Add(meterNumber);
                header.FormattedText = headerText;
                layout.Children.Add(header);

                var chart = new SfChart {
                    Margin = new Thickness(0, 20, 0, 0),
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                chart.SetOnAppTheme(VisualElement.BackgroundColorProperty, LookupResource("LBackground"), LookupResource("DBackground2"));

                var labelStyle = new ChartAxisLabelStyle();
                labelStyle.SetValue(ChartLabelStyle.LabelFormatProperty, "MMM yyyy");
                labelStyle.SetValue(ChartLabelStyle.FontSizeProperty, 12d);
                var primaryAxis = new DateTimeCategoryAxis();
                primaryAxis.SetValue(ChartAxis.LabelRotationAngleProperty, -30d);
                primaryAxis.SetValue(ChartAxis.ShowMajorGridLinesProperty, false);
                primaryAxis.SetValue(ChartAxis.LabelStyleProperty, labelStyle);
                chart.SetValue(SfChart.PrimaryAxisProperty, primaryAxis);

                var usageTitle = new ChartAxisTitle();
                usageTitle.SetBinding(ChartAxisTitle.TextProperty, "UsageDescription");
                usageTitle.SetOnAppTheme(ChartAxisTitle.TextColorProperty, LookupResource("LText"), LookupResource("Dtext"));
                var secondaryAxis = new NumericalAxis();
                secondaryAxis.SetValue(ChartAxis.TitleProperty, usageTitle);
                chart.SetValue(SfChart.SecondaryAxisProperty, secondaryAxis);

                var tooltip = new ChartTooltipBehavior();
                tooltip.SetOnAppTheme(ChartTooltipBehavior.BackgroundColorProperty, LookupResource("LBackground"), LookupResource("DBackground2"));
                tooltip.SetOnAppTheme(ChartTooltipBehavior.TextColorProperty, LookupResource("LText"), LookupResource("Dtext"));
                tooltip.SetOnAppTheme(ChartTooltipBehavior.BorderColorProperty, LookupResource("Border"), LookupResource("DBackground2"));
                tooltip.SetValue(ChartTooltipBehavior.BorderWidthProperty, 3d);
                chart.ChartBehaviors.Add(tooltip);

                var series = new ColumnSeries();
                // Each element of the item's Readings becomes one column, with Model.Date on the x
                // axis and Model.Usage as the height.
                series.SetBinding(ChartSeries.ItemsSourceProperty, "Readings");
                series.SetValue(ChartSeries.XBindingPathProperty, "Model.Date");
                series.SetValue(XyDataSeries.YBindingPathProperty, "Model.Usage");
                series.SetValue(ColumnSeries.WidthProperty, 0.8);
                // The series label is the fixed text "Estimated", whereas the legend below takes
                // its captions from the carousel's context.
                series.SetValue(ChartSeries.LabelProperty, "Estimated");
                series.SetValue(ChartSeries.EnableTooltipProperty, true);
                series.SetValue(ChartSeries.EnableAnimationProperty, true);
                var colorModel = new ChartColorModel();
                colorModel.SetValue(ChartColorModel.PaletteProperty, ChartColorPalette.Custom);
                // The custom palette applies the brushes bound from the item to the columns.
                colorModel.SetBinding(ChartColorModel.CustomBrushesProperty, "Colors");
                series.SetValue(ChartSeries.ColorModelProperty, colorModel);

                // The tooltip loader gets this card's new elements ahead of this loader's own
                // array, so its lookups check the nearest elements first.
                var tooltipLoader = new ReadingTooltipTemplateLoader { root = root };
                var tooltipTemplate = new DataTemplate(tooltipLoader.LoadDataTemplate);
                // The array is filled after the template is built but before it is assigned to the
                // series, so it is in place before any tooltip is shown.
                tooltipLoader.parentValues = new object[] { tooltipTemplate, series, chart, layout }.Concat(parentValues).ToArray();
                series.SetValue(ChartSeries.TooltipTemplateProperty, tooltipTemplate);
                chart.Series.Add(series);
                layout.Children.Add(chart);

                var legend = new StackLayout {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.Center
                };

                var estimatedSwatch = new BoxView { WidthRequest = 50, HeightRequest = 10 };
                // The swatch colours come from the item, so the legend can match the brushes in
                // Colors only if the item keeps them consistent.
                estimatedSwatch.SetBinding(VisualElement.BackgroundColorProperty, "EstimatedColor");
                legend.Children.Add(estimatedSwatch);

                var estimatedLabel = new Label();
                estimatedLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.AccountViewEstimatedTxt", source: carouselView));
                estimatedLabel.SetOnAppTheme(Label.TextColorProperty, LookupResource("LText"), LookupResource("Dtext"));
                legend.Children.Add(estimatedLabel);

                var actualSwatch = new BoxView {
                    Margin = new Thickness(20, 0, 0, 0),
                    WidthRequest = 50,
                    HeightRequest = 10
                };
                actualSwatch.SetBinding(VisualElement.BackgroundColorProperty, "ActualColor");
                legend.Children.Add(actualSwatch);

                var actualLabel = new Label();
                actualLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.AccountViewActualTxt", source: carouselView));
                actualLabel.SetOnAppTheme(Label.TextColorProperty, LookupResource("LText"), LookupResource("Dtext"));
                legend.Children.Add(actualLabel);

                layout.Children.Add(legend);
                return layout;
            }

            /// <summary>
            /// Returns the value from the first VisualElement in parentValues whose Resources
            /// contain the key; entries that are not VisualElements, or have no Resources, are
            /// skipped.
            /// </summary>
            private object LookupResource(string key) {
                foreach (var parent in parentValues) {
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                        return value;
                }
                // If no enclosing element defines the key, the application-wide dictionary is
                // used.
                return Application.Current.Resources[key];
            }
        }

        /// <summary>
        /// The chart's tooltip: the reading of the tapped column (CreateReadingTemplate).
        /// </summary>
        private sealed class ReadingTooltipTemplateLoader {
            /// <summary>
            /// Set by MeterChartTemplateLoader before the tooltip is shown.
            /// </summary>
            internal AccountView root;
            internal object[] parentValues;

            internal object LoadDataTemplate() {
                // Delegates to the view's CreateReadingTemplate and builds a fresh content tree
                // from it on each call.
                return root.CreateReadingTemplate().CreateContent();
            }
        }

        /// <summary>
        /// A row of recent activity: date, amount and the expand mark; a tap shows its type,
        /// detail and status (AccountViewModel.ToggleTransactionDetails).
        /// </summary>
        private sealed class TransactionRowTemplateLoader {
            internal AccountView root;
            internal object[] parentValues;

            internal object LoadDataTemplate() {
                var cell = new ViewCell();
                // Every row is wired to the view's Handle_Tapped, which the row's summary ties to
                // toggling the transaction's details.
                cell.Tapped += root.Handle_Tapped;

                var item = new StackLayout { Padding = new Thickness(5, 10, 5, 10) };
                // A row whose ShowTransaction is false stays in the list but is hidden, together
                // with its details.
                item.SetBinding(VisualElement.IsVisibleProperty, "ShowTransaction");

                var header = new StackLayout { Orientation = StackOrientation.Horizontal };
                var date = new Label { FontAttributes = FontAttributes.Bold };
                // The date shows as month/day/year with two-digit month and day, whatever the
                // culture.
                date.SetBinding(Label.TextProperty, new Binding("Model.Date", stringFormat: "{0:MM/dd/yyyy}"));
                header.Children.Add(date);
                var amount = new Label { HorizontalOptions = LayoutOptions.EndAndExpand };
                // The "C" format uses the current culture's currency symbol and decimals.
                amount.SetBinding(Label.TextProperty, new Binding("Model.Amount", stringFormat: "{0:C}"));
                header.Children.Add(amount);
                var expand = new Label { FontAttributes = FontAttributes.Bold };
                expand.SetBinding(Label.TextProperty, "ExpandSymbol");
                header.Children.Add(expand);
                item.Children.Add(header);

                var details = new StackLayout();
                // The details block is shown only while ShowDetails is true; the header row stays
                // visible either way.
                details.SetBinding(VisualElement.IsVisibleProperty, "ShowDetails");
                details.Children.Add(DetailLine("AccountViewTypeTxt", "Model.Type"));
                details.Children.Add(DetailLine("AccountViewDetailsTxt", "Model.Detail"));
                details.Children.Add(DetailLine("AccountViewStatusTxt", "Model.Status"));
                item.Children.Add(details);

                cell.View = item;
                return cell;
            }

            /// <summary>
            /// A caption of the view's model (the view's binding context) beside a value of the
            /// row's transaction.
            /// </summary>
            private View DetailLine(string captionPath, string valuePath) {
                var caption = new Span { FontAttributes = FontAttributes.Bold };
                // The caption's source is the root view, so the caption text is read from the
                // view's binding context rather than from the transaction.
                caption.SetBinding(Span.TextProperty, new Binding("BindingContext." + captionPath, source: root));
                var value = new Span();
                // The leading space in the format keeps the value from running into the caption; a
                // value "Paid" appears as " Paid".
                value.SetBinding(Span.TextProperty, valuePath, stringFormat: " {0}");
                var text = new FormattedString();
                text.Spans.Add(caption);
                text.Spans.Add(value);
                return new Label { FormattedText = text };
            }
        }
    }
}
