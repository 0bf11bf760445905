// Stand-in for Syncfusion's SfCheckBox (Syncfusion.Buttons.XForms, not served here): a
// Xamarin.Forms CheckBox and its text; checking the box, or tapping the text, toggles IsChecked.
using Syncfusion.Licensing;
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    public class SfCheckBox : ContentView
    {
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(
            nameof(IsChecked), typeof(bool), typeof(SfCheckBox), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfCheckBox)b).UpdateBoxColor());

        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text), typeof(string), typeof(SfCheckBox), null);

        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(
            nameof(TextColor), typeof(Color), typeof(SfCheckBox), Color.Default);

        public static readonly BindableProperty UncheckedColorProperty = BindableProperty.Create(
            nameof(UncheckedColor), typeof(Color), typeof(SfCheckBox), Color.Default,
            propertyChanged: (b, o, n) => ((SfCheckBox)b).UpdateBoxColor());

        public static readonly BindableProperty LineBreakModeProperty = BindableProperty.Create(
            nameof(LineBreakMode), typeof(LineBreakMode), typeof(SfCheckBox), LineBreakMode.NoWrap);

        readonly CheckBox box = new CheckBox();

        public SfCheckBox()
        {
            SyncfusionLicenseProvider.ShowUnlicensedNotice(nameof(SfCheckBox));
            box.SetBinding(CheckBox.IsCheckedProperty, new Binding(nameof(IsChecked), BindingMode.TwoWay, source: this));
            var label = new Label();
            label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            label.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
            label.SetBinding(Label.LineBreakModeProperty, new Binding(nameof(LineBreakMode), source: this));
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => IsChecked = !IsChecked;
            label.GestureRecognizers.Add(tap);
            Content = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { box, label } };
            UpdateBoxColor();
        }

        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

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

        public Color UncheckedColor
        {
            get => (Color)GetValue(UncheckedColorProperty);
            set => SetValue(UncheckedColorProperty, value);
        }

        public LineBreakMode LineBreakMode
        {
            get => (LineBreakMode)GetValue(LineBreakModeProperty);
            set => SetValue(LineBreakModeProperty, value);
        }

        /// <summary>
        /// While checked, the box keeps the platform's default colour, as this stub has no
        /// CheckedColor, unlike Syncfusion's SfCheckBox, which colours a checked box with its
        /// CheckedColor.
        /// </summary>
        void UpdateBoxColor() => box.Color = IsChecked ? Color.Default : UncheckedColor;
    }
}
