using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;
using ZaldaNo.Mobile.ViewModels.Common;

namespace ZaldaNo.Mobile.Converters
{
    /// <summary>
    /// One entry of AlertTypeEnumToStyleConverter's map: the style shown for an alert type.
    /// </summary>
    public class AlertTypeEnumToStyle
    {
        public AlertTypeEnum Key { get; set; }

        public Style Value { get; set; }
    }

    /// <summary>
    /// The style the map gives an alert type; null for a type it lacks.
    /// </summary>
    public class AlertTypeEnumToStyleConverter : IValueConverter
    {
        public AlertTypeEnumToStyle[] Map { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is AlertTypeEnum type ? Map?.FirstOrDefault(m => m.Key == type)?.Value : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
