/*
 * Wraps a nine-character customer number with value equality. TryCreateCustomerNumber and
 * SafeCreateCustomerNumber also require all nine characters to be digits. The constructor checks
 * only that the string is non-blank and nine long, so it accepts non-digit text. Equals,
 * GetHashCode and the == and != operators all compare the Number string.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using ZaldaNo.Common.Extensions;
using ZaldaNo.Common.JsonConverters;
using System.Data.SqlClient;

namespace ZaldaNo.Common
{
    /// <summary>
    /// JSON handling for this type goes through CustomerNumberConverter.
    /// </summary>
    [JsonConverter(typeof(CustomerNumberConverter))]
    public class CustomerNumber
    {
        public static bool operator ==(CustomerNumber obj1, CustomerNumber obj2)
        {
            if (ReferenceEquals(obj1, null)) return ReferenceEquals(obj1, obj2);
            return obj1.Equals(obj2);
        }

        public static bool operator !=(CustomerNumber obj1, CustomerNumber obj2)
        {
            return !(ReferenceEquals(obj1, null) ? ReferenceEquals(obj1, obj2) : obj1.Equals(obj2));
        }

        /// <summary>
        /// NumberStyles.None rejects signs and whitespace, so only nine plain digits pass; nine
        /// digits stay within int range, so parsing cannot overflow. Rejected input returns false
        /// with a null out value.
        /// </summary>
        public static bool TryCreateCustomerNumber(string number, out CustomerNumber customerNumber)
        {
            var valid = !String.IsNullOrWhiteSpace(number) &&
                        (number.Length == 9) &&
                        Int32.TryParse(number, NumberStyles.None, CultureInfo.InvariantCulture, out int result);

            if (valid)
            {
                customerNumber = new CustomerNumber(number);
                return true;
            }

            customerNumber = null;
            return false;
        }

        public static CustomerNumber SafeCreateCustomerNumber(string number)
        {
            return TryCreateCustomerNumber(number, out CustomerNumber customerNumber) ? customerNumber : null;
        }
        public string Number { get; }

        public string Display {
            get { return Number ?? ""; }
        }

        public CustomerNumber(string number)
        {
            number.ThrowIfNullOrWhiteSpace(nameof(number));

            if (number.Length != 9)
            {
                throw new ArgumentException("Customer number must be 9 characters: " + number, nameof(number));
            }
            
            this.Number = number;
        }

        /// <summary>
        /// Exact string match on Number; null or any non-CustomerNumber is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is CustomerNumber customerNumber))
            {
                return false;
            }

            return String.Equals(this.Number, customerNumber.Number, StringComparison.InvariantCulture);
        }

        public override int GetHashCode()
        {
            // ReSharper disable NonReadonlyMemberInGetHashCode
            return this.Number.GetHashCode();
            // ReSharper restore NonReadonlyMemberInGetHashCode
        }

        public override string ToString()
        {
            return this.Display;
        }
    }
}
