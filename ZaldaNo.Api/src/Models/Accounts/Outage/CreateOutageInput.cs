using ZaldaNo.Common;

using System.ComponentModel.DataAnnotations;

namespace ZaldaNo.Api.Models.Accounts.Outage
{
    /// <summary>
    /// Outage report for an account. It is mutable and has a parameterless constructor, so it can
    /// be built by property setters.
    /// </summary>
    public class CreateOutageInput
    {
        public string Token { get; set; }

        /// <summary>
        /// 
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        [Required]
        public bool WantsCallback { get; set; }
        /// <summary>
        /// Optional number to use instead of the account's phone.
        /// </summary>
        public PhoneNumber AlternativePhoneNumber { get; set; }

        /// <summary>
        /// Channel used by customer to report outage: phone (1), web (2), text (3), unknown (unknown)
        /// 	in: string
        /// 	out: string
        /// </summary>
        public ApiChannel Channel { get; set; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public WiresCondition WiresCondition { get; set; }

        /// <summary>
        /// Channel defaults to Website and WiresCondition to Unknown when not given.
        /// </summary>
        public CreateOutageInput(string token, bool wantsCallback, PhoneNumber alternativePhoneNumber, ApiChannel channel = ApiChannel.Website, WiresCondition wiresCondition = WiresCondition.Unknown)
        {
            Token = token;
            WantsCallback = wantsCallback;
            AlternativePhoneNumber = alternativePhoneNumber;
            Channel = channel;
            WiresCondition = wiresCondition;
        }

        /// <summary>
        /// Leaves every property at its default: null references, false, and the zero value of each
        /// enum.
        /// </summary>
        public CreateOutageInput()
        {
        }
    }
}
