// Stand-in for Xamarin.Forms.GoogleMaps (not served here). This host draws no map tiles: the map
// is shown as its visible region and one button per pin; pins come from ItemsSource through
// ItemTemplate, a pressed pin button becomes SelectedPin, and MoveToRegion moves VisibleRegion.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace Xamarin.Forms.GoogleMaps
{
    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0:0.######}, {1:0.######}", Latitude, Longitude);
    }

    public struct Distance
    {
        const double MetersPerMile = 1609.344;

        Distance(double meters)
        {
            Meters = meters;
        }

        public double Meters { get; }

        public double Miles => Meters / MetersPerMile;

        public static Distance FromMiles(double miles) => new Distance(miles * MetersPerMile);

        internal static Distance FromMeters(double meters) => new Distance(meters);
    }

    public sealed class MapSpan
    {
        MapSpan(Position center, Distance radius)
        {
            Center = center;
            Radius = radius;
        }

        public Position Center { get; }

        public Distance Radius { get; }

        public static MapSpan FromCenterAndRadius(Position position, Distance radius) => new MapSpan(position, radius);
    }

    /// <summary>Where the camera starts: from "latitude, longitude, zoom, rotation, tilt".</summary>
    [TypeConverter(typeof(CameraUpdateConverter))]
    public sealed class CameraUpdate
    {
        // Half the earth's circumference in metres: the radius shown at zoom 0, halved per level.
        const double ZoomZeroRadius = 20037508;

        internal CameraUpdate(Position position, double zoom)
        {
            Position = position;
            Zoom = zoom;
        }

        public Position Position { get; }

        public double Zoom { get; }

        /// <summary>
        /// Xamarin.Forms.GoogleMaps moves the camera to a zoom level and reads the visible region
        /// back from the drawn map. This stub works the region out from the zoom alone: zoom 10
        /// gives 20037508 / 2^10 ≈ 19568 m, about 12.16 mi, as the radius around the position.
        /// </summary>
        internal MapSpan ToSpan() => MapSpan.FromCenterAndRadius(Position, Distance.FromMeters(ZoomZeroRadius / Math.Pow(2, Zoom)));
    }

    public class CameraUpdateConverter : TypeConverter
    {
        /// <summary>
        /// Xamarin.Forms.GoogleMaps applies a fourth and fifth number, rotation and tilt, to the
        /// camera. This stub parses them, so a non-number there still throws, but then drops them
        /// and keeps only latitude, longitude and zoom.
        /// </summary>
        public override object ConvertFromInvariantString(string value)
        {
            var parts = (value ?? "").Split(',').Select(p => double.Parse(p.Trim(), CultureInfo.InvariantCulture)).ToArray();
            if (parts.Length < 3)
            {
                throw new InvalidOperationException($"Cannot convert \"{value}\" into {typeof(CameraUpdate)}");
            }
            return new CameraUpdate(new Position(parts[0], parts[1]), parts[2]);
        }
    }

    public enum PinType
    {
        Generic,
        Place
    }

    public class Pin : BindableObject
    {
        public static readonly BindableProperty PositionProperty = BindableProperty.Create(
            nameof(Position), typeof(Position), typeof(Pin), default(Position));

        public static readonly BindableProperty LabelProperty = BindableProperty.Create(
            nameof(Label), typeof(string), typeof(Pin), null);

        public static readonly BindableProperty TypeProperty = BindableProperty.Create(
            nameof(Type), typeof(PinType), typeof(Pin), PinType.Generic);

        public Position Position
        {
            get => (Position)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public PinType Type
        {
            get => (PinType)GetValue(TypeProperty);
            set => SetValue(TypeProperty, value);
        }
    }

    public class Map : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
            nameof(ItemsSource), typeof(IEnumerable), typeof(Map), null,
            propertyChanged: (b, o, n) => ((Map)b).OnItemsSourceChanged((IEnumerable)o, (IEnumerable)n));

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(
            nameof(ItemTemplate), typeof(DataTemplate), typeof(Map), null,
            propertyChanged: (b, o, n) => ((Map)b).CreatePins());

        public static readonly BindableProperty SelectedPinProperty = BindableProperty.Create(
            nameof(SelectedPin), typeof(Pin), typeof(Map), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((Map)b).Redraw());

        public static readonly BindableProperty InitialCameraUpdateProperty = BindableProperty.Create(
            nameof(InitialCameraUpdate), typeof(CameraUpdate), typeof(Map), null,
            propertyChanged: (b, o, n) => ((Map)b).MoveToRegion(((CameraUpdate)n)?.ToSpan()));

        readonly Label region = new Label();
        readonly StackLayout pinButtons = new StackLayout();

        public Map()
        {
            Pins.CollectionChanged += (s, e) => Redraw();
            Content = new StackLayout { Children = { region, pinButtons } };
            Redraw();
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public Pin SelectedPin
        {
            get => (Pin)GetValue(SelectedPinProperty);
            set => SetValue(SelectedPinProperty, value);
        }

        public CameraUpdate InitialCameraUpdate
        {
            get => (CameraUpdate)GetValue(InitialCameraUpdateProperty);
            set => SetValue(InitialCameraUpdateProperty, value);
        }

        public ObservableCollection<Pin> Pins { get; } = new ObservableCollection<Pin>();

        public MapSpan VisibleRegion { get; private set; }

        public void MoveToRegion(MapSpan mapSpan)
        {
            VisibleRegion = mapSpan;
            OnPropertyChanged(nameof(VisibleRegion));
            Redraw();
        }

        void OnItemsSourceChanged(IEnumerable oldSource, IEnumerable newSource)
        {
            if (oldSource is INotifyCollectionChanged oldNotifier)
            {
                oldNotifier.CollectionChanged -= OnCollectionChanged;
            }
            if (newSource is INotifyCollectionChanged newNotifier)
            {
                newNotifier.CollectionChanged += OnCollectionChanged;
            }
            CreatePins();
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => CreatePins();

        // One pin per item, made from ItemTemplate and bound to its item.
        void CreatePins()
        {
            Pins.Clear();
            if (ItemsSource == null || ItemTemplate == null)
            {
                return;
            }
            foreach (var item in ItemsSource)
            {
                var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
                if (template.CreateContent() is Pin pin)
                {
                    pin.BindingContext = item;
                    Pins.Add(pin);
                }
            }
            if (SelectedPin != null && !Pins.Contains(SelectedPin))
            {
                SelectedPin = null;
            }
        }

        void Redraw()
        {
            region.Text = VisibleRegion == null
                ? "Map"
                : string.Format(CultureInfo.InvariantCulture, "Map around {0} ({1:0.##} mi)", VisibleRegion.Center, VisibleRegion.Radius.Miles);
            pinButtons.Children.Clear();
            foreach (var pin in Pins)
            {
                var button = new Button { Text = (pin == SelectedPin ? "* " : "") + (string.IsNullOrEmpty(pin.Label) ? pin.Position.ToString() : pin.Label) };
                button.Clicked += (s, e) => SelectedPin = pin;
                pinButtons.Children.Add(button);
            }
        }
    }
}
