/*
 * Reads an array element by index, returning the fallback (default of T when omitted) instead of
 * throwing when out of range.
 */
namespace ZaldaNo.Common.Extensions
{
    public static class ArrayExtensions
    {
        public static T SafeGet<T>(this T[] self, int index, T fallback = default)
        {
            if (self.GetLowerBound(0) <= index && index <= self.GetUpperBound(0))
            {
                return self[index];
            }

            return fallback;
        }

    }
}
