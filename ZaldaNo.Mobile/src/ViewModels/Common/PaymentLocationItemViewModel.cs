using ZaldaNo.Mobile.Services.PaymentLocationsService;
using Xamarin.Forms.GoogleMaps;

namespace ZaldaNo.Mobile.ViewModels.Common
{
    /// <summary>
    /// One payment location on the map (its pin) and in the search results, with the city group it
    /// belongs to.
    /// </summary>
    public class PaymentLocationItemViewModel : BaseViewModel
    {
        public PaymentLocationGroup Group { get; }

        public PaymentLocation PaymentLocation { get; }

        public Position Position => new Position(PaymentLocation.Latitude, PaymentLocation.Longitude);

        public PaymentLocationItemViewModel(PaymentLocationGroup group, PaymentLocation location)
        {
            Group = group;
            PaymentLocation = location;
        }
    }
}
