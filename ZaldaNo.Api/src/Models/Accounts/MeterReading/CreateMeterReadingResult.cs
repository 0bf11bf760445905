/*
 * Result for creating a meter reading; it has no properties.
 */
namespace ZaldaNo.Api.Models.Accounts.MeterReading
{
    public class CreateMeterReadingResult
    {
        public CreateMeterReadingResult()
        { }
    }
}
