/*
 * Mutable record of a meter reading scheduled for a date, identified by reason and category IDs.
 */
using System;

namespace ZaldaNo.Common
{
    public class FutureMeterReading
    {
        public string MeterReadingReasonId { get; set; }
        public string MeterReadingCategoryId { get; set; }
        public DateTime MeterReadingDate { get; set; }
    }
}
