/*
 * Parses, validates and formats a ten-digit telephone number held as a three-digit Area, a
 * three-digit Exchange and a four-digit Number. TryCreatePhoneNumber and SafeCreatePhoneNumber
 * accept plain, dashed or parenthesized input and report failure instead of throwing. The string
 * constructor slices the same layouts by position, and both it and the three-part constructor pass
 * through Initialize. The copy constructor, the parameterless constructor and the FullNumber
 * setter assign parts without Initialize. Equality compares the three parts, and the formatting
 * properties rebuild several layouts from them.
 */
using System;
using Newtonsoft.Json;
using ZaldaNo.Common.Extensions;
using ZaldaNo.Common.JsonConverters;
using System.Data.SqlClient;
using System.Globalization;

namespace ZaldaNo.Common
{
    /// <summary>
    /// JSON handling for this type goes through PhoneNumberConverter.
    /// </summary>
    [JsonConverter(typeof(PhoneNumberConverter))]
    public class PhoneNumber
    {
        /// <summary>
        /// A null left side equals only a null right side; otherwise Equals decides, and it returns
        /// false for a null right side.
        /// </summary>
        public static bool operator ==(PhoneNumber obj1, PhoneNumber obj2)
        {
            if (ReferenceEquals(obj1, null)) return ReferenceEquals(obj1, obj2);
            return obj1.Equals(obj2);
        }

        public static bool operator !=(PhoneNumber obj1, PhoneNumber obj2)
        {
            return !(ReferenceEquals(obj1, null) ? ReferenceEquals(obj1, obj2) : obj1.Equals(obj2));
        }

        /// <summary>
        /// Accepts three layouts: "5551234567", "(555) 123-4567" and "555-123-4567". In the
        /// 14-character form the character at index 5 is not checked, so any character may sit
        /// there. NumberStyles.None makes each slice reject signs and spaces. Rejected input
        /// returns false with a null out value.
        /// </summary>
        public static bool TryCreatePhoneNumber(string number, out PhoneNumber phoneNumber)
        {
            if (String.IsNullOrWhiteSpace(number))
            {
                phoneNumber = null;
                return false;
            }

            var valid = (number.Length == 10 &&
                         Int32.TryParse(number.Substring(0, 3), NumberStyles.None, CultureInfo.InvariantCulture, out int areaNumber) &&
                         Int32.TryParse(number.Substring(3, 3), NumberStyles.None, CultureInfo.InvariantCulture, out int exchangeNumber) &&
                         Int32.TryParse(number.Substring(6, 4), NumberStyles.None, CultureInfo.InvariantCulture, out int lastNumber)) ||

                        (number.Length == 14 &&
                         number.Substring(0, 1) == "(" &&
                         Int32.TryParse(number.Substring(1, 3), NumberStyles.None, CultureInfo.InvariantCulture, out areaNumber) &&
                         number.Substring(4, 1) == ")" &&
                         Int32.TryParse(number.Substring(6, 3), NumberStyles.None, CultureInfo.InvariantCulture, out exchangeNumber) &&
                         number.Substring(9, 1) == "-" &&
                         Int32.TryParse(number.Substring(10, 4), NumberStyles.None, CultureInfo.InvariantCulture, out lastNumber)) ||

                        (number.Length == 12 &&
                         Int32.TryParse(number.Substring(0, 3), NumberStyles.None, CultureInfo.InvariantCulture, out areaNumber) &&
                         number.Substring(3, 1) == "-" &&
                         Int32.TryParse(number.Substring(4, 3), NumberStyles.None, CultureInfo.InvariantCulture, out exchangeNumber) &&
                         number.Substring(7, 1) == "-" &&
                         Int32.TryParse(number.Substring(8, 4), NumberStyles.None, CultureInfo.InvariantCulture, out lastNumber));

            if (valid)
            {
                // Built unmasked, so Initialize repeats the length and digit checks.
                phoneNumber = new PhoneNumber(number, false);
                return true;
            }

            phoneNumber = null;
            return false;
        }

        public static PhoneNumber SafeCreatePhoneNumber(string number)
        {
            return TryCreatePhoneNumber(number, out PhoneNumber phoneNumber) ? phoneNumber : null;
        }


        /// <summary>
        /// "(555) 123-4567"; ToString and the FullNumber getter return this.
        /// </summary>
        public string Display
        {
            get { return "(" + this.Area + ") " + this.Exchange + "-" + this.Number; }
        }

        /// <summary>
        /// Digits only, e.g. "5551234567".
        /// </summary>
        public string Compressed
        {
            get { return this.Area + this.Exchange + this.Number; }
        }

        /// <summary>
        /// Dashed form, e.g. "555-123-4567".
        /// </summary>
        public string SAPCompressed
        {
            get { return this.Area + "-" + this.Exchange + "-" + this.Number; }
        }

        /// <summary>
        /// Prefixes country code 1 in E.164 style, e.g. "+15551234567".
        /// </summary>
        public string E164
        {
            get { return "+1" + Area + Exchange + Number; }
        }

        public string Area { get; private set; }
        public string Exchange { get; private set; }
        public string Number { get; private set; }

        /// <summary>
        /// Reads as Display. Writing null leaves the parts unchanged; any other value is parsed by
        /// SafeCreatePhoneNumber and its parts are copied in.
        /// </summary>
        public string FullNumber
        {
            get { return this.Display; }
            set
            {
                if (value == null)
                {
                    return;
                }

                var wipPhoneNumber = PhoneNumber.SafeCreatePhoneNumber(value);
                Area = wipPhoneNumber.Area;
                Exchange = wipPhoneNumber.Exchange;
                Number = wipPhoneNumber.Number;
            }
        }
        /// <summary>
        /// Slices the 10-, 14- and 12-character layouts by position without reading the separators,
        /// so "(555)x123y4567" splits like "(555) 123-4567". isMasked true skips only the digit
        /// checks; Initialize still enforces the part lengths. Null, blank or other lengths throw
        /// ArgumentException.
        /// </summary>
        public PhoneNumber(string fullNumber, bool isMasked = false)
        {
            fullNumber.ThrowIfNullOrWhiteSpace(nameof(fullNumber));

            if ((fullNumber.Length != 14) && (fullNumber.Length != 10) && (fullNumber.Length != 12))
            {
                throw new ArgumentException("Phone number must be 10, 12, or 14 characters: " + fullNumber, nameof(fullNumber));
            }

            string area;
            string exchange;
            string number;
            if (fullNumber.Length == 10)
            {
                area = fullNumber.Substring(0, 3);
                exchange = fullNumber.Substring(3, 3);
                number = fullNumber.Substring(6, 4);
            }
            else if (fullNumber.Length == 14)
            {
                area = fullNumber.Substring(1, 3);
                exchange = fullNumber.Substring(6, 3);
                number = fullNumber.Substring(10, 4);
            }
            else
            {
                area = fullNumber.Substring(0, 3);
                exchange = fullNumber.Substring(4, 3);
                number = fullNumber.Substring(8, 4);
            }

            this.Initialize(area, exchange, number, !isMasked);
        }

        /// <summary>
        /// Passes the parts to Initialize with digits enforced, so they must be exactly 3, 3 and 4
        /// digits.
        /// </summary>
        public PhoneNumber(string area, string exchange, string number)
        {
            this.Initialize(area, exchange, number, true);
        }

        /// <summary>
        /// Copies the three parts directly without revalidating them.
        /// </summary>
        public PhoneNumber(PhoneNumber phone)
        {
            this.Area = phone.Area;
            this.Exchange = phone.Exchange;
            this.Number = phone.Number;
        }

        /// <summary>
        /// Leaves Area, Exchange and Number null until FullNumber is set.
        /// </summary>
        public PhoneNumber() { }

        /// <summary>
        /// Invariant-culture comparison of all three parts; null or any non-PhoneNumber is unequal.
        /// A PhoneNumberWithExtension equals a PhoneNumber with the same parts, because the
        /// extension is not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is PhoneNumber phoneNumber))
            {
                return false;
            }

            return
                String.Equals(this.Area, phoneNumber.Area, StringComparison.InvariantCulture) &&
                String.Equals(this.Exchange, phoneNumber.Exchange, StringComparison.InvariantCulture) &&
                String.Equals(this.Number, phoneNumber.Number, StringComparison.InvariantCulture);
        }

        public override int GetHashCode()
        {
            // ReSharper disable NonReadonlyMemberInGetHashCode
            return this.GetType().GetHashCode() ^ this.Area.GetHashCode() ^ this.Exchange.GetHashCode() ^ this.Number.GetHashCode();
            // ReSharper restore NonReadonlyMemberInGetHashCode
        }

        public override string ToString()
        {
            return this.Display;
        }

        /// <summary>
        /// Checks each part for null or blank, then for exact length (3, 3, 4), then, when
        /// enforceDigits is set, that it parses with NumberStyles.None. For example, an area of
        /// "55a" throws ArgumentException unless masked. The parts are assigned only after every
        /// check passes.
        /// </summary>
        void Initialize(string area, string exchange, string number, bool enforceDigits)
        {
            area.ThrowIfNullOrWhiteSpace(nameof(area));
            exchange.ThrowIfNullOrWhiteSpace(nameof(exchange));
            number.ThrowIfNullOrWhiteSpace(nameof(number));

            if ((area.Length != 3) || (enforceDigits && !Int32.TryParse(area, NumberStyles.None, CultureInfo.InvariantCulture, out Int32 areaNumber)))
            {
                throw new ArgumentException("Invalid area: " + area, nameof(area));
            }

            if ((exchange.Length != 3) || (enforceDigits && !Int32.TryParse(exchange, NumberStyles.None, CultureInfo.InvariantCulture, out Int32 exchangeNumber)))
            {
                throw new ArgumentException("Invalid exchange: " + exchange, nameof(exchange));
            }

            if ((number.Length != 4) || (enforceDigits && !Int32.TryParse(number, NumberStyles.None, CultureInfo.InvariantCulture, out Int32 lastNumber)))
            {
                throw new ArgumentException("Invalid number: " + number, nameof(number));
            }

            this.Area = area;
            this.Exchange = exchange;
            this.Number = number;
        }
    }
}
