/*
 * Stop-service outcome; unlike the start result, IsSuccess is a stored settable flag independent
 * of MoveOutDocId, and a custom error message can be attached.
 */
using ZaldaNo.Common;
using System.Collections.Generic;

namespace ZaldaNo.Api.Models.MoveService
{
    public class CreateStopServiceResult
    {
        public bool IsSuccess { get; set; }
        public bool WereBPEMsRaised { get; set; }
        public string MoveOutDocId { get; set; }
        public string CustomerNumber { get; set; }
        public List<BPEM> BPEMs { get; set; }
        public string CustomErrorMessage { get; set; }
        public MoveServiceErrorEnum MoveFailureError { get; set; }
    }
}
