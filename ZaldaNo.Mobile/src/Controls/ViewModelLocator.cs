/*
 * Gives a page its view model when the attached property turns true. The view's full type name is
 * mapped to a model type in the same assembly, which is resolved from the app's container. Setting
 * the property to false does nothing, so an assigned model stays.
 */
using System;
using Autofac;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Controls
{
    /// <summary>
    /// AutoWireViewModel="True" on a page gives it its model from the container at once:
    /// ZaldaNo.Mobile.Views.Pages.XPage gets ZaldaNo.Mobile.ViewModels.Pages.XPageModel.
    /// </summary>
    public static class ViewModelLocator
    {
        public static readonly BindableProperty AutoWireViewModelProperty =
            BindableProperty.CreateAttached("AutoWireViewModel", typeof(bool), typeof(ViewModelLocator), false, propertyChanged: OnAutoWireViewModelChanged);

        public static bool GetAutoWireViewModel(BindableObject bindable)
        {
            return (bool)bindable.GetValue(AutoWireViewModelProperty);
        }

        public static void SetAutoWireViewModel(BindableObject bindable, bool value)
        {
            bindable.SetValue(AutoWireViewModelProperty, value);
        }

        private static void OnAutoWireViewModelChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bool)newValue)
            {
                return;
            }

            var viewType = bindable.GetType();
            // Replaces every ".Views." segment and appends "Model". A type name without ".Views."
            // keeps its namespace and only gains the suffix.
            var viewModelName = viewType.FullName.Replace(".Views.", ".ViewModels.") + "Model";
            // Searches only the view's own assembly. A missing model throws at once instead of
            // leaving the page without a context.
            var viewModelType = viewType.Assembly.GetType(viewModelName)
                ?? throw new InvalidOperationException($"No view model {viewModelName} for {viewType.FullName}");

            // The page gets whatever instance the container's registration for that type yields.
            bindable.BindingContext = App.Instance.Container.Resolve(viewModelType);
        }
    }
}
