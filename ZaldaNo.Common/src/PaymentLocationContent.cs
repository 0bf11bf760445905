/*
 * Immutable details of a payment location: name, phone, a single address string, city, and
 * latitude and longitude as doubles, stored as passed.
 */
namespace ZaldaNo.Common
{
    public class PaymentLocationContent
    {
        public string Name { get; } 
        public PhoneNumber Phone { get; }
        public string Address { get; }
        public string City { get; }
        public double Latitude { get; }
        public double Longitude { get; }

        public PaymentLocationContent(string name, PhoneNumber phone, string address, string city, double latitude, double longitude)
        {
            this.Name = name;
            this.Phone = phone;
            this.Address = address;
            this.City = city;
            this.Latitude = latitude;
            this.Longitude = longitude;
        }
    }
}
