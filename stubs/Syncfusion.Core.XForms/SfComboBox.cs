// Stand-in for Syncfusion's SfComboBox (Syncfusion.Core.XForms here, not served): a drop-down list
// of the data source's items, done by a Xamarin.Forms Picker; choosing an item sets SelectedItem
// and raises SelectionChanged.
using System;
using System.Collections;
using Syncfusion.Licensing;
using Xamarin.Forms;

namespace Syncfusion.XForms.ComboBox
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }

    public class SfComboBox : ContentView
    {
        public static readonly BindableProperty DataSourceProperty = BindableProperty.Create(
            nameof(DataSource), typeof(IEnumerable), typeof(SfComboBox), null);

        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(
            nameof(SelectedItem), typeof(object), typeof(SfComboBox), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfComboBox)b).SelectionChanged?.Invoke(b, new SelectionChangedEventArgs(n)));

        public static readonly BindableProperty WatermarkProperty = BindableProperty.Create(
            nameof(Watermark), typeof(string), typeof(SfComboBox), null);

        public SfComboBox()
        {
            SyncfusionLicenseProvider.ShowUnlicensedNotice(nameof(SfComboBox));
            var picker = new Picker();
            // Picker's ItemsSource takes an IList, so a data source that is only an IEnumerable
            // leaves the list empty in this stub, unlike Syncfusion's SfComboBox, which lists any
            // IEnumerable.
            picker.SetBinding(Picker.ItemsSourceProperty, new Binding(nameof(DataSource), source: this));
            picker.SetBinding(Picker.SelectedItemProperty, new Binding(nameof(SelectedItem), BindingMode.TwoWay, source: this));
            picker.SetBinding(Picker.TitleProperty, new Binding(nameof(Watermark), source: this));
            Content = picker;
        }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        public IEnumerable DataSource
        {
            get => (IEnumerable)GetValue(DataSourceProperty);
            set => SetValue(DataSourceProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public string Watermark
        {
            get => (string)GetValue(WatermarkProperty);
            set => SetValue(WatermarkProperty, value);
        }
    }
}
