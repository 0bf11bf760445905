using System;
using System.Globalization;
using Xamarin.Forms;
using ZaldaNo.Mobile.ViewModels.Common;

namespace ZaldaNo.Mobile.Converters
{
    /// <summary>
    /// True while a screen is refreshing. RefreshView writes IsRefreshing back: true starts a
    /// refresh, false leaves the screen awaiting a command.
    /// </summary>
    public class IsRefreshingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is BusyStatusEnum status && status == BusyStatusEnum.Refreshing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && b ? BusyStatusEnum.Refreshing : BusyStatusEnum.AwaitingCommand;
        }
    }
}
