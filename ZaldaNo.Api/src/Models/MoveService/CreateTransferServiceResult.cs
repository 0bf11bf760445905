/*
 * Transfer outcome holding move-in and move-out identifiers, account numbers, address, time slot,
 * deposit, BPEM details and a failure reason.
 */
using ZaldaNo.Common;
using System.Collections.Generic;

namespace ZaldaNo.Api.Models.MoveService
{
    public class CreateTransferServiceResult
    {
        /// <summary>
        /// Success depends only on MoveInDocId being non-empty, so a set MoveOutDocId without a
        /// move-in id still reports failure.
        /// </summary>
        public bool IsSuccess => !string.IsNullOrEmpty(MoveInDocId);
        public string MoveInDocId { get; set; }
        public string MoveOutDocId { get; set; }
        public string CustomerNumber { get; set; }
        public string MoveInAccountNumber { get; set; }
        public string MoveOutAccountNumber { get; set; }
        public string SelectedTimeSlot { get; set; }
        public string MoveOutAddress { get; set; }
        public decimal SecurityDepositAmount { get; set; }
        public bool WereBPEMsRaised { get; set; }
        public List<BPEM> BPEMs { get; set; }
        public MoveServiceErrorEnum MoveFailureError { get; set; }
    }
}
