/*
 * Names months 1 to 12, so casts match calendar month numbers such as DateTime.Month.
 */
namespace ZaldaNo.Common
{
    public enum Month
    {
        January = 1, February, March, April, May, June, July, August, September, October, November, December
    }
}
