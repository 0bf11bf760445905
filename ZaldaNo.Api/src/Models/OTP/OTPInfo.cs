/*
 * Settable passcode details: the chosen method, phone numbers, email, customer and account
 * numbers, and a language, none checked by this type.
 */
using ZaldaNo.Common;

namespace ZaldaNo.Api.Models.OTP
{
    public class OTPInfo
    {
        public OneTimePasscodeTypeEnum Method { get; set; }
        public PhoneNumber TelePhone { get; set; }
        public PhoneNumber Mobile { get; set; }
        public string Email { get; set; }
        public CustomerNumber CustomerNumber { get; set; }
        public AccountNumber AccountNumber { get; set; }
        public string Language { get; set; }
    }
}
