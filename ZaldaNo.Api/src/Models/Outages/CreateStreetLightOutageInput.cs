/*
 * Mutable input for a street light outage, with pole and problem, location, reporter contact
 * details and a preferred contact time.
 */
namespace ZaldaNo.Api.Models.Outages
{
    public class CreateStreetLightOutageInput
    {
        public string PoleNumber { get; set; }
        /// <summary>
        /// Problem and BestTimeToContact are enums, so an unset value takes the enum's zero value.
        /// </summary>
        public StreetLightProblemEnum Problem { get; set; }
        public string AdditionalDescription { get; set; }
        public string StreetLightCity { get; set; }
        public string StreetLightLocation { get; set; }
        public string ReporterName { get; set; }
        public string ReporterPhoneNumber { get; set; }
        public string ReporterEmail { get; set; }
        public BestTimeToContactEnum BestTimeToContact { get; set; }
    }
}
