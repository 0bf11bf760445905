// Stand-in for Syncfusion's SfBorder (Syncfusion.Core.XForms, not served here): a content view
// that carries its border's thickness, colour and corner radius.
using Syncfusion.Licensing;
using Xamarin.Forms;

namespace Syncfusion.XForms.Border
{
    /// <summary>
    /// The border values here are only stored and draw nothing, unlike Syncfusion's SfBorder, which
    /// draws them around its content.
    /// </summary>
    public class SfBorder : ContentView
    {
        public static readonly BindableProperty BorderThicknessProperty = BindableProperty.Create(
            nameof(BorderThickness), typeof(Thickness), typeof(SfBorder), new Thickness(1));

        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(
            nameof(BorderColor), typeof(Color), typeof(SfBorder), Color.Black);

        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(
            nameof(CornerRadius), typeof(double), typeof(SfBorder), 0d);

        public SfBorder()
        {
            SyncfusionLicenseProvider.ShowUnlicensedNotice(nameof(SfBorder));
        }

        public Thickness BorderThickness
        {
            get => (Thickness)GetValue(BorderThicknessProperty);
            set => SetValue(BorderThicknessProperty, value);
        }

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public double CornerRadius
        {
            get => (double)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }
}
