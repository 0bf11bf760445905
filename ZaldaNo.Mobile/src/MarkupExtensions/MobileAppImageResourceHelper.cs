using System.Reflection;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.MarkupExtensions
{
    public static class MobileAppImageResourceHelper
    {
        public static ImageSource GetImageSource(string resource)
        {
            if (resource == null)
            {
                return null;
            }

            // The name is prefixed with the "ZaldaNo.Mobile.Resources." resource path, so callers
            // pass only the file part.
            return ImageSource.FromResource($"ZaldaNo.Mobile.Resources.{resource}", (Assembly)null);
        }
    }
}
