/*
 * Mutable move-in email data: customer and account identifiers, service address and email as
 * strings, a start date, a document id and two boolean flags.
 */
using System;

namespace ZaldaNo.Api.Models.Internal
{
    public class CreateMoveInEmailInput
    {
        public string CustomerName { get; set; }
        public string CustomerNumber { get; set; }
        public string AccountNumber { get; set; }
        public string ServiceAddress { get; set; }
        public string Email { get; set; }
        public DateTime StartDate { get; set; }
        public string MoveInDocId { get; set; }
        public bool IsAppointmentRequired { get; set; }
        public bool WereBpemsRaised { get; set; }
    }
}
