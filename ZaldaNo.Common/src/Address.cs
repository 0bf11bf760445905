/*
 * Holds a postal address as either a street address (house number, street, supplement) or a PO
 * box, plus city, state and zip, and formats it into display lines. Constructors taking a single
 * line1 split it with GetHouseNumberAndStreet. Line1 and Line2 switch to the PO box form whenever
 * POBox is non-blank. Values are stored without validation and cannot change after construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace ZaldaNo.Common
{
    public class Address
    {
        /// <summary>
        /// Trims, then splits at the first space: "12 Main St" gives ("12", "Main St"). With no
        /// space the house number is empty and the whole line becomes the street; null or blank
        /// input gives two empty strings.
        /// </summary>
        static (string houseNumber, string street) GetHouseNumberAndStreet(string line1)
        {
            var houseNumber = "";
            var streetAddress = (line1 ?? String.Empty).Trim();
            var indexOfFirstSpace = streetAddress.IndexOf(' ');

            if (indexOfFirstSpace >= 0)
            {
                houseNumber = streetAddress.Substring(0, indexOfFirstSpace);
                streetAddress = streetAddress.Substring(indexOfFirstSpace + 1);
            }

            return (houseNumber, streetAddress);
        }

        public string HouseNumber { get; }
        public string Street { get; }
        public string HouseSupplement { get; }
        public string POBox { get; }
        public string City { get; }
        public string State { get; }
        public string Zip { get; }
        public string Line1
        {
            // A non-blank POBox takes precedence over any street data, e.g. "PO 123".
            get { return this.HasPOBox ? "PO " + this.POBox : this.HouseNumberAndStreet; }
        }
        public string Line2
        {
            get { return this.HasPOBox ? "" : this.HouseSupplement ?? ""; }
        }
        /// <summary>
        /// Properties marked JsonIgnore are left out of serialized JSON, while Line1 and Line2 are
        /// written. The trim keeps a missing house number from leaving a leading space.
        /// </summary>
        [JsonIgnore]
        public string HouseNumberAndStreet { get { return (this.HouseNumber + " " + this.Street).Trim(); } }
        [JsonIgnore]
        public bool IsStreetAddress { get { return !this.HasPOBox; } }
        [JsonIgnore]
        public bool HasStreetAddress { get { return !String.IsNullOrWhiteSpace(this.Street); } }
        [JsonIgnore]
        public bool HasPOBox { get { return !String.IsNullOrWhiteSpace(this.POBox); } }
        [JsonIgnore]
        public string Summary { get { return String.Join(" ", new List<string> { this.Line1, this.Line2, this.POBox }.Where(s => !String.IsNullOrWhiteSpace(s))); } }
        /// <summary>
        /// Always "City, State Zip" in shape, even when some parts are empty.
        /// </summary>
        [JsonIgnore]
        public string Line3 { get { return this.City + ", " + this.State + " " + this.Zip; } }

        /// <summary>
        /// Newtonsoft.Json deserializes through this constructor and matches JSON properties to
        /// parameters by name, because the properties are get-only.
        /// </summary>
        [JsonConstructor]
        public Address(string houseNumber, string street, string houseSupplement, string poBox, string city, string state, string zip)
        {
            this.HouseNumber = houseNumber;
            this.Street = street;
            this.HouseSupplement = houseSupplement;
            this.POBox = poBox;
            this.City = city;
            this.State = state;
            this.Zip = zip;
        }

        public Address(string poBox, string city, string state, string zip)
            : this (null, null, null, poBox, city, state, zip)
        {
        }

        /// <summary>
        /// GetHouseNumberAndStreet runs twice here, once for each part of the tuple.
        /// </summary>
        public Address(string line1, string houseSupplement, string city, string state, string zip)
            : this(GetHouseNumberAndStreet(line1).houseNumber, GetHouseNumberAndStreet(line1).street, houseSupplement, null, city, state, zip)
        {
        }

        public Address(string line1, string houseSupplement, string poBox, string city, string state, string zip)
            : this(GetHouseNumberAndStreet(line1).houseNumber, GetHouseNumberAndStreet(line1).street, houseSupplement, poBox, city, state, zip)
        {
        }

        public override string ToString()
        {
            return this.Line1 + "," + this.Line2 + "," + this.Line3;
        }
    }
}
