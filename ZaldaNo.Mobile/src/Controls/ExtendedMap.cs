/*
 * A Google Maps map that hands view models a command for moving the visible region. The
 * constructor fills MoveToRegionCommand, and the OneWayToSource binding mode pushes that command
 * out to the bound source property. A view model can then execute it with a MapSpan to move the
 * map without holding a reference to the control.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;

namespace ZaldaNo.Mobile.Controls
{
    public class ExtendedMap : Map
    {
        public static readonly BindableProperty MoveToRegionCommandProperty = BindableProperty.Create(
                                           "MoveToRegionCommand", typeof(ICommand), typeof(ExtendedMap), null, BindingMode.OneWayToSource);

        public ICommand MoveToRegionCommand
        {
            get => (ICommand) GetValue(MoveToRegionCommandProperty);
            set
            {
                if (Equals(MoveToRegionCommand, value))
                {
                    return;
                }

                SetValue(MoveToRegionCommandProperty, value);
                OnPropertyChanged();
            }
        }

        public ExtendedMap() => MoveToRegionCommand = new Command(o =>
                                                  {
                                                      // Any parameter that is not a MapSpan, including
                                                      // null, is ignored instead of throwing.
                                                      if (!(o is MapSpan region))
                                                      {
                                                          return;
                                                      }

                                                      MoveToRegion(region);
                                                  });
    }
}
