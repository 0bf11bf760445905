/*
 * A list of payment locations labelled with their city. The base constructor copies the given
 * locations, so later changes to the source list do not affect the group.
 */
using System.Collections.Generic;

namespace ZaldaNo.Mobile.Services.PaymentLocationsService
{
    public class PaymentLocationGroup : List<PaymentLocation>
    {
        public string City { get;  }

        public PaymentLocationGroup(string city, IList<PaymentLocation> locations) : base(locations)
        {
            this.City = city;
        }
    }
}
