/*
 * Holds one payment location's name, address, city, phone and coordinates in read-only properties
 * that are set only by the constructor.
 */
using ZaldaNo.Common;

namespace ZaldaNo.Mobile.Services.PaymentLocationsService
{
    public class PaymentLocation
    {
        public string Name { get; }
        public string Address { get; }
        
        public string City { get;  }

        public PhoneNumber Phone { get; }
        public double Longitude { get; }
        public double Latitude { get; }

        /// <summary>
        /// The constructor takes latitude before longitude, although the properties list Longitude
        /// first. Callers must follow the parameter order.
        /// </summary>
        public PaymentLocation(string name, string address, string city, PhoneNumber phone, double latitude, double longitude)
        {
            this.Name = name;
            this.Address = address;
            this.City = city;
            this.Phone = phone;
            this.Longitude = longitude;
            this.Latitude = latitude;
        }
    }
}
