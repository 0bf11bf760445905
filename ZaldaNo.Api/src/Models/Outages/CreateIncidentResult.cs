/*
 * Mutable outcome made of a ResultTypeEnum value and a reason text.
 */
namespace ZaldaNo.Api.Models.Outages
{
    public class CreateIncidentResult
    {
        public ResultTypeEnum Result { get; set; }
        public string Reason { get; set; }
    }
}
