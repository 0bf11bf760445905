/*
 * Negates a bool in both directions, so a two-way binding can flip a flag and write the flipped
 * value back.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Converters
{
    /// <summary>
    /// True becomes false and the other way round.
    /// </summary>
    public class BoolNotConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or any non-bool counts as false and so converts to true; ConvertBack applies
            // the same rule.
            return !(value is bool b && b);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }
    }
}
