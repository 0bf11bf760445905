using Xamarin.Forms;

namespace ZaldaNo.Mobile.Effects
{
    /// <summary>
    /// Tints an image with TintColor; the platform effect "ZaldaNo.TintImageEffect" does the
    /// drawing, and where none is registered the image shows untinted.
    /// </summary>
    public class TintImageEffect : RoutingEffect
    {
        public static readonly BindableProperty TintColorProperty = BindableProperty.CreateAttached("TintColor", typeof(Color), typeof(TintImageEffect), Color.Default);

        public Color TintColor { get; set; }

        public TintImageEffect() : base("ZaldaNo.TintImageEffect")
        {
        }

        public static Color GetTintColor(BindableObject view) => (Color)view.GetValue(TintColorProperty);

        public static void SetTintColor(BindableObject view, Color value) => view.SetValue(TintColorProperty, value);
    }
}
