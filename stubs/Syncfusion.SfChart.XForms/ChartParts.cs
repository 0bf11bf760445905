// Stand-in for Syncfusion's SfChart (Syncfusion.SfChart.XForms, not served here): the axes,
// styles, behaviours, colour model and data-label arguments the app sets, as bindable objects
// that take the chart's binding context.
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    /// <summary>A part of the chart: it takes its owner's binding context and reports any change.</summary>
    public abstract class ChartElement : BindableObject
    {
        internal event EventHandler Changed;

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var part in Parts())
            {
                SetInheritedBindingContext(part, BindingContext);
            }
        }

        /// <summary>The parts this one holds, which take its binding context.</summary>
        internal virtual IEnumerable<BindableObject> Parts()
        {
            yield break;
        }

        internal static BindableProperty Create<TOwner, TValue>(string name, TValue defaultValue = default) =>
            BindableProperty.Create(name, typeof(TValue), typeof(TOwner), defaultValue, propertyChanged: Adopt);

        // A part set as a property value takes this one's binding context and reports its changes.
        static void Adopt(BindableObject owner, object oldValue, object newValue)
        {
            if (oldValue is ChartElement oldPart)
            {
                oldPart.Changed -= ((ChartElement)owner).OnPartChanged;
            }
            if (newValue is ChartElement newPart)
            {
                SetInheritedBindingContext(newPart, owner.BindingContext);
                newPart.Changed += ((ChartElement)owner).OnPartChanged;
            }
        }

        void OnPartChanged(object sender, EventArgs e) => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class ChartLabelStyle : ChartElement
    {
        public static readonly BindableProperty LabelFormatProperty = Create<ChartLabelStyle, string>(nameof(LabelFormat));

        public static readonly BindableProperty FontSizeProperty = Create<ChartLabelStyle, double>(nameof(FontSize), 12d);

        public string LabelFormat
        {
            get => (string)GetValue(LabelFormatProperty);
            set => SetValue(LabelFormatProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }
    }

    public class ChartAxisLabelStyle : ChartLabelStyle
    {
    }

    public class ChartAxisTitle : ChartElement
    {
        public static readonly BindableProperty TextProperty = Create<ChartAxisTitle, string>(nameof(Text));

        public static readonly BindableProperty TextColorProperty = Create<ChartAxisTitle, Color>(nameof(TextColor), Color.Default);

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }
    }

    public abstract class ChartAxis : ChartElement
    {
        public static readonly BindableProperty LabelRotationAngleProperty = Create<ChartAxis, double>(nameof(LabelRotationAngle));

        public static readonly BindableProperty ShowMajorGridLinesProperty = Create<ChartAxis, bool>(nameof(ShowMajorGridLines), true);

        public static readonly BindableProperty LabelStyleProperty = Create<ChartAxis, ChartAxisLabelStyle>(nameof(LabelStyle));

        public static readonly BindableProperty TitleProperty = Create<ChartAxis, ChartAxisTitle>(nameof(Title));

        public double LabelRotationAngle
        {
            get => (double)GetValue(LabelRotationAngleProperty);
            set => SetValue(LabelRotationAngleProperty, value);
        }

        public bool ShowMajorGridLines
        {
            get => (bool)GetValue(ShowMajorGridLinesProperty);
            set => SetValue(ShowMajorGridLinesProperty, value);
        }

        public ChartAxisLabelStyle LabelStyle
        {
            get => (ChartAxisLabelStyle)GetValue(LabelStyleProperty);
            set => SetValue(LabelStyleProperty, value);
        }

        public ChartAxisTitle Title
        {
            get => (ChartAxisTitle)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        internal override IEnumerable<BindableObject> Parts()
        {
            if (LabelStyle != null)
            {
                yield return LabelStyle;
            }
            if (Title != null)
            {
                yield return Title;
            }
        }

        /// <summary>The text of a value on this axis, in the label style's format when one is set.</summary>
        internal string FormatLabel(object value)
        {
            var format = LabelStyle?.LabelFormat;
            return string.IsNullOrEmpty(format) || !(value is IFormattable formattable)
                ? Convert.ToString(value)
                : formattable.ToString(format, null);
        }
    }

    /// <summary>One label per distinct date, in the order of the data.</summary>
    public class DateTimeCategoryAxis : ChartAxis
    {
    }

    /// <summary>
    /// This stub adds nothing to ChartAxis, unlike Syncfusion's NumericalAxis, which also takes a
    /// Minimum, a Maximum and an Interval.
    /// </summary>
    public class NumericalAxis : ChartAxis
    {
    }

    public abstract class ChartBehavior : ChartElement
    {
    }

    /// <summary>With this behaviour a tap on a point of a series that enables tooltips shows its tooltip.</summary>
    public class ChartTooltipBehavior : ChartBehavior
    {
        public static readonly BindableProperty BackgroundColorProperty = Create<ChartTooltipBehavior, Color>(nameof(BackgroundColor), Color.Default);

        public static readonly BindableProperty TextColorProperty = Create<ChartTooltipBehavior, Color>(nameof(TextColor), Color.Default);

        public static readonly BindableProperty BorderColorProperty = Create<ChartTooltipBehavior, Color>(nameof(BorderColor), Color.Default);

        public static readonly BindableProperty BorderWidthProperty = Create<ChartTooltipBehavior, double>(nameof(BorderWidth), 1d);

        public Color BackgroundColor
        {
            get => (Color)GetValue(BackgroundColorProperty);
            set => SetValue(BackgroundColorProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public double BorderWidth
        {
            get => (double)GetValue(BorderWidthProperty);
            set => SetValue(BorderWidthProperty, value);
        }
    }

    /// <summary>
    /// This stub has only these two palettes, unlike Syncfusion's ChartColorPalette, which has
    /// more, such as Metro.
    /// </summary>
    public enum ChartColorPalette
    {
        TomotoSpectrum,
        Custom
    }

    /// <summary>Point colours: the custom brushes in turn when the palette is Custom (none given: the default colour), else the palette's.</summary>
    public class ChartColorModel : ChartElement
    {
        static readonly Dictionary<ChartColorPalette, Color[]> palettes = new Dictionary<ChartColorPalette, Color[]>
        {
            [ChartColorPalette.TomotoSpectrum] = new[] { Color.FromHex("D94A3A"), Color.FromHex("E8833A"), Color.FromHex("F2C14E"), Color.FromHex("7FB069"), Color.FromHex("4A8FC2") }
        };

        public static readonly BindableProperty PaletteProperty = Create<ChartColorModel, ChartColorPalette>(nameof(Palette));

        public static readonly BindableProperty CustomBrushesProperty = Create<ChartColorModel, IList<Color>>(nameof(CustomBrushes));

        public ChartColorPalette Palette
        {
            get => (ChartColorPalette)GetValue(PaletteProperty);
            set => SetValue(PaletteProperty, value);
        }

        public IList<Color> CustomBrushes
        {
            get => (IList<Color>)GetValue(CustomBrushesProperty);
            set => SetValue(CustomBrushesProperty, value);
        }

        internal Color ColorAt(int index)
        {
            var brushes = Palette == ChartColorPalette.Custom ? CustomBrushes : palettes[Palette];
            return brushes == null || brushes.Count == 0 ? Color.Default : brushes[index % brushes.Count];
        }
    }

    public enum DataLabelPosition
    {
        Default,
        Top
    }

    public class ChartDataLabelTip
    {
        public Color Fill { get; set; } = Color.Default;

        public Thickness Margin { get; set; }

        public double StrokeThickness { get; set; }
    }

    /// <summary>A column's data label, which sits on top of it.</summary>
    public class ChartDataLabel
    {
        public DataLabelPosition Position { get; set; } = DataLabelPosition.Top;

        public ChartDataLabelTip ToolTip { get; } = new ChartDataLabelTip();
    }

    public class DataLabelCreatedEventArgs : EventArgs
    {
        internal DataLabelCreatedEventArgs(string label, Color color)
        {
            Label = label;
            Color = color;
        }

        public string Label { get; set; }

        public Color Color { get; set; }

        public ChartDataLabel DataLabel { get; } = new ChartDataLabel();
    }
}
