/*
 * Posts stop-service requests under the "stopService" route. It sends an eligibility check, a
 * request for schedule slots, and the stop request, which goes to the route itself.
 */
using ZaldaNo.Api.Models.MoveService;
using ZaldaNo.Common;
using System.Threading.Tasks;

namespace ZaldaNo.Api.Internal
{
    internal class StopServiceClient : BaseClient, IStopServiceClient
    {
        private const string Path = "stopService";

        public StopServiceClient(ZaldaNoClient parent) : base(parent, Path) { }

        public Task<bool> CanStopService(AccountNumber input)
        {
            // The account number is sent twice, as a query value and as the JSON body. A null
            // input throws here, while the path is being built.
            return PostAs<AccountNumber, bool>($"/canStopService?accountNumber=" +input.Number, input);
        }

        public Task<StopDateAppointmentResult> GetScheduleSlotsAsync(StopDateAppointmentInput input)
        {
            return PostAs<StopDateAppointmentInput, StopDateAppointmentResult>("/scheduleSlots", input);
        }

        public Task<CreateStopServiceResult> StopServiceAsync(CreateStopServiceInput input)
        {
            // An empty relative path sends the stop request to the "stopService" route itself.
            return PostAs<CreateStopServiceInput, CreateStopServiceResult>("", input);
        }
    }
}
