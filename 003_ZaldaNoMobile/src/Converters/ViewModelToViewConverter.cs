using System;
using System.Globalization;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Converters
{
    /// <summary>
    /// Shows a screen model as its view: ZaldaNo.Mobile.ViewModels[.Sub].XViewModel becomes a new
    /// ZaldaNo.Mobile.Views[.Sub].XView with the model as its BindingContext. A model with no view
    /// shows nothing.
    /// </summary>
    public class ViewModelToViewConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            var viewModelType = value.GetType();
            var name = viewModelType.FullName;
            if (!name.EndsWith("ViewModel", StringComparison.Ordinal))
            {
                return null;
            }

            var viewName = name.Replace(".ViewModels.", ".Views.");
            viewName = viewName.Substring(0, viewName.Length - "Model".Length);
            var viewType = viewModelType.Assembly.GetType(viewName);
            if (viewType == null)
            {
                return null;
            }

            var view = (View)Activator.CreateInstance(viewType);
            view.BindingContext = value;
            return view;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
