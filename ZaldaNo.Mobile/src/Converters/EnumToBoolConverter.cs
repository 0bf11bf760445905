/*
 * Compares the bound value with the configured Value and turns the match into a bool, inverted
 * when IsEqual is false; one-way only.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Converters
{
    /// <summary>
    /// Whether the value equals Value (IsEqual true) or differs from it (IsEqual false).
    /// </summary>
    public class EnumToBoolConverter<T> : IValueConverter
    {
        public T Value { get; set; }

        public bool IsEqual { get; set; } = true;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or a value of another type never matches, so it gives false when IsEqual is
            // true and true when it is false.
            var equal = value is T typed && EqualityComparer<T>.Default.Equals(typed, Value);
            return equal == IsEqual;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
