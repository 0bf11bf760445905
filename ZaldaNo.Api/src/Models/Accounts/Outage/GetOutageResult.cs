/*
 * Holds a service address, a callback phone number as plain text and an outage result, all set
 * once in the constructor and read-only after.
 */
using ZaldaNo.Common;

namespace ZaldaNo.Api.Models.Accounts.Outage
{
    public class GetOutageResult
    {
        /// <summary>
        /// 
        /// 	in: [#Address]
        /// </summary>
        public Address ServiceAddress { get; }

        /// <summary>
        /// 
        /// 	in: string
        /// </summary>
        public string CallbackPhoneNumber { get; }

        /// <summary>
        /// 
        /// 	in: [#OutageResult]
        /// </summary>
        public OutageResult Outage { get; }

        /// <summary>
        /// Stores each argument as given, with no null checks or replacements.
        /// </summary>
        public GetOutageResult(Address serviceAddress, string callbackPhoneNumber, OutageResult outage)
        {
            ServiceAddress = serviceAddress;
            CallbackPhoneNumber = callbackPhoneNumber;
            Outage = outage;
        }
    }
}
