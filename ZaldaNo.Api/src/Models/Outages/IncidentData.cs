/*
 * Immutable snapshot of an incident in which every field is kept as a string, including
 * coordinates, pole counts and condition flags.
 */
namespace ZaldaNo.Api.Models.Outages
{
    public class IncidentData
    {
        public string IncidentId { get; }
        public string AccountNo { get; }
        public string ContactName { get; }
        public string ContactNo { get; }
        public string Comments { get; }
        public string LogNo { get; }
        public string Location { get; }
        /// <summary>
        /// Latitude and Longitude are strings here, unlike the decimal fields of
        /// CreateIncidentInput, so any conversion between the two happens outside this class.
        /// </summary>
        public string Latitude { get; }
        public string Longitude { get; }
        public string TreeCondition { get; }
        public string BrokenPoleCount { get; }
        public string LeaningPoleCount { get; }
        /// <summary>
        /// WireDownStatus and TreeCondition are text here, while CreateIncidentInput uses nullable
        /// bools named HasDownedWires and HasTreeCondition.
        /// </summary>
        public string WireDownStatus { get; }
        public string RoadClosedStatus { get; }

        /// <summary>
        /// Takes fourteen strings in the same order as the properties. Because they all share one
        /// type, a swapped pair of arguments still compiles, so callers must keep this order.
        /// </summary>
        public IncidentData(
            string incidentId, 
            string accountNo, 
            string contactName,
            string contactNo, 
            string comments, 
            string logNo, 
            string location,
            string latitude,
            string longitude,
            string treeCondition,
            string brokenPoleCount,
            string leaningPoleCount,
            string wireDownStatus,
            string roadClosedStatus)
        {
            IncidentId = incidentId;
            AccountNo = accountNo;
            ContactName = contactName;
            ContactNo = contactNo;
            Comments = comments;
            LogNo = logNo;
            Location = location;
            Latitude = latitude;
            Longitude = longitude;
            TreeCondition = treeCondition;
            BrokenPoleCount = brokenPoleCount;
            LeaningPoleCount = leaningPoleCount;
            WireDownStatus = wireDownStatus;
            RoadClosedStatus = roadClosedStatus;
        }
    }
}
