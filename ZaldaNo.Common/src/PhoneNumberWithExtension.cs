/*
 * Extends PhoneNumber with an optional extension string, which is stored as given and not
 * validated. The static helpers validate only the main number through
 * PhoneNumber.TryCreatePhoneNumber, then copy its parts through the copy constructor and attach
 * the extension.
 */
using ZaldaNo.Common.Extensions;

namespace ZaldaNo.Common
{
    public class PhoneNumberWithExtension : PhoneNumber
    {
        public static bool TryCreatePhoneNumber(string number, string extension, out PhoneNumberWithExtension phoneNumberWithExtension)
        {
            if (PhoneNumber.TryCreatePhoneNumber(number, out PhoneNumber phoneNumber))
            {
                phoneNumberWithExtension = new PhoneNumberWithExtension(phoneNumber, extension);
                return true;
            }

            phoneNumberWithExtension = null;
            return false;
        }

        public static PhoneNumberWithExtension SafeCreatePhoneNumber(string number, string extension)
        {
            return TryCreatePhoneNumber(number, extension, out PhoneNumberWithExtension phoneNumberWithExtension) ? phoneNumberWithExtension : null;
        }

        public string Extension { get; }
        public bool HasExtension
        {
            get { return !string.IsNullOrWhiteSpace(this.Extension); }
        }

        /// <summary>
        /// Passes isMasked false, so the base constructor enforces digits.
        /// </summary>
        public PhoneNumberWithExtension(string fullNumber, string extension)
            : base(fullNumber, false)
        {
            this.Extension = extension;
        }

        public PhoneNumberWithExtension(string area, string exchange, string number, string extension)
            : base(area, exchange, number)
        {
            this.Extension = extension;
        }

        /// <summary>
        /// The parts are copied from phone without revalidation.
        /// </summary>
        public PhoneNumberWithExtension(PhoneNumber phone, string extension)
            : base(phone)
        {
            this.Extension = extension;
        }
    }
}
