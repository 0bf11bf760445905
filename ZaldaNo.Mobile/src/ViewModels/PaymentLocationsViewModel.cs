/*
 * Drives the map page of payment locations with search. On appearing, it flattens the service's
 * groups into one list of item view models, each keeping its group. A selection can come from a
 * pin tap, a picked search result or a direct set, and all of them end up in SelectedLocation. The
 * handler for SelectedLocation pans the map through MoveToRegionCommand, or clears the pin when
 * the selection is null. Editing the search text rebuilds SearchResults, matching city names first
 * and otherwise names, phones and addresses. The commands dial the selected location, open driving
 * directions, clear the selection or push the list page.
 */
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Mobile.Services.PaymentLocationsService;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.ViewModels.Navigation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Map = Xamarin.Essentials.Map;
using MapSpan = Xamarin.Forms.GoogleMaps.MapSpan;
using Pin = Xamarin.Forms.GoogleMaps.Pin;
using Position = Xamarin.Forms.GoogleMaps.Position;

namespace ZaldaNo.Mobile.ViewModels
{
    [MenuItem(Category = MenuItemCategoryEnum.Payments, Order = 1, Title = "Payment Locations", Image = "ZaldaNo.Mobile.Resources.svgs.map-marked-alt.svg", Visibility = MenuItemVisibilityEnum.Both)]
    public class PaymentLocationsViewModel : BaseControllerViewModel, IMenuItem, ISearchViewModel, INotifyPropertyChanged
    {
        public Command CallSelectedLocationCommand { get; }
        public Command GetDirectionsToSelectedLocationCommand { get; }
        public Command CloseSelectedLocationCommand { get; }

        /// <summary>
        /// The getter is private and the setter public, so the view supplies this command.
        /// OnSelectedLocationChanged calls it without a null check, so it must be set before any
        /// non-null location is selected.
        /// </summary>
        public Command MoveToRegionCommand
        {
            private get => moveToRegionCommand;
            set
            {
                if (Equals(moveToRegionCommand, value)) return;
                moveToRegionCommand = value;
                NotifyPropertyChanged();
            }
        }

        public Command GotoPaymentLocationsListCommand { get; }

        public IEnumerable<PaymentLocationItemViewModel> Locations
        {
            get => locations;
            private set
            {
                if (Equals(Locations, value)) return;
                locations = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The change handler runs before the notification, so the map has already been asked to
        /// move when bindings update.
        /// </summary>
        public PaymentLocationItemViewModel SelectedLocation
        {
            get => selectedLocation;
            set
            {
                if (Equals(selectedLocation, value)) return;
                selectedLocation = value;
                OnSelectedLocationChanged();
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Setting a pin feeds back into SelectedLocation. The early returns on equal values stop
        /// the two setters from calling each other in a loop.
        /// </summary>
        public Pin SelectedPin
        {
            get => selectedPin;
            set
            {
                if (selectedPin == value) return;
                selectedPin = value;
                OnSelectedPinChanged();
                NotifyPropertyChanged();
            }
        }

        public string SearchText
        {
            get => searchText;
            set
            {
                if (string.Equals(searchText, value, StringComparison.Ordinal)) return;
                searchText = value;
                OnSearchTextChanged();
                NotifyPropertyChanged();
            }
        }

        public bool ShowResults
        {
            get => showResults;
            private set
            {
                if (showResults == value) return;
                showResults = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Also raises ShowResults, although OnSearchTextChanged sets ShowResults explicitly
        /// afterwards.
        /// </summary>
        public System.Collections.Generic.IList<object> SearchResults { get => searchResults; private set
            {
                if (Equals(SearchResults, value)) return;
                searchResults = value;
                NotifyPropertyChanged(nameof(ShowResults));
                NotifyPropertyChanged(nameof(SearchResults));
            }
        }

        private readonly IPaymentLocationsService _paymentLocationsService;
        private readonly INavigationService _navigationService;

        public object SelectedSearchResult
        {
            get => selectedSearchResult;
            set
            {
                if (Equals(selectedSearchResult, value)) return;
                selectedSearchResult = value;
                OnSelectedSearchResultChanged();
                NotifyPropertyChanged();
            }
        }

        private Command moveToRegionCommand;
        private IEnumerable<PaymentLocationItemViewModel> locations;
        private PaymentLocationItemViewModel selectedLocation;
        private Pin selectedPin;
        private string searchText;
        private bool showResults;
        private object selectedSearchResult;

        private IList<PaymentLocationGroup> _paymentLocationGroups;
        /// <summary>
        /// Starts as an empty list, so SearchResults.Any() in OnSearchTextChanged has a list to
        /// check before any search.
        /// </summary>
        private System.Collections.Generic.IList<object> searchResults = new System.Collections.Generic.List<object>();

        public PaymentLocationsViewModel(IPaymentLocationsService paymentLocationsService,
                                         INavigationService navigationService)
        {
            _paymentLocationsService = paymentLocationsService;
            _navigationService = navigationService;
            CallSelectedLocationCommand = new Command(CallSelectedLocation);
            // The async work is wrapped in lambdas because Command takes an Action.
            GetDirectionsToSelectedLocationCommand = new Command(async () => await GetDirectionsToSelectedLocationAsync());
            CloseSelectedLocationCommand = new Command(CloseSelectedLocation);
            GotoPaymentLocationsListCommand = new Command(async () => await GotoPaymentLocationsList());
        }

        protected override Task OnAppearingAsync()
        {
            _paymentLocationGroups = _paymentLocationsService.GetPaymentLocations();
            var locationsList = new List<PaymentLocationItemViewModel>();
            foreach (var group in _paymentLocationGroups)
            {
                // Each item keeps a reference to its group, which the city search matches against.
                locationsList.AddRange(group.Select(pl => new PaymentLocationItemViewModel(group, pl)));
            }

            Locations = locationsList;
            return Task.CompletedTask;
        }

        private void CallSelectedLocation()
        {
            var selectedLocation = SelectedLocation;
            if (null == selectedLocation)
            {
                return;
            }

            // Dials the compressed form of the phone number.
            PhoneDialer.Open(selectedLocation.PaymentLocation.Phone.Compressed);
        }

        [SuppressMessage("Interoperability", "CA1416:Validate platform compatibility", Justification = "<Pending>")]
        [SuppressMessage("Minor Bug", "S2589:Boolean expressions should not be gratuitous", Justification = "<Pending>")]
        private Task GetDirectionsToSelectedLocationAsync()
        {
            var selectedLocation = SelectedLocation;
            if (null == selectedLocation)
            {
                // Returns an already-completed task when nothing is selected.
                return Task.FromResult<object>(null);
            }

            // Directions are requested for driving to the location's coordinates, labelled with
            // its name.
            var xFLocation = new Location(selectedLocation.PaymentLocation.Latitude, selectedLocation.PaymentLocation.Longitude);
            var options = new MapLaunchOptions
            {
                Name = selectedLocation.PaymentLocation.Name,
                NavigationMode = NavigationMode.Driving
            };
            return Map.OpenAsync(xFLocation, options);
        }

        private void CloseSelectedLocation()
        {
            // Setting null also clears SelectedPin through OnSelectedLocationChanged.
            SelectedLocation = null;
        }

        private void OnSelectedLocationChanged()
        {
            var selectedLocation = SelectedLocation;
            if (null == selectedLocation)
            {
                SelectedPin = null;
                return;
            }

            // Centres the map on the location with a radius of one mile.
            MoveToRegionCommand.Execute(MapSpan.FromCenterAndRadius(position: new Position(latitude: selectedLocation.PaymentLocation.Latitude, longitude: selectedLocation.PaymentLocation.Longitude), radius: Xamarin.Forms.GoogleMaps.Distance.FromMiles(1)));
        }

        private void OnSelectedPinChanged()
        {
            // Only pins whose BindingContext is an item view model count; other pins leave the
            // selection unchanged. The match in Locations uses PaymentLocation ==.
            if (selectedPin?.BindingContext is PaymentLocationItemViewModel selectedLocation)
            {
                SelectedLocation = Locations.FirstOrDefault(m => m.PaymentLocation == selectedLocation.PaymentLocation);
            }
        }

        private void OnSelectedSearchResultChanged()
        {
            if (SelectedSearchResult is PaymentLocationItemViewModel selectedItem)
            {
                // A picked result becomes the selection, and the result list is hidden.
                SelectedLocation = Locations.FirstOrDefault(m => m.PaymentLocation == selectedItem.PaymentLocation);
                ShowResults = false;
            }
        }

        private void OnSearchTextChanged()
        {
            // Any earlier pick is dropped as soon as the text changes.
            SelectedSearchResult = null;

            var newValue = SearchText;
            if (string.IsNullOrWhiteSpace(newValue))
            {
                SearchResults = new List<object>();
                ShowResults = false;
            }
            else
            {
                // Lowercase and strip any leading whitespace
                var newValueLower = newValue.ToLower().TrimStart();

                // Return any groups that match the search text (e.g. city names) otherwise
                // return any locations that match the searched text is any of the values.
                var matchGroups = _paymentLocationGroups.Where(pl => pl.City.ToLower().Contains(newValueLower));
                // matchGroups is a deferred query, so it is evaluated again by Any and by every
                // Contains in the filter below. Example: "spr" matching the city "Springfield"
                // returns all of that city's locations, even when their names lack "spr".
                if (matchGroups.Any())
                {
                    SearchResults = Locations.Where(l => matchGroups.Contains(l.Group)).ToList<object>();
                }
                else
                {
                    // Reached only when no city matches. Only leading whitespace was trimmed, so a
                    // trailing space must also appear in the field for a match.
                    SearchResults = Locations
                        .Where(pl => pl.PaymentLocation.Name.ToLower().Contains(newValueLower)
                            || pl.PaymentLocation.Phone.Compressed.ToLower().Contains(newValueLower)
                            || pl.PaymentLocation.Phone.Display.ToLower().Contains(newValueLower)
                            || pl.PaymentLocation.Address.ToLower().Contains(newValueLower))
                        .ToList<object>();
                }
            }

            // True only when at least one item matched; blank or whitespace text always gives
            // false.
            ShowResults = SearchResults.Any();
        }

        public async Task GotoPaymentLocationsList()
        {
            await _navigationService.PushPaymentLocationsListPageAsync().ConfigureAwait(true);
        }
    }
}
