/*
 * Mutable pair of a ResultTypeEnum value and a reason, the same shape as CreateIncidentResult.
 */
namespace ZaldaNo.Api.Models.Outages
{
    public class ReportIncidentResponseType
    {
        public ResultTypeEnum Result { get; set; }
        public string Reason { get; set; }
   }
}
