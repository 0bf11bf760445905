// Stand-in for Syncfusion's SfChart (Syncfusion.SfChart.XForms, not served here): each series
// reads its points from ItemsSource through XBindingPath and YBindingPath and colours them from
// its colour model; the chart shows them as Xamarin.Forms views: the value axis' title, then per
// point its category label, a bar as long as its share of the largest value, and the value. A tap
// on a point shows the series' tooltip template for it when tooltips are on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Syncfusion.Licensing;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    public class ChartDataPoint
    {
        internal ChartDataPoint(object item, object xValue, double yValue)
        {
            Item = item;
            XValue = xValue;
            YValue = yValue;
        }

        public object Item { get; }

        public object XValue { get; }

        public double YValue { get; }

        public Color Color { get; internal set; }

        public ChartDataLabel DataLabel { get; internal set; }
    }

    public abstract class ChartSeries : ChartElement
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
            nameof(ItemsSource), typeof(IEnumerable), typeof(ChartSeries), null,
            propertyChanged: (b, o, n) => ((ChartSeries)b).OnItemsSourceChanged(o, n));

        public static readonly BindableProperty XBindingPathProperty = Create<ChartSeries, string>(nameof(XBindingPath));

        public static readonly BindableProperty LabelProperty = Create<ChartSeries, string>(nameof(Label));

        public static readonly BindableProperty EnableTooltipProperty = Create<ChartSeries, bool>(nameof(EnableTooltip));

        /// <summary>
        /// EnableAnimation is stored but never read here, so a series always appears at once.
        /// Syncfusion's SfChart animates a series as it loads when this is set.
        /// </summary>
        public static readonly BindableProperty EnableAnimationProperty = Create<ChartSeries, bool>(nameof(EnableAnimation));

        public static readonly BindableProperty ColorModelProperty = Create<ChartSeries, ChartColorModel>(nameof(ColorModel));

        public static readonly BindableProperty TooltipTemplateProperty = Create<ChartSeries, DataTemplate>(nameof(TooltipTemplate));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public string XBindingPath
        {
            get => (string)GetValue(XBindingPathProperty);
            set => SetValue(XBindingPathProperty, value);
        }

        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public bool EnableTooltip
        {
            get => (bool)GetValue(EnableTooltipProperty);
            set => SetValue(EnableTooltipProperty, value);
        }

        public bool EnableAnimation
        {
            get => (bool)GetValue(EnableAnimationProperty);
            set => SetValue(EnableAnimationProperty, value);
        }

        public ChartColorModel ColorModel
        {
            get => (ChartColorModel)GetValue(ColorModelProperty);
            set => SetValue(ColorModelProperty, value);
        }

        public DataTemplate TooltipTemplate
        {
            get => (DataTemplate)GetValue(TooltipTemplateProperty);
            set => SetValue(TooltipTemplateProperty, value);
        }

        /// <summary>The points last read from ItemsSource.</summary>
        public IReadOnlyList<ChartDataPoint> Points { get; private set; } = new ChartDataPoint[0];

        internal override IEnumerable<BindableObject> Parts()
        {
            if (ColorModel != null)
            {
                yield return ColorModel;
            }
        }

        internal abstract double YValueOf(object item);

        /// <summary>Reads the points; each data label made is offered to the chart's handlers, which may recolour it.</summary>
        internal IReadOnlyList<ChartDataPoint> ReadPoints(Action<DataLabelCreatedEventArgs> labelCreated)
        {
            var model = ColorModel ?? new ChartColorModel();
            var points = new List<ChartDataPoint>();
            foreach (var item in ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>())
            {
                var point = new ChartDataPoint(item, PropertyPath.Read(item, XBindingPath), YValueOf(item));
                var args = new DataLabelCreatedEventArgs(point.YValue.ToString("N0"), model.ColorAt(points.Count));
                labelCreated(args);
                point.Color = args.Color;
                point.DataLabel = args.DataLabel;
                points.Add(point);
            }
            return Points = points;
        }

        void OnItemsSourceChanged(object oldValue, object newValue)
        {
            if (oldValue is INotifyCollectionChanged oldNotifier)
            {
                oldNotifier.CollectionChanged -= OnCollectionChanged;
            }
            if (newValue is INotifyCollectionChanged newNotifier)
            {
                newNotifier.CollectionChanged += OnCollectionChanged;
            }
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => OnPropertyChanged(nameof(ItemsSource));
    }

    public abstract class XyDataSeries : ChartSeries
    {
        public static readonly BindableProperty YBindingPathProperty = Create<XyDataSeries, string>(nameof(YBindingPath));

        public string YBindingPath
        {
            get => (string)GetValue(YBindingPathProperty);
            set => SetValue(YBindingPathProperty, value);
        }

        internal override double YValueOf(object item) => Convert.ToDouble(PropertyPath.Read(item, YBindingPath) ?? 0d);
    }

    public class ColumnSeries : XyDataSeries
    {
        public static readonly BindableProperty WidthProperty = Create<ColumnSeries, double>(nameof(Width), 0.8);

        /// <summary>The share of its category a column fills, 0 to 1.</summary>
        public double Width
        {
            get => (double)GetValue(WidthProperty);
            set => SetValue(WidthProperty, value);
        }
    }

    static class PropertyPath
    {
        /// <summary>The value at a dotted property path such as "Model.Date"; an empty path is the item.</summary>
        internal static object Read(object item, string path)
        {
            foreach (var name in (path ?? "").Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (item == null)
                {
                    return null;
                }
                item = item.GetType().GetProperty(name)?.GetValue(item);
            }
            return item;
        }
    }

    public class SfChart : ContentView
    {
        const double BarLength = 200;

        public static readonly BindableProperty PrimaryAxisProperty = BindableProperty.Create(
            nameof(PrimaryAxis), typeof(ChartAxis), typeof(SfChart), null, propertyChanged: (b, o, n) => ((SfChart)b).Adopt(o, n));

        public static readonly BindableProperty SecondaryAxisProperty = BindableProperty.Create(
            nameof(SecondaryAxis), typeof(ChartAxis), typeof(SfChart), null, propertyChanged: (b, o, n) => ((SfChart)b).Adopt(o, n));

        readonly StackLayout plot = new StackLayout { Spacing = 2 };
        readonly ContentView tooltip = new ContentView { IsVisible = false };

        public SfChart()
        {
            SyncfusionLicenseProvider.ShowUnlicensedNotice(nameof(SfChart));
            Series.CollectionChanged += OnPartsChanged;
            ChartBehaviors.CollectionChanged += OnPartsChanged;
            Content = new StackLayout { Children = { plot, tooltip } };
        }

        /// <summary>Raised for each point's data label as the points are read.</summary>
        public event EventHandler<DataLabelCreatedEventArgs> DataLabelCreated;

        public ChartAxis PrimaryAxis
        {
            get => (ChartAxis)GetValue(PrimaryAxisProperty);
            set => SetValue(PrimaryAxisProperty, value);
        }

        public ChartAxis SecondaryAxis
        {
            get => (ChartAxis)GetValue(SecondaryAxisProperty);
            set => SetValue(SecondaryAxisProperty, value);
        }

        public ObservableCollection<ChartSeries> Series { get; } = new ObservableCollection<ChartSeries>();

        public ObservableCollection<ChartBehavior> ChartBehaviors { get; } = new ObservableCollection<ChartBehavior>();

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var part in AllParts())
            {
                SetInheritedBindingContext(part, BindingContext);
            }
            Redraw();
        }

        IEnumerable<ChartElement> AllParts() =>
            new ChartElement[] { PrimaryAxis, SecondaryAxis }.Where(p => p != null).Concat(Series).Concat(ChartBehaviors);

        void Adopt(object oldPart, object newPart)
        {
            if (oldPart is ChartElement oldElement)
            {
                oldElement.Changed -= OnPartChanged;
            }
            if (newPart is ChartElement newElement)
            {
                SetInheritedBindingContext(newElement, BindingContext);
                newElement.Changed += OnPartChanged;
            }
            Redraw();
        }

        void OnPartsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (var part in e.OldItems?.Cast<ChartElement>() ?? Enumerable.Empty<ChartElement>())
            {
                part.Changed -= OnPartChanged;
            }
            foreach (var part in e.NewItems?.Cast<ChartElement>() ?? Enumerable.Empty<ChartElement>())
            {
                SetInheritedBindingContext(part, BindingContext);
                part.Changed += OnPartChanged;
            }
            Redraw();
        }

        void OnPartChanged(object sender, EventArgs e) => Redraw();

        void Redraw()
        {
            plot.Children.Clear();
            tooltip.IsVisible = false;
            var title = SecondaryAxis?.Title;
            if (!string.IsNullOrEmpty(title?.Text))
            {
                plot.Children.Add(new Label { Text = title.Text, TextColor = title.TextColor });
            }
            // Each series adds its own rows below the ones before it, so two series never share a
            // category. Syncfusion's SfChart draws all its series together on the same axes.
            foreach (var series in Series)
            {
                var points = series.ReadPoints(args => DataLabelCreated?.Invoke(this, args));
                var largest = points.Select(p => Math.Abs(p.YValue)).DefaultIfEmpty(0).Max();
                foreach (var point in points)
                {
                    plot.Children.Add(CreatePointRow(series, point, largest));
                }
            }
        }

        /// <summary>
        /// Each point is drawn as a horizontal row: category label, bar, value. The bar's length is
        /// its share of the largest absolute value in its series. For example, with a largest value
        /// of 50, a value of 25 or of -25 gives a bar 100 long out of BarLength 200. Syncfusion's
        /// ColumnSeries instead draws vertical columns from the axis, with negative values below
        /// it.
        /// </summary>
        View CreatePointRow(ChartSeries series, ChartDataPoint point, double largest)
        {
            var thickness = series is ColumnSeries column ? 20 * column.Width : 16;
            var row = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children =
                {
                    new Label { Text = PrimaryAxis?.FormatLabel(point.XValue) ?? Convert.ToString(point.XValue), FontSize = PrimaryAxis?.LabelStyle?.FontSize ?? 12d },
                    new BoxView { Color = point.Color, HeightRequest = thickness, WidthRequest = largest > 0 ? BarLength * Math.Abs(point.YValue) / largest : 0 },
                    new Label { Text = SecondaryAxis?.FormatLabel(point.YValue) ?? point.YValue.ToString() }
                }
            };
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => ShowTooltip(series, point);
            row.GestureRecognizers.Add(tap);
            return row;
        }

        void ShowTooltip(ChartSeries series, ChartDataPoint point)
        {
            var behavior = ChartBehaviors.OfType<ChartTooltipBehavior>().FirstOrDefault();
            if (behavior == null || !series.EnableTooltip)
            {
                return;
            }
            var view = series.TooltipTemplate?.CreateContent() as View
                ?? new Label { Text = point.YValue.ToString(), TextColor = behavior.TextColor };
            view.BindingContext = point.Item;
            tooltip.Content = view;
            tooltip.BackgroundColor = point.DataLabel.ToolTip.Fill != Color.Default ? point.DataLabel.ToolTip.Fill : behavior.BackgroundColor;
            tooltip.Margin = point.DataLabel.ToolTip.Margin;
            tooltip.IsVisible = true;
        }
    }
}
