using Xamarin.Forms;

namespace ZaldaNo.Mobile.Controls
{
    /// <summary>
    /// BusyContainer without the scroll view, for screens that scroll by themselves (web views,
    /// lists): the content with the busy overlay of the nearest screen model above it.
    /// </summary>
    public class NoScrollBusyContainer : ContentView
    {
        public NoScrollBusyContainer()
        {
            ControlTemplate = new ControlTemplate(() =>
            {
                // A binding serves one target, so each gets its own.
                Binding Busy() => new Binding("BusyStatus", converter: (IValueConverter)Application.Current.Resources["IsBusyConverter"]);
                var overlay = new Grid { BackgroundColor = (Color)Application.Current.Resources["Modal"] };
                overlay.SetBinding(IsVisibleProperty, Busy());
                var indicator = new ActivityIndicator { Color = (Color)Application.Current.Resources["Primary"], VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center };
                indicator.SetBinding(ActivityIndicator.IsRunningProperty, Busy());
                overlay.Children.Add(indicator);

                var grid = new Grid { VerticalOptions = LayoutOptions.FillAndExpand };
                grid.SetBinding(BindingContextProperty, new Binding(".", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ViewModels.Common.BaseControllerViewModel))));
                grid.Children.Add(new ContentPresenter());
                grid.Children.Add(overlay);
                return grid;
            });
        }
    }
}
