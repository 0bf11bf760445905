/*
 * Carries a mailing address, a phone number and a mobile number as plain strings, and an enum
 * value for the primary phone. All four are fixed at construction and read-only after.
 */
using ZaldaNo.Common;

namespace ZaldaNo.Api.Models.Accounts
{
    public class UpdateAccountInput
    {
        /// <summary>
        /// 
        /// 	in: [#Address]
        /// </summary>
        public Address MailingAddress { get; }

        /// <summary>
        /// 
        /// 	in: string ($mrc-phone-number)
        /// </summary>
        public string PhoneNumber { get; }

        /// <summary>
        /// 
        /// 	in: string ($mrc-phone-number)
        /// </summary>
        public string MobilePhone { get; }

        /// <summary>
        /// 
        /// 	in: string
        /// </summary>
        public DefaultPhoneEnum Primary { get; }

        /// <summary>
        /// Values are stored as given with no checks, so the phone strings keep whatever format the
        /// caller sent.
        /// </summary>
        public UpdateAccountInput(
            Address mailingAddress,
            string phoneNumber,
            string mobilePhone,
            DefaultPhoneEnum primary)
        {
            MailingAddress = mailingAddress;
            PhoneNumber = phoneNumber;
            MobilePhone = mobilePhone;
            Primary = primary;
        }
    }
}
