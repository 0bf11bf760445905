/*
 * Start-date appointment request: service address, an integer move-in delay, a request id and a
 * transfer flag.
 */
using ZaldaNo.Common;

namespace ZaldaNo.Api.Models.MoveService
{
    public class StartDateAppointmentInput
    {
        public ServiceAddress ServiceAddress { get; set; }
		public int MoveInStartDateDelay { get; set; }
        public string RequestId { get; set; }
        public bool IsTransferService { get; set; }
    }
}
