/*
 * Stop-date appointment request; IsMeterAccessIssue is nullable, so an unset value stays null,
 * which is distinct from an explicit false.
 */
using ZaldaNo.Common;

namespace ZaldaNo.Api.Models.MoveService
{
    public class StopDateAppointmentInput
    {
        public AccountNumber AccountNumber { get; set; }
        public int MoveOutStopDateDelay { get; set; }
        public bool? IsMeterAccessIssue { get; set; }
        public string RequestId { get; set; }
    }
}
