/*
 * Mutable input for an incident report, with contact details, a location with decimal coordinates,
 * and optional condition flags and pole counts.
 */
using ZaldaNo.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ZaldaNo.Api.Models.Outages
{
    public class CreateIncidentInput
    {
        public string IncidentId { get; set; }
        public AccountNumber AccountNo { get; set; }
        public string ContactName { get; set; }
        public PhoneNumber ContactNo { get; set; }
        public string Comments { get; set; }
        public string LogNo { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// Latitude and Longitude are not nullable, so an unset value is 0 rather than null.
        /// </summary>
        public decimal Latitude { get; set; } 
        public decimal Longitude { get; set; }
        /// <summary>
        /// The nullable fields let an unanswered question stay null instead of falling back to
        /// false or 0.
        /// </summary>
        public bool? HasTreeCondition { get; set; }
        public int? BrokenPoleCount { get; set; }
        public int? LeaningPoleCount { get; set; }
        public string RoadClosedStatus { get; set; }
        public bool? HasDownedWires { get; set; }
    }
}
