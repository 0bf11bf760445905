/*
 * Passes an outage summary request to the backend client's outage API. It returns the client's
 * task directly without awaiting it, so any failure shows up when the caller awaits that task.
 */
using System.Threading.Tasks;
using ZaldaNo.Api.Models.Outages;
using ZaldaNo.Mobile.Services.ZaldaNoClientService;

namespace ZaldaNo.Mobile.Services.OutageApiService
{
    public class DefaultOutageApiService : IOutageApiService
    {
        private readonly IZaldaNoClientService _backendService;

        public DefaultOutageApiService(IZaldaNoClientService backendService)
        {
            _backendService = backendService;
        }

        public Task<OutageSummaryResult> GetOutageSummaryAsync(OutageRequestEnum request)
        {
            return _backendService.Client.Outages.GetOutageSummaryAsync(request);
        }
    }
}
