/*
 * The constructor builds a horizontal row holding an icon and a label. Each child binds to this
 * control's own bindable properties, with the control as the binding source. Values set from XAML
 * or a view model therefore flow straight into the children. The tap recognizer binds to Command
 * the same way, so replacing the command later still takes effect.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Controls
{
    /// <summary>
    /// A menu entry: an icon and a title that run Command when tapped.
    /// </summary>
    public class MenuItem : ContentView
    {
        public static readonly BindableProperty TitleTextProperty = BindableProperty.Create(nameof(TitleText), typeof(string), typeof(MenuItem));
        public static readonly BindableProperty ImageProperty = BindableProperty.Create(nameof(Image), typeof(ImageSource), typeof(MenuItem));
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(MenuItem));
        /// <summary>
        /// The defaults, font size 18 and start alignment, apply until a value is set.
        /// </summary>
        public static readonly BindableProperty TitleFontSizeProperty = BindableProperty.Create(nameof(TitleFontSize), typeof(double), typeof(MenuItem), 18d);
        public static readonly BindableProperty TitleHorizontalTextAlignmentProperty = BindableProperty.Create(nameof(TitleHorizontalTextAlignment), typeof(TextAlignment), typeof(MenuItem), TextAlignment.Start);

        public string TitleText { get => (string)GetValue(TitleTextProperty); set => SetValue(TitleTextProperty, value); }
        public ImageSource Image { get => (ImageSource)GetValue(ImageProperty); set => SetValue(ImageProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public double TitleFontSize { get => (double)GetValue(TitleFontSizeProperty); set => SetValue(TitleFontSizeProperty, value); }
        public TextAlignment TitleHorizontalTextAlignment { get => (TextAlignment)GetValue(TitleHorizontalTextAlignmentProperty); set => SetValue(TitleHorizontalTextAlignmentProperty, value); }

        public MenuItem()
        {
            // Fixed at 32 by 32, so the icon does not grow with the title's font size.
            var image = new Xamarin.Forms.Image { WidthRequest = 32, HeightRequest = 32, VerticalOptions = LayoutOptions.Center };
            // With source set to this, the binding reads this control's properties instead of the
            // inherited BindingContext.
            image.SetBinding(Xamarin.Forms.Image.SourceProperty, new Binding(nameof(Image), source: this));
            var title = new Label { VerticalTextAlignment = TextAlignment.Center };
            title.SetBinding(Label.TextProperty, new Binding(nameof(TitleText), source: this));
            title.SetBinding(Label.FontSizeProperty, new Binding(nameof(TitleFontSize), source: this));
            title.SetBinding(Label.HorizontalTextAlignmentProperty, new Binding(nameof(TitleHorizontalTextAlignment), source: this));
            // The tap sits on the row rather than the label, so tapping the icon also runs
            // Command.
            var row = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { image, title } };
            var tap = new TapGestureRecognizer();
            // Bound rather than copied, because the constructor runs before XAML assigns Command.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(Command), source: this));
            row.GestureRecognizers.Add(tap);
            Content = row;
        }
    }
}
