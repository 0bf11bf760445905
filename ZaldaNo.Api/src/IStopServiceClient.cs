using System.Threading.Tasks;
using ZaldaNo.Api.Models.MoveService;
using ZaldaNo.Common;

namespace ZaldaNo.Api
{
    /// <summary>
    /// Stop-service flow: check eligibility, fetch appointment slots, then submit the request.
    /// </summary>
    public interface IStopServiceClient
    {
        /// <summary>
        /// Check whether a user can stop service for a give account number. Service to be checked
        /// against the account number must be active and be the only service.
        /// </summary>
        /// <param name="input">account number to check</param>
        /// <returns>Boolean result indicate whether stop service can be called on the account.</returns>
        Task<bool> CanStopService(AccountNumber input);

        /// <summary>
        /// Fetch stop service appointment
        /// </summary>
        /// <param name="input">appointment input</param>
        /// <returns>results containing appointment</returns>
        Task<StopDateAppointmentResult> GetScheduleSlotsAsync(StopDateAppointmentInput input);
        /// <summary>
        /// submit stop service request
        /// </summary>
        /// <param name="input">input of the service request</param>
        /// <returns>on success returns a service request id that is used to correlate other details of the request</returns>
        Task<CreateStopServiceResult> StopServiceAsync(CreateStopServiceInput input);
    }
}
