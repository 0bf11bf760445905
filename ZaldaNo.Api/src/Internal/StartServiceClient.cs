/*
 * Posts start-service requests under the "startService" route. It sends one request for schedule
 * slots and one to start service itself.
 */
using ZaldaNo.Api.Models.MoveService;
using System.Threading.Tasks;

namespace ZaldaNo.Api.Internal
{
    internal class StartServiceClient : BaseClient, IStartServiceClient
    {
        private const string Path = "startService";

        public StartServiceClient(ZaldaNoClient parent) : base(parent, Path) { }

        public Task<StartDateAppointmentResult> GetScheduleSlotsAsync(StartDateAppointmentInput input)
        {
            return PostAs<StartDateAppointmentInput, StartDateAppointmentResult>("/scheduleSlots", input);
        }

        public Task<CreateStartServiceResult> StartServiceAsync(CreateStartServiceInput input)
        {
            // An empty relative path sends this POST to the "startService" route itself.
            return PostAs<CreateStartServiceInput, CreateStartServiceResult>("", input);
        }
    }
}
