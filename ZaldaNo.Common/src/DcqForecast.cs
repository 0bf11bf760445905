/*
 * Immutable set of twelve decimal values, one per calendar month from January to December, stored
 * exactly as passed with no validation or derived totals.
 */
namespace ZaldaNo.Common
{
    public class DcqForecast
    {
        public decimal January { get; }
        public decimal February { get; }
        public decimal March { get; }
        public decimal April { get; }
        public decimal May { get; }
        public decimal June { get; }
        public decimal July { get; }
        public decimal August { get; }
        public decimal September { get; }
        public decimal October { get; }
        public decimal November { get; }
        public decimal December { get; }

        /// <summary>
        /// The twelve arguments are all decimals taken by position, so two months passed out of
        /// order still compile and go undetected.
        /// </summary>
        public DcqForecast(decimal january, decimal february, decimal march, decimal april, decimal may, decimal june, decimal july, decimal august, decimal september, decimal october, decimal november, decimal december)
        {
            this.January = january;
            this.February = february;
            this.March = march;
            this.April = april;
            this.May = may;
            this.June = june;
            this.July = july;
            this.August = august;
            this.September = september;
            this.October = october;
            this.November = november;
            this.December = december;
        }
    }
}
