/*
 * Contract for starting service: fetch schedule slots for an appointment and submit a
 * start-service request.
 */
using System.Threading.Tasks;
using ZaldaNo.Api.Models.MoveService;
using ZaldaNo.Api.Models.Premises;

namespace ZaldaNo.Api
{
    public interface IStartServiceClient
    {
        Task<StartDateAppointmentResult> GetScheduleSlotsAsync(StartDateAppointmentInput input);
        Task<CreateStartServiceResult> StartServiceAsync(CreateStartServiceInput input);
    }
}
