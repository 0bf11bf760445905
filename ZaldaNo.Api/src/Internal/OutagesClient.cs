/*
 * Sends outage requests under the "outages" route. One reads a summary chosen by an enum value,
 * and the others read or report an outage for an account identified by a token in the query.
 * Another posts a streetlight report with no token.
 */
using ZaldaNo.Api.Models.Accounts.Outage;
using ZaldaNo.Api.Models.Outages;
using System.Threading.Tasks;

namespace ZaldaNo.Api.Internal
{
    internal class OutagesClient : BaseClient, IOutagesClient
    {
        private const string Path = "outages";

        public OutagesClient(ZaldaNoClient parent) : base(parent, Path) { }

        public Task<OutageSummaryResult> GetOutageSummaryAsync(OutageRequestEnum request)
        {
            // The enum's ToString sends its member name as the request value.
            return GetAs<OutageSummaryResult>($"?request={request.ToString()}");
        }

        public Task<GetOutageResult> GetOutageAsync(string accountToken)
        {
            // The token goes into the query as given, so the full path is "outages/account?token="
            // followed by the token.
            return GetAs<GetOutageResult>($"/account?token={accountToken}");
        }

        public Task<CreateOutageResult> ReportOutageUnAuthAsync(CreateOutageInput input, string accountToken)
        {
            // The POST uses the same token path as GetOutageAsync.
            return PostAs<CreateOutageInput, CreateOutageResult>($"/account?token={accountToken}", input);
        }
        public Task<bool> ReportStreetLightOutage(CreateStreetLightOutageInput input)
        {
            return PostAs<CreateStreetLightOutageInput, bool>("/streetlight", input);
        }
    }
    
}
