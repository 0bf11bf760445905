/*
 * Lists payment locations grouped by city. On each appearance it reads the groups from the payment
 * locations service, copies every location into a new PaymentLocation, and wraps each group in a
 * PaymentLocationCityViewModel for binding. ToggleCityDetails keeps the expand/collapse state,
 * collapsing the previously chosen city when another one is picked. The title is reloaded whenever
 * a "LanguageChanged" message arrives.
 */
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.PaymentLocationsService;
using ZaldaNo.Mobile.ViewModels.Common;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.ViewModels
{
    public class PaymentLocationsListViewModel : BaseControllerViewModel
    {
        public List<PaymentLocationCityViewModel> Locations
        {
            get => locations;
            private set
            {
                // A new list is built on every appearance, so this reference comparison lets the
                // notification through each time.
                if (Equals(Locations, value)) return;
                locations = value;
                NotifyPropertyChanged();
            }
        }

        private List<PaymentLocationCityViewModel> locations;

        /// <summary>
        /// City last passed to ToggleCityDetails; null until the first toggle.
        /// </summary>
        private PaymentLocationCityViewModel OldCity;
        private readonly IPaymentLocationsService _paymentLocationsService;

        private IList<PaymentLocationGroup> _paymentLocationGroups;

        public PaymentLocationsListViewModel(IPaymentLocationsService paymentLocationsService)
        {
            _paymentLocationsService = paymentLocationsService;

            LoadText();
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, "LanguageChanged", (sender) =>
            {
                LoadText();
            });
        }

        protected override Task OnAppearingAsync()
        {
            // The service is read again on every appearance, and the groups are kept in a field.
            _paymentLocationGroups = _paymentLocationsService.GetPaymentLocations();
            var locationsList = new List<PaymentLocationCityViewModel>();

            foreach (var group in _paymentLocationGroups)
            {
                var sublocationsList = new List<PaymentLocation>();
                foreach (var sublocation in group)
                {
                    // Each location is copied field by field into a new PaymentLocation.
                    sublocationsList.Add(new PaymentLocation(sublocation.Name, sublocation.Address, sublocation.City, sublocation.Phone, sublocation.Latitude, sublocation.Longitude));
                }
                locationsList.Add(new PaymentLocationCityViewModel(group.City, sublocationsList));
            }

            Locations = locationsList;

            // The base appearing logic runs only after Locations has been assigned.
            return base.OnAppearingAsync();
        }

        /// <summary>
        /// Same city again flips its state. A different city collapses the old one and expands the
        /// new one, with "-" shown for open and "+" for closed.
        /// </summary>
        internal void ToggleCityDetails(PaymentLocationCityViewModel city)
        {
            if (OldCity == city)
            {
                city.ShowDetails = !city.ShowDetails;
                city.ExpandSymbol = (city.ShowDetails ? "-" : "+");
            }
            else
            {
                if (OldCity != null)
                {
                    OldCity.ShowDetails = false;
                    OldCity.ExpandSymbol = "+";
                }

                city.ShowDetails = true;
                city.ExpandSymbol = "-";
                OldCity = city;
            }
        }

        private void LoadText()
        {
            Title = "paymentLocationsListViewTitle".Localized();
        }
    }
}
