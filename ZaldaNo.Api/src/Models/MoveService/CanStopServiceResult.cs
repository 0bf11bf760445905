/*
 * Pairs a request id with a boolean stop eligibility flag.
 */
namespace ZaldaNo.Api.Models.MoveService
{
    public class CanStopServiceResult
    {
        public string RequestId { get; set; }
        public bool CanStopService { get; set; }
    }
}
