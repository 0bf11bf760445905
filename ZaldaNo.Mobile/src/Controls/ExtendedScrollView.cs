using System.Windows.Input;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Controls
{
    /// <summary>
    /// A ScrollView that hands its view model a command to scroll it (bound OneWayToSource).
    /// </summary>
    public class ExtendedScrollView : ScrollView
    {
        public static readonly BindableProperty ScrollToCommandProperty =
            BindableProperty.Create(nameof(ScrollToCommand), typeof(ICommand), typeof(ExtendedScrollView), null, BindingMode.OneWayToSource);

        public ICommand ScrollToCommand
        {
            get => (ICommand)GetValue(ScrollToCommandProperty);
            set => SetValue(ScrollToCommandProperty, value);
        }

        public ExtendedScrollView()
        {
            // The scroll is not awaited: its task completes only once a renderer has scrolled.
            ScrollToCommand = new Command<ScrollToParameter>(p => _ = ScrollToAsync(p.X, p.Y, p.Animated));
        }
    }
}
