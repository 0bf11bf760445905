/*
 * Start-service outcome carrying identifiers, address, schedule choice, deposit amount, BPEM
 * details and a failure reason.
 */
using ZaldaNo.Common;
using System.Collections.Generic;

namespace ZaldaNo.Api.Models.MoveService
{
    public class CreateStartServiceResult
    {
        /// <summary>
        /// Success is derived rather than stored: it is true only when MoveInDocId is neither null
        /// nor empty, so setting the id is what marks success.
        /// </summary>
        public bool IsSuccess => !string.IsNullOrEmpty(MoveInDocId);
        public string MoveInDocId { get; set; }
        public string CustomerNumber { get; set; }
        public string AccountNumber { get; set; }
        public Address ServiceAddress { get; set; }
        public string ServiceDate { get; set; }
        public string SelectedTimeSlot { get; set; }
        public decimal SecurityDepositAmount { get; set; }
        public bool IsAppointmentRequired { get; set; }
        public bool WereBPEMsRaised { get; set; }
        public List<BPEM> BPEMs { get; set; }
        public MoveServiceErrorEnum MoveFailureError { get; set; }
    }
}
