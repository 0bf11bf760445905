/*
 * Mutable move-out email data with the same shape as the move-in input, but with a stop date and
 * move-out document id instead of a start date and move-in id.
 */
using System;

namespace ZaldaNo.Api.Models.Internal
{
    public class CreateMoveOutEmailInput
    {
        public string CustomerName { get; set; }
        public string CustomerNumber { get; set; }
        public string AccountNumber { get; set; }
        public string ServiceAddress { get; set; }
        public string Email { get; set; }
        public DateTime StopDate { get; set; }
        public string MoveOutDocId { get; set; }
        public bool IsAppointmentRequired { get; set; }
        public bool WereBpemsRaised { get; set; }
    }
}
