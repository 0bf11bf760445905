/*
 * Read-only description of a payment location: its name, phone, street address, city and latitude
 * and longitude. Every value is set once through the constructor, and the properties are get-only,
 * so an instance never changes.
 */
namespace ZaldaNo.Api.Models.Content
{
    public class PaymentLocationContent
    {
        public string Name { get; }
        public ZaldaNo.Common.PhoneNumber Phone { get; }
        public string Address { get; }
        public string City { get; }
        public double Latitude { get; }
        public double Longitude { get; }

        public PaymentLocationContent(string name, ZaldaNo.Common.PhoneNumber phone, string address, string city, double latitude, double longitude)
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
