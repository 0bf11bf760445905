/*
 * Adds string helpers for argument checks, null handling, case-controlled search and parsing into
 * int, bool and enum values. The parsing helpers return null, false or a fallback on bad text
 * instead of throwing. The enum helpers check at run time that T is an enum, because the struct,
 * IConvertible constraint also admits types such as int.
 */
using System;
using System.Collections.Generic;

namespace ZaldaNo.Common.Extensions
{
    public static class StringExtensions
    {
        public static void ThrowIfNullOrWhiteSpace(this string self, string parameterName)
        {
            if (string.IsNullOrWhiteSpace(self))
            {
                throw new ArgumentNullException(parameterName);
            }
        }

        public static string EmptyIfNull(this string self)
        {
            return self ?? string.Empty;
        }

        /// <summary>
        /// Throws when text is null; an empty value gives true, because IndexOf returns 0 for it.
        /// </summary>
        public static bool Contains(this string text, string value, StringComparison stringComparison)
        {
            return text.IndexOf(value, stringComparison) >= 0;
        }

        public static int? ParseIntOrDefault(this string s)
        {
            if (int.TryParse(s, out var result))
            {
                return result;
            }
            return null;
        }
        public static bool? ParseBoolOrDefault(this string s)
        {
            if (bool.TryParse(s, out var result))
            {
                return result;
            }
            return null;
        }
        public static bool ParseBoolOrValueDefault(this string s)
        {
            if (bool.TryParse(s, out var result))
            {
                return result;
            }
            return false;
        }
        /// <summary>
        /// Enum.TryParse here is case-sensitive and accepts numeric text. With ServiceType, "Gas"
        /// gives Gas, "gas" gives the fallback, and "7" gives a value that no member names.
        /// </summary>
        public static T AsEnum<T>(this string s, T fallback = default(T))
            where T : struct, IConvertible
        {
            if (typeof(T).IsEnum == false)
            {
                throw new ArgumentException("T must be an enumerated type");
            }
            var result = fallback;
            if (string.IsNullOrWhiteSpace(s) == false)
            {
                if (Enum.TryParse(s, out result))
                {
                    return result;
                }
            }
            // Returns fallback explicitly because a failed TryParse leaves result at default(T),
            // not at fallback.
            return fallback;
        }
        /// <summary>
        /// Blank input returns fallback, which is null unless given. Otherwise unparsable parts are
        /// dropped, so "Electric, x,Gas" gives Electric and Gas, and "x" gives an empty list rather
        /// than the fallback.
        /// </summary>
        public static IEnumerable<T> AsEnumEnumerable<T>(this string s, IEnumerable<T> fallback = null, char delimeter = ',')
            where T : struct, IConvertible
        {
            if (typeof(T).IsEnum == false)
            {
                throw new ArgumentException("T must be an enumerated type");
            }
            if (string.IsNullOrWhiteSpace(s) == false)
            {
                var list = new List<T>();
                var parts = s.Split(new char[] { delimeter });
                foreach (var part in parts)
                {
                    if (Enum.TryParse(part.Trim(), out T enumResult))
                    {
                        list.Add(enumResult);
                    }
                }
                return list;
            }
            return fallback;
        }
    }
}
