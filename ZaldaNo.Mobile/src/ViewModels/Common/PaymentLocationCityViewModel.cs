/*
 * Groups the payment locations of one city under a row whose ShowDetails and ExpandSymbol raise
 * PropertyChanged only when set to a different value.
 */
using System.Collections.Generic;
using ZaldaNo.Mobile.Services.PaymentLocationsService;

namespace ZaldaNo.Mobile.ViewModels.Common
{
    /// <summary>
    /// A city in the payment locations list, collapsed ("+") until tapped.
    /// </summary>
    public class PaymentLocationCityViewModel : BaseViewModel
    {
        private bool _showDetails;
        private string _expandSymbol = "+";

        public string City { get; }

        /// <summary>
        /// The caller's list is kept by reference, not copied.
        /// </summary>
        public List<PaymentLocation> PaymentLocations { get; }

        public bool ShowDetails
        {
            get => _showDetails;
            // CallerMemberName supplies "ShowDetails" as the notified property name.
            set => SetProperty(ref _showDetails, value);
        }

        public string ExpandSymbol
        {
            get => _expandSymbol;
            set => SetProperty(ref _expandSymbol, value);
        }

        public PaymentLocationCityViewModel(string city, List<PaymentLocation> locations)
        {
            City = city;
            PaymentLocations = locations;
        }
    }
}
