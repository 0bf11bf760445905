/*
 * Parses, validates and formats a ten-digit account number split into a four-digit Group, a
 * four-digit Fol and a two-digit Suffix, with a derived check digit. TryCreateAccountNumber and
 * SafeCreateAccountNumber check the layout and, when a trailing check digit is present, compare it
 * with the computed one. The constructors take either a whole string or the three parts. Both
 * constructors end in Initialize, which verifies digits, stores the parts and then calls
 * GetCheckDigit over the joined Number. Equality and hashing use only the three parts, and the
 * string properties rebuild plain or hyphenated forms from them.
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
    /// JSON reading and writing for this type goes through AccountNumberConverter instead of
    /// default property-by-property serialization.
    /// </summary>
    [JsonConverter(typeof(AccountNumberConverter))]
    public class AccountNumber
    {
        /// <summary>
        /// A null left side equals only a null right side; otherwise Equals decides, and it returns
        /// false for a null right side.
        /// </summary>
        public static bool operator ==(AccountNumber obj1, AccountNumber obj2)
        {
            if (ReferenceEquals(obj1, null)) return ReferenceEquals(obj1, obj2);
            return obj1.Equals(obj2);
        }

        public static bool operator !=(AccountNumber obj1, AccountNumber obj2)
        {
            return !(ReferenceEquals(obj1, null) ? ReferenceEquals(obj1, obj2) : obj1.Equals(obj2));
        }

        /// <summary>
        /// Accepts four layouts: 10 plain digits, 11 with a check digit appended, 12 with a
        /// separator at indexes 4 and 9, and 14 with a further separator at index 12 and a check
        /// digit at 13. The separator positions are not examined, so any character passes there.
        /// NumberStyles.None rejects signs and whitespace, so each slice must be all digits.
        /// Rejected input returns false with a null out value.
        /// </summary>
        public static bool TryCreateAccountNumber(string number, out AccountNumber accountNumber)
        {
            var valid = !String.IsNullOrWhiteSpace(number) &&
                        (
                            (
                                ((number.Length == 10) || (number.Length == 11)) &&
                                Int32.TryParse(number.Substring(0, 4), NumberStyles.None, CultureInfo.InvariantCulture, out int result) &&
                                Int32.TryParse(number.Substring(4, 4), NumberStyles.None, CultureInfo.InvariantCulture, out result) &&
                                Int32.TryParse(number.Substring(8, 2), NumberStyles.None, CultureInfo.InvariantCulture, out result)
                            ) ||
                            (
                                ((number.Length == 12) || (number.Length == 14)) &&
                                Int32.TryParse(number.Substring(0, 4), NumberStyles.None, CultureInfo.InvariantCulture, out result) &&
                                Int32.TryParse(number.Substring(5, 4), NumberStyles.None, CultureInfo.InvariantCulture, out result) &&
                                Int32.TryParse(number.Substring(10, 2), NumberStyles.None, CultureInfo.InvariantCulture, out result)
                            )
                        );

            if (valid)
            {
                // Built unmasked, so Initialize re-checks the digits and computes CheckDigit
                // before the comparison below.
                accountNumber = new AccountNumber(number, false);

                //  check the check digit if the appropriate length
                if ((number.Length == 11) || (number.Length == 14))
                {
                    // Subtracting 48, the code of '0', turns a digit character into its value; a
                    // non-digit gives a number outside 0 to 9, which cannot match the computed
                    // digit, so the input is rejected. Example: "12345678903" yields 3, which
                    // equals the digit computed for 1234567890.
                    var accountCheckDigit = number[number.Length - 1] - 48;

                    if (accountCheckDigit != accountNumber.CheckDigit)
                    {
                        accountNumber = null;
                        return false;
                    }
                }

                return true;
            }

            accountNumber = null;
            return false;
        }

        /// <summary>
        /// Returns null instead of false for input that TryCreateAccountNumber rejects, so callers
        /// must null-check the result.
        /// </summary>
        public static AccountNumber SafeCreateAccountNumber(string number)
        {
            return TryCreateAccountNumber(number, out AccountNumber accountNumber) ? accountNumber : null;
        }
        
        public string Number
        {
            // Ten characters with no separators, e.g. "1234567890", whichever layout the instance
            // was built from, since each constructor path slices or requires parts of 4, 4 and 2
            // characters.
            get { return Group + Fol + Suffix; }
        }

        /// <summary>
        /// Hyphenated form, e.g. "1234-5678-90"; ToString returns this.
        /// </summary>
        public string Display
        {
            get { return Group + "-" + Fol + "-" + Suffix; }
        }
        
        /// <summary>
        /// Appends the computed digit, e.g. "12345678903"; for a masked instance CheckDigit is 0,
        /// so "0" is appended.
        /// </summary>
        public string NumberWithCheckDigit
        {
            get { return Group + Fol + Suffix + this.CheckDigit.ToString(CultureInfo.InvariantCulture); }
        }
        
        public string DisplayWithCheckDigit
        {
            get { return Group + "-" + Fol + "-" + Suffix + "-" + this.CheckDigit.ToString(CultureInfo.InvariantCulture); }
        }

        public string Group { get; private set; }

        public string Fol { get; private set; }

        public string Suffix { get; private set; }

        /// <summary>
        /// Set only by Initialize: computed from Number when digits are enforced, otherwise 0.
        /// </summary>
        public int CheckDigit { get; private set; }

        /// <summary>
        /// Splits the string at the same positions TryCreateAccountNumber uses, but a trailing
        /// check digit on 11- or 14-character input is dropped without being verified, and
        /// separator characters are not inspected. With isMasked true the parts skip the digit
        /// check, so masked characters are kept as given and CheckDigit is 0. Null, blank or any
        /// other length throws ArgumentException.
        /// </summary>
        public AccountNumber(string number, bool isMasked = false)
        {
            number.ThrowIfNullOrWhiteSpace(nameof(number));

            if ((number.Length != 10) && (number.Length != 11) && (number.Length != 12) && (number.Length != 14))
            {
                throw new ArgumentException("Account number must be 10 or 12 characters: " + number, nameof(number));
            }

            String group = "";
            String fol = "";
            String suffix = "";

            if ((number.Length == 10) || (number.Length == 11))
            {
                group = number.Substring(0, 4);
                fol = number.Substring(4, 4);
                suffix = number.Substring(8, 2);
            }

            if ((number.Length == 12) || (number.Length == 14))
            {
                group = number.Substring(0, 4);
                fol = number.Substring(5, 4);
                suffix = number.Substring(10, 2);
            }

            this.Initialize(group, fol, suffix, !isMasked);
        }

        /// <summary>
        /// Takes the parts directly; they must be non-blank and exactly 4, 4 and 2 characters long,
        /// and Initialize enforces digits here, so a check digit is computed.
        /// </summary>
        public AccountNumber(string group, string fol, string suffix)
        {
            group.ThrowIfNullOrWhiteSpace(nameof(group));
            fol.ThrowIfNullOrWhiteSpace(nameof(fol));
            suffix.ThrowIfNullOrWhiteSpace(nameof(suffix));

            if (group.Length != 4)
            {
                throw new ArgumentException("Group number must be 4 characters: " + group, nameof(group));
            }

            if (fol.Length != 4)
            {
                throw new ArgumentException("Fol number must be 4 characters: " + fol, nameof(fol));
            }

            if (suffix.Length != 2)
            {
                throw new ArgumentException("Suffix number must be 4 characters: " + suffix, nameof(suffix));
            }

            this.Initialize(group, fol, suffix, true);
        }

        /// <summary>
        /// Compares the three parts with invariant-culture string comparison. CheckDigit is not
        /// compared, so a masked and an unmasked instance with the same part strings are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is AccountNumber accountNumber))
            {
                return false;
            }

            return
                String.Equals(this.Group, accountNumber.Group, StringComparison.InvariantCulture) &&
                String.Equals(this.Fol, accountNumber.Fol, StringComparison.InvariantCulture) &&
                String.Equals(this.Suffix, accountNumber.Suffix, StringComparison.InvariantCulture);
        }

        /// <summary>
        /// Combines the type's hash with each part's hash by XOR, so equal instances hash the same.
        /// </summary>
        public override int GetHashCode()
        {
            // ReSharper disable NonReadonlyMemberInGetHashCode
            return GetType().GetHashCode() ^ this.Group.GetHashCode() ^ this.Fol.GetHashCode() ^ this.Suffix.GetHashCode();
            // ReSharper restore NonReadonlyMemberInGetHashCode
        }

        public override string ToString()
        {
            return this.Display;
        }

        /// <summary>
        /// Final step of both constructors. The digit checks use NumberStyles.None, so signs,
        /// spaces and decimal points fail; a group such as "12a4" throws ArgumentException. The
        /// parts must be assigned before GetCheckDigit runs, because it reads them through Number.
        /// </summary>
        void Initialize(String group, String fol, String suffix, bool enforceDigits)
        {
            if (enforceDigits)
            {
                if (!Int32.TryParse(group, NumberStyles.None, CultureInfo.InvariantCulture, out _))
                {
                    throw new ArgumentException("Invalid group: " + group, nameof(group));
                }

                if (!Int32.TryParse(fol, NumberStyles.None, CultureInfo.InvariantCulture, out _))
                {
                    throw new ArgumentException("Invalid fol: " + fol, nameof(fol));
                }

                if (!Int32.TryParse(suffix, NumberStyles.None, CultureInfo.InvariantCulture, out _))
                {
                    throw new ArgumentException("Invalid suffix: " + suffix, nameof(suffix));
                }
            }

            this.Group = group;
            this.Fol = fol;
            this.Suffix = suffix;
            this.CheckDigit = enforceDigits ? this.GetCheckDigit() : 0;
        }

        /// <summary>
        /// Computes a Luhn-style digit over the ten characters of Number. Digits at 1-based even
        /// positions are doubled and the digits of each product summed; the others are added as
        /// they are. The result is the amount that lifts the total to a multiple of ten. Example
        /// for 1234567890: 1+4+3+8+5+(1+2)+7+(1+6)+9+0 = 47, giving 10-7 = 3. It runs only with
        /// digits enforced, so each Convert.ToInt32 call parses.
        /// </summary>
        int GetCheckDigit()
        {
            int[] values = new int[10];
            int tempSum = 0;

            for (int i = 0; i <= 9; i++)
            {
                values[i] = Convert.ToInt32(this.Number.Substring(i, 1), CultureInfo.InvariantCulture);
            }

            for (int i = 0; i <= 9; i++)
            {
                // Zero-based indexes 1, 3, 5, 7 and 9 fall in this branch.
                if ((i + 1) % 2 == 0)  //  multiply even-positioned number by 2
                {
                    int digit1, digit2;
                    int product = (values[i] * 2);

                    string productString = product.ToString(CultureInfo.InvariantCulture);

                    // A doubled digit is at most 18, so the product has one or two digits; e.g. 8
                    // doubled is 16 and contributes 1+6 = 7.
                    if (productString.Length == 1)
                    {
                        digit1 = 0;
                        digit2 = product;
                    }
                    else
                    {
                        digit1 = Convert.ToInt32(productString.Substring(0, 1), CultureInfo.InvariantCulture);
                        digit2 = Convert.ToInt32(productString.Substring(1, 1), CultureInfo.InvariantCulture);
                    }

                    tempSum = tempSum + digit1 + digit2;
                }
                else  //  otherwise add number as-is
                {
                    tempSum = tempSum + values[i];
                }
            }

            string sumString = tempSum.ToString(CultureInfo.InvariantCulture);

            //  if the sum ends in zero, return a zero value
            if (sumString.Substring(sumString.Length - 1) == "0")
            {
                return 0;
            }

            //  else, return last digit subtracted from 10
            else
            {
                // tempSum - 10 * (tempSum / 10) is the last digit by integer division; e.g. a sum
                // of 47 gives 7 and returns 3.
                return (10 - (tempSum - (10 * (tempSum / 10)))) % 10;
            }
        }
    }
}
