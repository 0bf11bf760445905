/*
 * Returns payment locations as a list of PaymentLocationGroup items.
 */
using System.Collections.Generic;

namespace ZaldaNo.Mobile.Services.PaymentLocationsService
{
    public interface IPaymentLocationsService
    {
        IList<PaymentLocationGroup> GetPaymentLocations();
    }
}
