/*
 * Holds a numeric reason code and optional data, and maps the code onto ReasonCodeEnum when it
 * names a defined member.
 */
using Newtonsoft.Json;
using System;

namespace ZaldaNo.Api.Models
{
    public class BadResult
    {

        public uint Reason { get; }
        /// <summary>
        /// Newtonsoft leaves this out when serializing, so only the raw Reason is written.
        /// </summary>
        [JsonIgnore]
        public ReasonCodeEnum KnownReason { get; }

        public object Data { get; }

        public BadResult(uint reason, object data = null)
        {
            Reason = reason;

            Data = data;

            // try parse reason code
            if (Enum.TryParse(reason.ToString(), out ReasonCodeEnum knownReason) && Enum.IsDefined(typeof(ReasonCodeEnum), knownReason))
            {
                KnownReason = knownReason;
            }
            else
            {
                // Enum.TryParse accepts any numeric string even when no member has that value, so
                // the IsDefined check sends such codes here as Unknown.
                KnownReason = ReasonCodeEnum.Unknown;
            }

        }
    }

}
