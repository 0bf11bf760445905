using System;
using System.Globalization;
using Xamarin.Forms;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Common;
using ZaldaNo.Mobile.Localization;

namespace ZaldaNo.Mobile.Converters
{
    /// <summary>
    /// A meter as the name of its service: "Electric" or "Gas" in the app's language.
    /// </summary>
    public class MeterTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is AccountMeter meter))
            {
                return null;
            }

            return meter.Type == ServiceType.Gas ? "accountDetailsViewGasText".Localized() : "accountDetailsViewElectricText".Localized();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
