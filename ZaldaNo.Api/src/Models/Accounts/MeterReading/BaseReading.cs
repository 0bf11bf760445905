/*
 * Fields common to every meter reading; ReadingType chooses the subclass during deserialization.
 */
namespace ZaldaNo.Api.Models.Accounts.MeterReading
{
    public abstract class BaseReading
    {
        public string MeterNumber { get; set; }
        public ReadingTypeEnum ReadingType { get; set; }
        public string Comments { get; set; }
        protected BaseReading() { }
    }
}
