/*
 * Builds the usage screen in code. InitializeComponent assembles the header, a warning shown when
 * there is no usage, and a usage block with the meter switcher, totals, chart, legend and readings
 * table, all bound by path to the view model; its Meter property feeds the chart, legend and
 * table. CreateChart's result is kept in chartView1, which CreateReadingTooltip uses as binding
 * source to reach view-model values from inside each bar's tooltip. Colours and styles come from
 * application resources through Resource<T>.
 */
using System.Linq;
using Syncfusion.ListView.XForms;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views
{
    /// <summary>
    /// The usage screen's layout, lost with its XAML (AccountUsageView.xaml keeps only the chart's
    /// tooltip): the account header, the meter switcher, the usage totals, the chart of the meter's
    /// readings with its legend, and the table of readings (header from the constructor, rows from
    /// ReadingRowTemplateLoader).
    /// </summary>
    public partial class AccountUsageView
    {
        private SfChart chartView1;
        private SfListView listView;

        private sealed partial class ReadingRowTemplateLoader
        {
            /// <summary>
            /// Filled in InitializeComponent with the row template, the list, the usage stack, the
            /// main stack, the container and this view, in that order.
            /// </summary>
            internal object[] parentValues;
        }

        /// <summary>
        /// chartView1 is assigned before any tooltip can be built, and the row loader gets its
        /// parentValues before the template goes on the list.
        /// </summary>
        private void InitializeComponent()
        {
            var container = new Controls.BusyRefreshableContainer { VerticalOptions = LayoutOptions.FillAndExpand };
            var mainStack = new StackLayout { Spacing = 0d };
            mainStack.SetAppThemeColor(BackgroundColorProperty, Resource<Color>("LBackground"), Resource<Color>("DBackground1"));

            var header = new Controls.AccountHeaderContainer();
            header.SetBinding(Controls.AccountHeaderContainer.AccountInfoProperty, "AccountInfo");
            mainStack.Children.Add(header);

            var noUsage = new Controls.Alert { Margin = new Thickness(20d, 20d, 20d, 0d), Style = Resource<Style>("WarningAlert") };
            noUsage.SetBinding(Controls.Alert.MessageProperty, "ErrorMessage");
            noUsage.SetBinding(IsVisibleProperty, "HasNoUsage");
            mainStack.Children.Add(noUsage);

            var usage = new StackLayout { Margin = new Thickness(20d, 20d, 20d, 0d) };
            usage.SetBinding(IsVisibleProperty, "HasUsage");

            var switcher = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto },
                }
            };
            var previous = new Button { Text = "<", Style = Resource<Style>("TextButton") };
            previous.SetBinding(Button.CommandProperty, "PreviousMeterCommand");
            previous.SetBinding(IsVisibleProperty, "HasPreviousMeter");
            switcher.Children.Add(previous, 0, 0);
            var meter = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };
            meter.FormattedText = new FormattedString { Spans = { BoundSpan("AccountUsageViewMeterNumberTxt", null, true), new Span { Text = " " }, BoundSpan("Meter.Model.Id", null, false) } };
            SetThemeTextColor(meter);
            switcher.Children.Add(meter, 1, 0);
            var next = new Button { Text = ">", Style = Resource<Style>("TextButton") };
            next.SetBinding(Button.CommandProperty, "NextMeterCommand");
            next.SetBinding(IsVisibleProperty, "HasNextMeter");
            switcher.Children.Add(next, 2, 0);
            usage.Children.Add(switcher);

            usage.Children.Add(TotalLabel("AccountUsageViewElectricTitle", "TotalElectricUsage", " kWh"));
            usage.Children.Add(TotalLabel("AccountUsageViewGasTitle", "TotalGasUsage", " CCF"));
            usage.Children.Add(TotalLabel("AccountUsageViewNextMeterReadDateTxt", "NextMeterReadDate", null));

            chartView1 = CreateChart();
            usage.Children.Add(chartView1);
            usage.Children.Add(CreateLegend());

            listView = new SfListView { IsScrollingEnabled = false, Margin = new Thickness(0d, 10d, 0d, 20d) };
            listView.SetBinding(SfListView.ItemsSourceProperty, "Meter.Readings");
            var rowLoader = new ReadingRowTemplateLoader();
            var rowTemplate = new DataTemplate(rowLoader.LoadDataTemplate);
            rowLoader.parentValues = new object[] { rowTemplate, listView, usage, mainStack, container, this };
            listView.ItemTemplate = rowTemplate;
            usage.Children.Add(listView);

            mainStack.Children.Add(usage);
            container.Content = mainStack;
            Content = container;
        }

        private SfChart CreateChart()
        {
            var chart = new SfChart { HeightRequest = 300d, Margin = new Thickness(0d, 10d, 0d, 0d) };
            chart.SetAppThemeColor(BackgroundColorProperty, Resource<Color>("LBackground"), Resource<Color>("DBackground2"));
            chart.DataLabelCreated += UsageChart_OnDataLabelCreated;

            var labelStyle = new ChartAxisLabelStyle();
            // Date labels show abbreviated month and four-digit year and are rotated by -30
            // degrees.
            labelStyle.SetValue(ChartLabelStyle.LabelFormatProperty, "MMM yyyy");
            var primaryAxis = new DateTimeCategoryAxis();
            primaryAxis.SetValue(ChartAxis.LabelRotationAngleProperty, -30d);
            primaryAxis.SetValue(ChartAxis.ShowMajorGridLinesProperty, false);
            primaryAxis.SetValue(ChartAxis.LabelStyleProperty, labelStyle);
            chart.PrimaryAxis = primaryAxis;

            var usageTitle = new ChartAxisTitle();
            usageTitle.SetBinding(ChartAxisTitle.TextProperty, "Meter.UsageDescription");
            usageTitle.SetAppThemeColor(ChartAxisTitle.TextColorProperty, Resource<Color>("LText"), Resource<Color>("Dtext"));
            var secondaryAxis = new NumericalAxis();
            secondaryAxis.SetValue(ChartAxis.TitleProperty, usageTitle);
            chart.SecondaryAxis = secondaryAxis;

            var tooltip = new ChartTooltipBehavior();
            tooltip.SetAppThemeColor(ChartTooltipBehavior.BackgroundColorProperty, Resource<Color>("LBackground"), Resource<Color>("DBackground2"));
            tooltip.SetAppThemeColor(ChartTooltipBehavior.TextColorProperty, Resource<Color>("LText"), Resource<Color>("Dtext"));
            chart.ChartBehaviors.Add(tooltip);

            var series = new ColumnSeries();
            series.SetBinding(ChartSeries.ItemsSourceProperty, "Meter.Readings");
            // Both paths are read from each item of Meter.Readings, so a bar's x is its reading's
            // Model.Date and its height is Model.Usage.
            series.XBindingPath = "Model.Date";
            series.YBindingPath = "Model.Usage";
            series.EnableTooltip = true;
            var colorModel = new ChartColorModel { Palette = ChartColorPalette.TomotoSpectrum };
            // Bar brushes come from the meter's Colors list.
            colorModel.SetBinding(ChartColorModel.CustomBrushesProperty, "Meter.Colors");
            series.ColorModel = colorModel;
            series.TooltipTemplate = new DataTemplate(CreateReadingTooltip);
            chart.Series.Add(series);
            return chart;
        }

        /// <summary>
        /// The tooltip of one bar, as AccountUsageView.xaml has it: usage and unit, cost, and the
        /// reading's date or its period ("from" to "to").
        /// </summary>
        private object CreateReadingTooltip()
        {
            var layout = new StackLayout();
            var usage = new Label { FontAttributes = FontAttributes.Bold };
            // Inside the tooltip the binding context is the reading, so view-model values use
            // chartView1 as source with a BindingContext. prefix.
            usage.FormattedText = new FormattedString { Spans = { BoundSpan("Model.Usage", "{0:N0}", false), new Span { Text = " " }, BoundSpan("BindingContext.Meter.UsageUnit", null, false, chartView1) } };
            layout.Children.Add(usage);
            var cost = new Label();
            cost.SetBinding(Label.TextProperty, new Binding("Model.Cost", stringFormat: "{0:C}"));
            layout.Children.Add(cost);
            var date = new Label();
            date.SetBinding(Label.TextProperty, new Binding("Model.Date", stringFormat: "{0:MM/dd/yyyy}"));
            // The date label and the period label below take their visibility from FromDate
            // through the two null converters, choosing between a single date and a from–to
            // period.
            date.SetBinding(IsVisibleProperty, new Binding("FromDate", converter: Resource<IValueConverter>("NullToTrueConverter")));
            layout.Children.Add(date);
            var period = new Label();
            // No spacing spans sit between these three, so any space around the word comes from
            // the AccountUsageViewTooltipTo text itself.
            period.FormattedText = new FormattedString { Spans = { BoundSpan("FromDate", "{0:MM/dd/yyyy}", false), BoundSpan("BindingContext.AccountUsageViewTooltipTo", null, false, chartView1), BoundSpan("Model.Date", "{0:MM/dd/yyyy}", false) } };
            period.SetBinding(IsVisibleProperty, new Binding("FromDate", converter: Resource<IValueConverter>("NullToFalseConverter")));
            layout.Children.Add(period);
            // Applies the theme text colour to all four labels at once.
            foreach (var label in layout.Children.OfType<Label>())
            {
                SetThemeTextColor(label);
            }
            return layout;
        }

        /// <summary>
        /// Two swatches bound to the meter's estimated and actual colours, each followed by its
        /// caption.
        /// </summary>
        private View CreateLegend()
        {
            var legend = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Center };
            var estimated = new BoxView { WidthRequest = 50d, HeightRequest = 10d, VerticalOptions = LayoutOptions.Center };
            estimated.SetBinding(BackgroundColorProperty, "Meter.EstimatedColor");
            legend.Children.Add(estimated);
            var estimatedLabel = new Label();
            estimatedLabel.SetBinding(Label.TextProperty, "AccountUsageViewEstimatedTxt");
            SetThemeTextColor(estimatedLabel);
            legend.Children.Add(estimatedLabel);
            var actual = new BoxView { WidthRequest = 50d, HeightRequest = 10d, VerticalOptions = LayoutOptions.Center, Margin = new Thickness(20d, 0d, 0d, 0d) };
            actual.SetBinding(BackgroundColorProperty, "Meter.ActualColor");
            legend.Children.Add(actual);
            var actualLabel = new Label();
            actualLabel.SetBinding(Label.TextProperty, "AccountUsageViewActualTxt");
            SetThemeTextColor(actualLabel);
            legend.Children.Add(actualLabel);
            return legend;
        }

        private Label TotalLabel(string captionPath, string valuePath, string unit)
        {
            var label = new Label();
            // With a unit, the value is formatted as {0:N0} plus the unit; for example 1234 with "
            // kWh" shows as 1,234 kWh in an en-US culture. A null unit leaves the value
            // unformatted, as for the next read date.
            label.FormattedText = new FormattedString { Spans = { BoundSpan(captionPath, null, true), new Span { Text = ": " }, BoundSpan(valuePath, unit == null ? null : "{0:N0}" + unit, false) } };
            SetThemeTextColor(label);
            return label;
        }

        private static Span BoundSpan(string path, string format, bool bold, object source = null)
        {
            var span = new Span { FontAttributes = bold ? FontAttributes.Bold : FontAttributes.None };
            // A null source leaves the binding on the span's inherited binding context.
            span.SetBinding(Span.TextProperty, new Binding(path, stringFormat: format, source: source));
            return span;
        }

        private static void SetThemeTextColor(Label label)
        {
            label.SetAppThemeColor(Label.TextColorProperty, Resource<Color>("LText"), Resource<Color>("Dtext"));
        }

        /// <summary>
        /// Only application-level resources are searched, not the page's own; the cast fails if the
        /// stored value is not a T.
        /// </summary>
        private static T Resource<T>(string key)
        {
            return (T)Application.Current.Resources[key];
        }
    }
}
