/*
 * Combines move-in and move-out email data for one transfer: paired account numbers, addresses,
 * dates, document ids and appointment flags, plus one shared customer, email and BPEM flag.
 */
using System;

namespace ZaldaNo.Api.Models.Internal
{
    public class CreateTransferEmailInput
    {
        public string CustomerName { get; set; }
        public string CustomerNumber { get; set; }
        public string MoveInAccountNumber { get; set; }
        public string MoveOutAccountNumber { get; set; }
        public string MoveInAddress { get; set; }
        public string MoveOutAddress { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Both dates are DateTime.MinValue when never assigned, so an unset date is the earliest
        /// representable value rather than null.
        /// </summary>
        public DateTime MoveInDate { get; set; }
        public DateTime MoveOutDate { get; set; }
        public string MoveInDocId { get; set; }
        public string MoveOutDocId { get; set; }
        public bool IsMoveInAppointmentRequired { get; set; }
        public bool IsMoveOutAppointmentRequired { get; set; }
        public bool WereBpemsRaised { get; set; }
    }
}
