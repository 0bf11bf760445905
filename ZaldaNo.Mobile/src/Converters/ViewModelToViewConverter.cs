using System;
using System.Runtime.CompilerServices;
using System.Globalization;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Converters
{
    /// <summary>
    /// Shows a screen model as its view: ZaldaNo.Mobile.ViewModels[.Sub].XViewModel becomes a new
    /// ZaldaNo.Mobile.Views[.Sub].XView with the model as its BindingContext. A model with no view
    /// shows nothing. A binding applied again (the page re-attached) gets the model's same view,
    /// so no second view is left bound to the model.
    /// </summary>
    public class ViewModelToViewConverter : IValueConverter
    {
        private static readonly ConditionalWeakTable<object, View> Views = new ConditionalWeakTable<object, View>();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            if (Views.TryGetValue(value, out var shown))
            {
                return shown;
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
            Views.Add(value, view);
            return view;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
