/*
 * Builds the list of payment locations once in the constructor: it reads the config entries,
 * converts each into a PaymentLocation and groups them by city. GetPaymentLocations returns that
 * same list on every call, so a change made by one caller is seen by later callers.
 */
using System.Collections.Generic;
using System.Linq;
using ZaldaNo.Mobile.Services.ContentConfigService;

namespace ZaldaNo.Mobile.Services.PaymentLocationsService
{
    public class DefaultPaymentLocationsService : IPaymentLocationsService
    {
        private IList<PaymentLocationGroup> _locations;
        private readonly IContentConfigService _contentConfigService;
        
        public DefaultPaymentLocationsService(IContentConfigService contentConfigService)
        {
            _contentConfigService = contentConfigService;
            var locationsConfig = _contentConfigService.GetPaymentLocationsContent();
            
            var paymentLocationsFromConfig = new List<PaymentLocation>();
            foreach (var location in locationsConfig)
            {
                // Latitude is passed before longitude, matching the PaymentLocation constructor's
                // parameter order.
                paymentLocationsFromConfig.Add(new PaymentLocation(location.Name, location.Address, location.City, location.Phone, location.Latitude, location.Longitude));
            }
            
            // Group the payment locations by city
            _locations = new List<PaymentLocationGroup>();
            foreach (var loc in paymentLocationsFromConfig)
            {
                // Groups follow the order in which each city first appears, and locations keep
                // their config order within a group. For example, entries in cities A, B, A give
                // two groups: A with the first and third entries, then B with the second. Cities
                // are matched with string ==, so the match is exact and case-sensitive.
                if (_locations.Any(m => m.City == loc.City))
                {
                    continue;
                }
                var locs = new List<PaymentLocation>();
                // Each new city rescans the whole list, so the grouping costs time proportional to
                // the number of locations times the number of cities.
                foreach (var l in paymentLocationsFromConfig)
                {
                    if (l.City == loc.City)
                    {
                        locs.Add(l);
                    }
                }
                _locations.Add(new PaymentLocationGroup(loc.City, locs));
            }           
        }

        public IList<PaymentLocationGroup> GetPaymentLocations()
        {
            return _locations;
        }
    }
}
