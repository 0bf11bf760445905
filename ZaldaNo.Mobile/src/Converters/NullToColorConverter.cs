/*
 * Picks one of the two configured colours by whether the bound value is missing; one-way only.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Converters
{
    /// <summary>
    /// IsNull for null or an empty string, IsNotNull otherwise.
    /// </summary>
    public class NullToColorConverter : IValueConverter
    {
        public Color IsNull { get; set; }

        public Color IsNotNull { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only strings are tested for emptiness, and a string of spaces counts as present and
            // gets IsNotNull; any other object is missing only when null.
            var isNull = value is string text ? string.IsNullOrEmpty(text) : value == null;
            return isNull ? IsNull : IsNotNull;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
