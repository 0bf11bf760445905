/*
 * Stop-service request: nested customer input, account number, appointment and meter read flags,
 * and a move-out date and time window.
 */
using ZaldaNo.Api.Models.Customers;
using ZaldaNo.Common;

namespace ZaldaNo.Api.Models.MoveService
{
    public class CreateStopServiceInput
    {
        public string RequestId { get; set; }
        public CustomerInput CustomerInput { get; set; }
        public string AccountNumber { get; set; }
        public bool IsAppointmentRequired { get; set; }
        public bool IsMeterRead { get; set; }
        /// <summary>
        /// Date and times are plain strings, so their format is not checked here.
        /// </summary>
        public string MoveOutDate { get; set; }
        public string MoveOutStartTime { get; set; }
        public string MoveOutEndTime { get; set; }
    }
}
