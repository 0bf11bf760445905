using Xamarin.Forms;

namespace ZaldaNo.Mobile.Controls
{
    /// <summary>
    /// The title row of a section that opens and closes (Xamarin.Forms 5 has no expander): a tap
    /// flips IsExpanded, bound two-way to the view model's flag that the section's content shows by.
    /// </summary>
    public class ExpanderHeader : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(ExpanderHeader));
        public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(ExpanderHeader), false, BindingMode.TwoWay);

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public bool IsExpanded { get => (bool)GetValue(IsExpandedProperty); set => SetValue(IsExpandedProperty, value); }

        public ExpanderHeader()
        {
            var title = new Label { FontSize = 18, FontAttributes = FontAttributes.Bold, VerticalTextAlignment = TextAlignment.Center };
            title.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            title.SetAppThemeColor(Label.TextColorProperty, (Color)Application.Current.Resources["LText"], (Color)Application.Current.Resources["Dtext"]);
            var row = new StackLayout { Padding = new Thickness(0, 10), Children = { title } };
            row.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => IsExpanded = !IsExpanded) });
            Content = row;
        }
    }
}
