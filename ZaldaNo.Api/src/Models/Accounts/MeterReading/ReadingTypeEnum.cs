/*
 * Values accepted in ReadingType; UnknownValue has no converter case and is rejected.
 */
namespace ZaldaNo.Api.Models.Accounts.MeterReading
{
    public enum ReadingTypeEnum {
        Standard,
        TOU,
        Demand,
        PictureUpload, 
        UnknownValue
    }
}
