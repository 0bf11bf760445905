/*
 * Reading with three decimals, Tou4 to Tou6, created when ReadingType parses to TOU.
 */
namespace ZaldaNo.Api.Models.Accounts.MeterReading
{
    public class TOUReading: BaseReading
    {
        public const ReadingTypeEnum MyReadingType = ReadingTypeEnum.TOU;
        
        public decimal Tou4 { get; set; }
        public decimal Tou5 { get; set; }
        public decimal Tou6 { get; set; }

        public TOUReading() { }
    }    
}
