/*
 * Mutable street light outage report: pole number, problem text, location details and the
 * reporter's contact data, all plain strings with no validation here.
 */
namespace ZaldaNo.Api.Models.Internal
{
    public class CreateStreetLightOutageEmailInput
    {
        public string PoleNumber { get; set; }
        public string Problem { get; set; }
        public string AdditionalDescription { get; set; }
        public string StreetLightCity { get; set; }
        public string StreetLightLocation { get; set; }
        public string ReporterName { get; set; }
        public string ReporterPhoneNumber { get; set; }
        public string ReporterEmail { get; set; }
        public string BestTimeToContact { get; set; }
    }
}
