/*
 * Request for submitting meter readings: an email address, overall comments and a list of readings
 * of mixed concrete types.
 */
using System.Collections.Generic;

namespace ZaldaNo.Api.Models.Accounts.MeterReading
{
    public class CreateMeterReadingInput
    {
        public string EmailAddress { get; set; }
        public string Comments { get; set; }
        public IList<BaseReading> Readings { get; set; }

        public CreateMeterReadingInput() { }
    }
}
