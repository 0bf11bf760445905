/*
 * Bundles contact details as an immutable object: five phone numbers use the PhoneNumber type from
 * ZaldaNo.Common, while the TTY line and the contact center hours stay plain strings. Every value
 * is assigned once in the constructor and exposed through getter-only properties.
 */
using ZaldaNo.Common;

namespace ZaldaNo.Api.Models.Content
{
    public class ContactContent
    {
        public PhoneNumber ElectricEmergencyTollFreeNumber { get; }
        public PhoneNumber ElectricEmergencyLocalNumber { get; }
        public PhoneNumber GasEmergencyTollFreeNumber { get; }
        public PhoneNumber ContactCenterTollFreeNumber { get; }
        public PhoneNumber ContactCenterLocalNumber { get; }
        public string ContactCenterTTY { get; }
        public string ContactCenterHours { get; }
        /// <summary>
        /// Arguments are positional and five share the PhoneNumber type, so swapping two of them
        /// compiles without error; keep call sites in this exact order.
        /// </summary>
        public ContactContent(
            PhoneNumber electricEmergencyTollFreeNumber,
            PhoneNumber electricEmergencyLocalNumber,
            PhoneNumber gasEmergencyTollFreeNumber,
            PhoneNumber contactCenterTollFreeNumber,
            PhoneNumber contactCenterLocalNumber,
            string contactCenterTTY,
            string contactCenterHours)
        {
            ElectricEmergencyTollFreeNumber = electricEmergencyTollFreeNumber;
            ElectricEmergencyLocalNumber = electricEmergencyLocalNumber;
            GasEmergencyTollFreeNumber = gasEmergencyTollFreeNumber;
            ContactCenterTollFreeNumber = contactCenterTollFreeNumber;
            ContactCenterLocalNumber = contactCenterLocalNumber;
            ContactCenterTTY = contactCenterTTY;
            ContactCenterHours = contactCenterHours;
        }
    }
}
