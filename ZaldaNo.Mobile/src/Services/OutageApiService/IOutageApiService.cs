using ZaldaNo.Api.Models.Outages;
using System.Threading.Tasks;

namespace ZaldaNo.Mobile.Services.OutageApiService
{
    /// <summary>
    /// Outage data for the wider service area, not tied to any one account.
    /// </summary>
    public interface IOutageApiService
    {
        /// <summary>
        /// Request a storm summary.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<OutageSummaryResult> GetOutageSummaryAsync(OutageRequestEnum request);
    }
}
