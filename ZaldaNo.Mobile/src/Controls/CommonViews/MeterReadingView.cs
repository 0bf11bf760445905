using Xamarin.Forms;

namespace ZaldaNo.Mobile.Controls.CommonViews
{
    /// <summary>
    /// One instruction of the meter-reading screens (InstructionText); it shows nothing while the
    /// text is empty.
    /// </summary>
    public class MeterReadingView : ContentView
    {
        public static readonly BindableProperty InstructionTextProperty = BindableProperty.Create(
            nameof(InstructionText), typeof(string), typeof(MeterReadingView), null);

        public string InstructionText
        {
            get => (string)GetValue(InstructionTextProperty);
            set => SetValue(InstructionTextProperty, value);
        }

        public MeterReadingView()
        {
            var label = new Label { Margin = new Thickness(20, 0) };
            label.SetBinding(Label.TextProperty, new Binding(nameof(InstructionText), source: this));
            Content = label;
        }
    }
}
