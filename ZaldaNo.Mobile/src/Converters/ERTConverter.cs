using System;
using System.Globalization;
using Xamarin.Forms;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Mobile.Localization;

namespace ZaldaNo.Mobile.Converters
{
    /// <summary>
    /// Whether the meter's customer opted out of the ERT (radio read) meter, as "Yes" or "No" in
    /// the app's language.
    /// </summary>
    public class ERTConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is AccountMeter meter))
            {
                return null;
            }

            return meter.IsERTOptOut ? "accountDetailsViewYesText".Localized() : "accountDetailsViewNoText".Localized();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
