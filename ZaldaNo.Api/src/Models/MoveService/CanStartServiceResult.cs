/*
 * Start eligibility with a nullable reason, so an absent reason is null instead of the enum's zero
 * value.
 */
namespace ZaldaNo.Api.Models.MoveService
{
    public class CanStartServiceResult
    {
        public string RequestId { get; set; }
        public bool CanStartService { get; set; }
        public MoveServiceErrorEnum? CantStartServiceReason { get; set; }
    }
}
