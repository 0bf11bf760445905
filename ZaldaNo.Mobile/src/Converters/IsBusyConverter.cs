using System;
using System.Globalization;
using Xamarin.Forms;
using ZaldaNo.Mobile.ViewModels.Common;

namespace ZaldaNo.Mobile.Converters
{
    /// <summary>
    /// True while a screen is initializing or executing (the busy overlay); refreshing has its
    /// own spinner.
    /// </summary>
    public class IsBusyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is BusyStatusEnum status
                && (status == BusyStatusEnum.Initializing || status == BusyStatusEnum.Executing);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
