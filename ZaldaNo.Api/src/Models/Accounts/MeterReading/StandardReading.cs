/*
 * Reading with one decimal value, created when ReadingType parses to Standard.
 */
namespace ZaldaNo.Api.Models.Accounts.MeterReading
{
    public class StandardReading: BaseReading
    {
        public const ReadingTypeEnum MyReadingType = ReadingTypeEnum.Standard;
        
        public decimal Reading { get; set; }

        public StandardReading() { }
    }
}
