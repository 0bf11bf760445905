/*
 * Classifies meter reading types: the ten types listed below count as actual readings, and every
 * other value yields false.
 */
namespace ZaldaNo.Common.Extensions
{
	public static class MeterReadingTypeExtensions
	{
		public static bool IsActual(this MeterReadingType self)
		{
			switch (self)
			{
				case MeterReadingType.Actual:
				case MeterReadingType.Verified:
				case MeterReadingType.Final:
				case MeterReadingType.PostCard:
				case MeterReadingType.ZeroUsage:
				case MeterReadingType.Special:
				case MeterReadingType.Corrected:
				case MeterReadingType.Flag:
				case MeterReadingType.LockedAndRemoved:
				case MeterReadingType.Initial:
					return true;
				// Unlisted members and undefined numeric enum values both land here.
				default:
					return false;
			}
		}
	}
}
