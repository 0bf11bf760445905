/*
 * Reading with two groups of three decimals (KWH, KW, CUM), created when ReadingType parses to
 * Demand.
 */
namespace ZaldaNo.Api.Models.Accounts.MeterReading
{
    public class DemandReading: BaseReading
    {
        /// <summary>
        /// A const is static, so Json.NET does not write it into the JSON.
        /// </summary>
        public const ReadingTypeEnum MyReadingType = ReadingTypeEnum.Demand;
        
        public decimal KWH1 { get; set; }
        public decimal KW1 { get; set; }
        public decimal CUM1 { get; set; }
        public decimal KWH2 { get; set; }
        public decimal KW2 { get; set; }
        public decimal CUM2 { get; set; }

        public DemandReading() { }
    }
}
