/*
 * Lets XAML load an embedded image by resource name from the assembly that defines this extension.
 */
using System;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.MarkupExtensions
{
    [ContentProperty ("Source")]
    public class ImageResourceExtension : IMarkupExtension
    {
        public string Source { get; set; }
        public object ProvideValue (IServiceProvider serviceProvider)
        {
            // A null Source gives no image rather than a failed resource lookup.
            if (Source == null) {
                return null;
            }
            
            return ImageSource.FromResource (Source, typeof (ImageResourceExtension).GetTypeInfo ().Assembly);
        }
    }
}
