using System;
using System.Collections.Generic;
using System.Globalization;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Converters
{
    /// <summary>
    /// Turns an SVG resource name ("resource://ZaldaNo.Mobile.Resources.svgs.x.svg") into an image
    /// drawn in the app's primary colour.
    /// </summary>
    public class SvgImageSourceConverter : IValueConverter
    {
        protected virtual Dictionary<string, string> ColorMap => Business.Colors.PrimaryColorMap;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is string resource) || string.IsNullOrWhiteSpace(resource))
            {
                return null;
            }

            return SvgImageSource.FromResource(resource, GetType().Assembly, 0, 0, true, ColorMap);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// The SVG drawn in white.
    /// </summary>
    public class WhiteSvgImageSourceConverter : SvgImageSourceConverter
    {
        protected override Dictionary<string, string> ColorMap => Business.Colors.WhiteColorMap;
    }

    /// <summary>
    /// The SVG drawn in black.
    /// </summary>
    public class BlackSvgImageSourceConverter : SvgImageSourceConverter
    {
        protected override Dictionary<string, string> ColorMap => Business.Colors.BlackColorMap;
    }
}
