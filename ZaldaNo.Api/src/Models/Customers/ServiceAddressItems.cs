/*
 * Immutable address split into house number, street, supplement, city, state and zip, alongside
 * separate Line1 and Line2 strings; all eight are set once in the constructor.
 */
namespace ZaldaNo.Api.Models.Customers
{
    public class ServiceAddressItems
    {
        public string HouseNumber { get; }
        public string Street { get; }
        public string HouseSupplement { get; }
        public string City { get; }
        public string State { get; }
        public string Zip { get; }
        public string Line1 { get; }
        public string Line2 { get; }
        /// <summary>
        /// Eight string parameters in a fixed order: a swapped argument compiles without error, so
        /// match the order exactly.
        /// </summary>
        public ServiceAddressItems(string houseNumber, string street, string houseSupplement, string city, string state, string zip, string line1, string line2)
        {
            HouseNumber = houseNumber;
            Street = street;
            HouseSupplement = houseSupplement;
            City = city;
            State = state;
            Zip = zip;
            Line1 = line1;
            Line2 = line2;
        }
    }
}
