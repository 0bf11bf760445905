namespace ZaldaNo.Api.Models.MoveService
{
    public enum RentDurationEnum
    {
        /// <summary>
        /// RentDuration is less than 1 year
        /// </summary>
        LessThanYear,
        /// <summary>
        /// RentDuration is 1 year or longer
        /// </summary>
        YearOrLonger
    }
}
