using System.Threading.Tasks;
using ZaldaNo.Api.Models.Accounts.Outage;
using ZaldaNo.Api.Models.Customers;
using ZaldaNo.Api.Models.Outages;

namespace ZaldaNo.Api
{
    /// <summary>
    /// Outage lookup and reporting that uses account tokens rather than a signed-in user.
    /// </summary>
    public interface IOutagesClient
    {
        /// <summary>
        /// Get the current outage status for a given geographical region
        /// </summary>
        /// <param name="request">type of geographical region</param>
        /// <returns>current outage information by geographical region.</returns>
        Task<OutageSummaryResult> GetOutageSummaryAsync(OutageRequestEnum request);

        /// <summary>
        /// Get outage information for an account number and token
        /// </summary>
        /// <param name="accountToken">account token</param>
        /// <returns>outage information for a valid account</returns>
        Task<GetOutageResult> GetOutageAsync(string accountToken);

        /// <summary>
        /// Report outage unauthenticated
        /// </summary>
        /// <param name="input">create request input</param>
        /// <param name="accountToken">account token identifying the account</param>
        Task<CreateOutageResult> ReportOutageUnAuthAsync(CreateOutageInput input,string accountToken);
        /// <summary>
        /// Report a street light outage, unauthenticated
        /// </summary>
        /// <param name="input">create request input</param>
        /// <returns>True on success</returns>
        Task<bool> ReportStreetLightOutage(CreateStreetLightOutageInput input);
    }
}
